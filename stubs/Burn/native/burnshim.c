/* Stand-in for the two Windows calls BootstrapperCore's Command.GetCommandLineArgs makes
   (shell32 CommandLineToArgvW, kernel32 LocalFree), so the NAME=value arguments the engine passes
   reach the bootstrapper application under Mono on Linux. Strings are UTF-16, as on Windows.
   Splitting follows the Windows rules: blanks separate arguments, double quotes group, a
   backslash escapes a quote, 2n backslashes before a quote give n. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;

static int is_blank(wchar16 c) { return c == ' ' || c == '\t'; }

void *CommandLineToArgvW(const wchar16 *cmd, int *argc)
{
    size_t len = 0, i;
    int count = 0, pass;
    wchar16 **argv = NULL, *buffer = NULL;

    if (cmd == NULL || argc == NULL)
        return NULL;
    while (cmd[len])
        len++;

    /* First pass counts the arguments, second pass copies them into one block after the
       pointer array, so the caller frees everything with one LocalFree. */
    for (pass = 0; pass < 2; pass++)
    {
        const wchar16 *p = cmd;
        wchar16 *out = buffer;
        int n = 0;
        while (*p)
        {
            int quoted = 0;
            while (is_blank(*p)) p++;
            if (!*p) break;
            if (pass) argv[n] = out;
            while (*p && (quoted || !is_blank(*p)))
            {
                size_t backslashes = 0;
                while (*p == '\\') { backslashes++; p++; }
                if (*p == '"')
                {
                    for (i = 0; i < backslashes / 2; i++) if (pass) *out++ = '\\';
                    if (backslashes % 2) { if (pass) *out++ = '"'; }
                    else quoted = !quoted;
                    p++;
                }
                else
                {
                    for (i = 0; i < backslashes; i++) if (pass) *out++ = '\\';
                    if (*p && (quoted || !is_blank(*p))) { if (pass) *out++ = *p; p++; }
                }
            }
            if (pass) *out++ = 0;
            n++;
        }
        if (!pass)
        {
            count = n;
            argv = (wchar16 **)malloc((count + 1) * sizeof(wchar16 *) + (len + count + 1) * sizeof(wchar16));
            if (argv == NULL)
                return NULL;
            buffer = (wchar16 *)(argv + count + 1);
        }
    }
    argv[count] = NULL;
    *argc = count;
    return argv;
}

void *LocalFree(void *memory)
{
    free(memory);
    return NULL;
}

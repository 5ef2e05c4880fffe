/* Stand-in for the Windows calls the hosted setup makes on the machine the engine stands for:
   - shell32 CommandLineToArgvW and kernel32 LocalFree, which BootstrapperCore's
     Command.GetCommandLineArgs makes, so the NAME=value arguments the engine passes reach the
     bootstrapper application under Mono on Linux. Splitting follows the Windows rules: blanks
     separate arguments, double quotes group, a backslash escapes a quote, 2n backslashes before
     a quote give n;
   - msi.dll MsiQueryProductState, MsiEnumFeatures and MsiQueryFeatureState (Windows Installer's
     record of an installed product, read by ProductInstallation), answered from the engine's
     install record, which the engine hands over with BurnShimSetInstalledProduct at each Detect;
   - kernel32 GetVersionEx and GetProductInfo (the prerequisite checks' Windows queries), answered
     from BURN_WINDOWS_VERSION (major.minor.build[.servicepack], e.g. 10.0.19045 or 6.1.7601.1) and
     BURN_WINDOWS_PRODUCT (the product type GetProductInfo gives, e.g. 48 Professional, 7 Server
     Standard). Without them both calls fail, as on a machine that cannot be queried.
   Strings are UTF-16, as on Windows. */
#include <stdint.h>
#include <stdio.h>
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

/* Windows Installer's answers (msi.h) */
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_UNKNOWN_PRODUCT 1605
#define INSTALLSTATE_UNKNOWN (-1)
#define INSTALLSTATE_DEFAULT 5
#define MAX_FEATURE_CHARS 38

static wchar16 *installed_product;
static wchar16 **installed_features;
static int *installed_states;
static int installed_count;

static size_t length16(const wchar16 *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

static int equal16(const wchar16 *a, const wchar16 *b)
{
    return a != NULL && b != NULL && length16(a) == length16(b) && memcmp(a, b, length16(a) * sizeof(wchar16)) == 0;
}

static wchar16 *copy16(const wchar16 *s)
{
    size_t size = (length16(s) + 1) * sizeof(wchar16);
    wchar16 *copy = (wchar16 *)malloc(size);
    if (copy != NULL)
        memcpy(copy, s, size);
    return copy;
}

/* The installed product (NULL when none) and each of its features with its install state. */
void BurnShimSetInstalledProduct(const wchar16 *product, int count, const wchar16 **features, const int *states)
{
    int i;
    for (i = 0; i < installed_count; i++)
        free(installed_features[i]);
    free(installed_features);
    free(installed_states);
    free(installed_product);
    installed_product = product != NULL ? copy16(product) : NULL;
    installed_count = product != NULL ? count : 0;
    installed_features = (wchar16 **)calloc(installed_count + 1, sizeof(wchar16 *));
    installed_states = (int *)calloc(installed_count + 1, sizeof(int));
    for (i = 0; i < installed_count; i++)
    {
        installed_features[i] = copy16(features[i]);
        installed_states[i] = states[i];
    }
}

int MsiQueryProductState(const wchar16 *product)
{
    return equal16(product, installed_product) ? INSTALLSTATE_DEFAULT : INSTALLSTATE_UNKNOWN;
}

/* The record keeps no feature parents: a parent buffer is given back empty. */
uint32_t MsiEnumFeatures(const wchar16 *product, uint32_t index, wchar16 *feature, wchar16 *parent)
{
    size_t n;
    if (!equal16(product, installed_product))
        return ERROR_UNKNOWN_PRODUCT;
    if (index >= (uint32_t)installed_count)
        return ERROR_NO_MORE_ITEMS;
    n = length16(installed_features[index]);
    if (n > MAX_FEATURE_CHARS)
        n = MAX_FEATURE_CHARS;
    memcpy(feature, installed_features[index], n * sizeof(wchar16));
    feature[n] = 0;
    if (parent != NULL)
        parent[0] = 0;
    return 0;
}

int MsiQueryFeatureState(const wchar16 *product, const wchar16 *feature)
{
    int i;
    if (equal16(product, installed_product))
        for (i = 0; i < installed_count; i++)
            if (equal16(feature, installed_features[i]))
                return installed_states[i];
    return INSTALLSTATE_UNKNOWN;
}

/* OSVERSIONINFOEXA */
typedef struct
{
    uint32_t dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    char szCSDVersion[128];
    uint16_t wServicePackMajor, wServicePackMinor, wSuiteMask;
    uint8_t wProductType, wReserved;
} OSVERSIONINFOEXA;

int GetVersionEx(OSVERSIONINFOEXA *info)
{
    const char *version = getenv("BURN_WINDOWS_VERSION");
    unsigned major, minor, build = 0, servicePack = 0;
    if (info == NULL || info->dwOSVersionInfoSize != sizeof(OSVERSIONINFOEXA)
        || version == NULL || sscanf(version, "%u.%u.%u.%u", &major, &minor, &build, &servicePack) < 2)
        return 0;
    memset((char *)info + sizeof(uint32_t), 0, sizeof(OSVERSIONINFOEXA) - sizeof(uint32_t));
    info->dwMajorVersion = major;
    info->dwMinorVersion = minor;
    info->dwBuildNumber = build;
    info->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT */
    if (servicePack)
        snprintf(info->szCSDVersion, sizeof(info->szCSDVersion), "Service Pack %u", servicePack);
    info->wServicePackMajor = (uint16_t)servicePack;
    return 1;
}

int GetProductInfo(int major, int minor, int servicePackMajor, int servicePackMinor, int *productType)
{
    const char *product = getenv("BURN_WINDOWS_PRODUCT");
    *productType = 0; /* PRODUCT_UNDEFINED */
    return product != NULL && sscanf(product, "%d", productType) == 1;
}

/*
 * Captures the UI string table and the thread's culture and UI culture, runs the console's private
 * static ConfigureUi by reflection, and puts the captured values back on Dispose, so a using block
 * keeps the start-up UI setup to its own scope.
 */
using System;
using System.Reflection;
using System.Threading;
using Garvanex.Controls;
using Garvanex.Shell;

namespace CYNOTECConsole.Tests
{
    /// <summary>The strings and culture the console's start sets up (BootStrapper.ConfigureUi: culture and branding tokens), put back on Dispose.</summary>
    internal sealed class ConsoleUi : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these fields hold the values from
        /// before ConfigureUi changes them.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<string, string> _strings = UiGlobals.Strings;
        private readonly System.Globalization.CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly System.Globalization.CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;

        public ConsoleUi()
        {
            typeof(BootStrapper).GetMethod("ConfigureUi", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        public void Dispose()
        {
            UiGlobals.Strings = _strings;
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }
    }
}

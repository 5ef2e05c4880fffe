/*
 * Loads libraries carried as embedded resources so the program runs as a single executable.
 * Resolver is the entry point: in the default AppDomain it refreshes outdated extracted files,
 * then reruns the same assembly in a child domain based in a temp folder and ends the process with
 * that domain's exit code. In the child domain it instead hooks AssemblyResolve, so each missing
 * reference is looked up by file name in Libs. Managed libraries are loaded straight from bytes,
 * while the others are written to the temp folder first. Libs, TempPath and the name are computed
 * lazily and cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Diagnostics;
using CSM.Common.Extensions;

namespace CSM.Common
{
    /// <summary>
    /// Generic class to load embedded and native libraries for an application and
    /// optionally, extract 'redist' components like vcredist_x86.exe to temp path
    /// </summary>
    internal class AssemblyLoader : IDisposable
    {
        #region Enums

        /// <summary>
        /// Kind of embedded library, parsed by name from the fourth dot-separated segment of its
        /// resource name.
        /// </summary>
        internal enum AssemblyType
        {
            Managed,
            Native,
            Redist,
        }

        #endregion

        #region Class

        /// <summary>
        /// One embedded library: the full manifest resource name, the file name it is resolved and
        /// extracted under, and its kind.
        /// </summary>
        internal class AssemblyItem
        {
            #region Properties

            public string ResourceName;
            public string ResourcePath;
            public AssemblyType ResourceType;

            #endregion
        }

        #endregion

        #region Fields

        private Assembly _curAsm;
        private string _currentassemblyname;
        private bool _disposed;
        /// <summary>
        /// Filled on first access to Libs from ResNames, so ResNames must be set by Resolver before
        /// then.
        /// </summary>
        private List<AssemblyItem> _libs;
        /// <summary>
        /// Set on the first non-managed resolve so the Redist files are extracted once per domain.
        /// </summary>
        private bool _redistExtracted;
        private string _temppath;        

        #endregion

        #region Properties

        /// <summary>
        /// Simple name of the executing assembly, reused as the temp subfolder name and as the
        /// child AppDomain's friendly name.
        /// </summary>
        private string CurrentAssemblyName
        {
            get
            {
                if (_currentassemblyname == null)
                    return (_currentassemblyname = _curAsm.GetName().Name);
                return _currentassemblyname;
            }
        }

        /// <summary>
        /// Selects resources whose third segment is "Lib". For "App.Res.Lib.Managed.Foo.Bar.dll"
        /// the type is Managed and the name is "Foo.Bar.dll", since every segment from the fifth on
        /// is rejoined with dots. A fourth segment that is not an AssemblyType name makes
        /// Enum.Parse throw.
        /// </summary>
        private List<AssemblyItem> Libs
        {
            get
            {
                if (_libs == null)
                {
                    _libs = new List<AssemblyItem>();
                    foreach (string item in ResNames)
                    {
                        string[] nameparts = item.Split(".".ToCharArray());
                        if (nameparts[2] == "Lib")
                        {
                            AssemblyItem libitem = new AssemblyItem
                            {
                                ResourcePath = item,
                                ResourceType = (AssemblyType)Enum.Parse(typeof(AssemblyType), nameparts[3]),
                                ResourceName = string.Join(".", nameparts, 4, nameparts.Length - 4)
                            };
                            _libs.Add(libitem);
                        }
                    }
                }
                return _libs;
            }
        }

        private string[] ResNames { get; set; }

        /// <summary>
        /// Per-assembly folder under the user temp path, ending with a backslash so file names can
        /// be appended directly.
        /// </summary>
        private string TempPath
        {
            get
            {
                if (_temppath == null)
                {
                    _temppath = Path.GetTempPath() + CurrentAssemblyName + @"\";
                    // _temppath is assigned just above, so this nested getter call returns it at
                    // once instead of recursing.
                    Directory.CreateDirectory(TempPath);
                }
                return _temppath;
            }
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string resname = Regex.Replace(args.Name, @",.+", ".dll");
            AssemblyItem item = Libs.FirstOrDefault(l => l.ResourceName == resname);
            if (item != null)
            {
                using (Stream stream = _curAsm.GetManifestResourceStream(item.ResourcePath))
                {
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, (int)stream.Length);
                    if (item.ResourceType == AssemblyType.Managed)
                        return Assembly.Load(buffer);

                    // Any non-managed library, Native or Redist, first triggers extraction of
                    // every Redist item, then is itself written to the temp folder and loaded by
                    // path.
                    if (!_redistExtracted)
                    {
                        _redistExtracted = true;
                        ExtractRedist();
                    }
                    string libpath = TempPath + item.ResourceName;
                    File.WriteAllBytes(libpath, buffer);
                    return Assembly.Load(AssemblyName.GetAssemblyName(libpath));
                }
            }
            return null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Libs.SafeDispose();
                    _curAsm.SafeDispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Copies one embedded resource unchanged into the temp folder under the given file name,
        /// overwriting any existing file.
        /// </summary>
        private void Extractor(string resourcepath, string resourcename)
        {
            using (Stream stream = _curAsm.GetManifestResourceStream(resourcepath))
            {
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int)stream.Length);
                File.WriteAllBytes(TempPath + resourcename, buffer);
                stream.Close();
            }
        }

        private void ExtractRedist()
        {
            List<AssemblyItem> redist = Libs.FindAll(rs => rs.ResourceType == AssemblyType.Redist);
            foreach (AssemblyItem item in redist)
            {
                Extractor(item.ResourcePath, item.ResourceName);
            }
        }

        /// <summary>
        /// Must be called once at startup before anything needs an embedded library. In the default
        /// domain it never returns, because Environment.Exit ends the process after the child
        /// domain finishes. Only the child domain reaches the AssemblyResolve hook.
        /// </summary>
        public void Resolver(string[] args)
        {
            AppDomain domain = AppDomain.CurrentDomain;
            _curAsm = Assembly.GetExecutingAssembly();
            ResNames = _curAsm.GetManifestResourceNames();

            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                foreach (string item in ResNames)
                {
                    string[] nameparts = item.Split(".".ToCharArray());
                    // A resource whose third segment is "LibVersion" holds lines of
                    // "file,version". A temp file that exists but reports a different FileVersion
                    // is extracted again. Only the first such resource is read.
                    if (nameparts[2] == "LibVersion")
                    {
                        using (Stream stream = _curAsm.GetManifestResourceStream(item))
                        using (var sr = new StreamReader(stream))
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                string[] libver = line.Split(",".ToCharArray());
                                string path = TempPath + libver[0];
                                if (File.Exists(path))
                                {
                                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                                    if(fileVersionInfo.FileVersion != libver[1])
                                    {
                                        AssemblyItem libitem = Libs.FirstOrDefault(lb => lb.ResourceName == libver[0]);
                                        if (libitem != null)
                                            Extractor(libitem.ResourcePath, libitem.ResourceName);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }

                // Basing the child domain on the temp folder lets the loader find the extracted
                // libraries there.
                var setup = new AppDomainSetup
                {
                    ApplicationBase = TempPath,
                };

                AppDomain curdomain = AppDomain.CreateDomain(CurrentAssemblyName, _curAsm.Evidence, setup);
                int ret = curdomain.ExecuteAssembly(_curAsm.Location, args);
                Environment.Exit(ret);
            }

            domain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        #endregion
    }
}

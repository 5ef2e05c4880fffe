using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using CSM.Common;
using Xunit;

// Mono 6.8 now and then crashes (SIGSEGV in g_str_hash) when test methods of several classes are compiled at once on
// their parallel threads (about 1 run in 18); one class after another it did not crash in 300 runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WatermarkValidator.Tests
{
    public class AssemblyLoaderTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "wmv-loader-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The half of Loader.Main that runs in the re-started domain: its base folder holds only the
        /// exe (as %TEMP%\WatermarkValidator\ does), so the libraries come from the exe's resources.
        /// </summary>
        [Fact]
        public void In_the_child_domain_libraries_load_from_the_exe_resources()
        {
            Directory.CreateDirectory(_folder);
            foreach (Assembly assembly in new[] { typeof(ValidationViewModel).Assembly, typeof(AssemblyLoaderTests).Assembly })
                System.IO.File.Copy(assembly.Location, Path.Combine(_folder, Path.GetFileName(assembly.Location)));
            Assert.False(System.IO.File.Exists(Path.Combine(_folder, "CSM.dll")));

            AppDomain domain = AppDomain.CreateDomain("WatermarkValidator", null, new AppDomainSetup { ApplicationBase = _folder });
            try
            {
                domain.DoCallBack(ChildDomain.Run);

                Assert.Equal("CSM", domain.GetData("csm.name"));
                Assert.Equal("", domain.GetData("csm.location"));
                Assert.Equal("Exported files (*.avi)|*.avi", domain.GetData("filter"));
                Assert.Equal("WatermarkValidator.Core", domain.GetData("core.name"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static class ChildDomain
        {
            public static void Run()
            {
                using (var loader = new AssemblyLoader())
                {
                    loader.Resolver(new string[0]);

                    AppDomain.CurrentDomain.SetData("filter", UseCsm());
                    Assembly csm = CsmAssembly();
                    AppDomain.CurrentDomain.SetData("csm.name", csm.GetName().Name);
                    AppDomain.CurrentDomain.SetData("csm.location", csm.Location);
                    AppDomain.CurrentDomain.SetData("core.name", Assembly.Load("WatermarkValidator.Core, Version=1.0.0.0").GetName().Name);
                }
            }

            // These name CSM types, so they are compiled only once the resolver is in place.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string UseCsm()
            {
                return CSM.Shared.Helpers.DialogFileFilterHelper.CreateFilter("Exported files", "*.avi");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static Assembly CsmAssembly()
            {
                return typeof(CSM.Shared.Helpers.DialogFileFilterHelper).Assembly;
            }
        }
    }
}

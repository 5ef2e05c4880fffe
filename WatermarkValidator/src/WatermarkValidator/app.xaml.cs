/*
 * Holds the custom entry point, which prepares embedded library loading before the WPF application
 * exists. It also holds the App class, which shows the main window modally and then shuts down.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using CSM.Common;

namespace WatermarkValidator
{
    public class Loader
    {
        /// <summary>
        /// In the default domain Resolver reruns this Main in a child domain and exits, so only the
        /// child domain reaches the App lines below.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            using (AssemblyLoader assemblyloader = new AssemblyLoader())
            {
                assemblyloader.Resolver(args);
                App app = new App();
                app.InitializeComponent();
                app.Run();
            }
        }
    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
        }

        /// <summary>
        /// ShowDialog blocks until the window closes. Because shutdown is explicit, Shutdown is
        /// then queued at Background priority.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var window = new MainWindow();
            window.ShowDialog();
            Dispatcher.BeginInvoke(new Action(Shutdown), DispatcherPriority.Background);
        }
    }
}

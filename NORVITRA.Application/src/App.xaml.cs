/*
 * Starts the application. On startup it applies the configured culture to the UI thread, switches
 * to explicit shutdown and stores the UI dispatcher in a static property. It then shows the
 * problem-report wizard as a modal 800 by 650 dialog and shuts down once that dialog returns.
 * Trace messages mark each stage.
 */
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Ralsavel.Diagnostics;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : System.Windows.Application
  {
    public App()
    {
      Trace.Write("Starting application");
      Current.Exit += Current_Exit;
    }

    public ResourceManager ResourceManager { get; private set; }

    public static Dispatcher Dispatcher { get; private set; }

    protected override void OnStartup(StartupEventArgs e)
    {
      base.OnStartup(e);
      UpdateThreadCultureInfo();
      // Set before the dialog opens so that closing the wizard window does not end the application
      // by itself; the Shutdown call after ShowDialog does that.
      ShutdownMode = ShutdownMode.OnExplicitShutdown;
      Trace.Write("Application started");
      Dispatcher = Dispatcher.CurrentDispatcher;
      Trace.Assert(Dispatcher != null);
      Trace.Write("Creating wizard..");
      var wizardForSelfTech = new WizardContainer(new WizardViewModel());
      Trace.Write("Showing wizard...");
      wizardForSelfTech.Width = 800;
      wizardForSelfTech.Height = 650;
      wizardForSelfTech.ShowDialog();
      Shutdown();
    }

    private void UpdateThreadCultureInfo()
    {
      var cultureInfo = CultureInfoConfiguration.GetCultureInfo();
      if (cultureInfo != null)
      {
        Trace.Write("culture {0}", cultureInfo.Name);
        Thread.CurrentThread.CurrentUICulture = cultureInfo;
        Thread.CurrentThread.CurrentCulture = cultureInfo;
      }
    }

    private void Current_Exit(object sender,
      ExitEventArgs e)
    {
      Trace.Write("Wizard Exit.");
    }
  }
}

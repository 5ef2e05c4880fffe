using System.Windows;

namespace CSM.AdministrationTool
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnExit(ExitEventArgs e)
        {
            // Reports Ok only if Save ran during this session, otherwise Cancel.
            e.ApplicationExitCode = (int)FrameViewModel.ExitCode;
        }
    }
}

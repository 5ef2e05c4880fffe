/*
 * Multi-page view whose constructor builds the designer layout first and then sets the OK and
 * Cancel button captions from resources.
 */
using Garvanex.Infrastructure.Bindings;
using System.Windows.Forms;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public partial class SystemUpgradeView : MultipPageView
    {
        public SystemUpgradeView()
        {
            InitializeComponent();

            _okButton.Text = Resources.UpgradeSettingsView_OkButtonText;
            _cancelButton.Text = Resources.UpgradeSettingsView_CancelButtonText;

        }
    }
}

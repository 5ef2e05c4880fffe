/*
 * Holds the backup container. It builds one navigation group with a configuration item and a
 * status item, and pairs each item with a page view model. When the container loads, its Loading
 * handler fetches the backup configuration and stores it in AutoBackupConfigurationData, which the
 * configuration page reads in its Load. If the fetch fails, the property is left null. Every
 * property change on a page makes the container call UpdateState.
 */
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    #region Using Directives

    using System;
    using System.ComponentModel;

    using Garvanex.Controls.NavBar;
    using Garvanex.Shell.Helpers;
    using CentralServer;
    using DevExpress.XtraEditors;
    using Garvanex.Views;
    using System.Windows.Forms;

    #endregion

    public class AutomatedBackupConfigurationViewModel : MultiPageViewModel
    {
        public AutomatedBackupConfigurationViewModel()
        {
            // configuration group
            Groups.Add(new NavBarGroupViewModel
                       {
                           Image = ImageHelper.GetImage16(ImageType.Settings),
                           Text = Garvanex.Shell.Properties.Resources.AutomatedBackupConfigurationViewModel_Caption
                       });

            // configuration page
            Items.Add(new NavBarItemViewModel
                      {
                          Text = Garvanex.Shell.Properties.Resources.AutomatedBackupConfigurationPageViewModel_Text,
                          Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.AutoBackupConfigurationBackupConfiguration],
                          Group = Groups[0],
                          Value = (int)PageIndecies.Configuration,
                      });

            // status page
            Items.Add(new NavBarItemViewModel
            {
                Text = Garvanex.Shell.Properties.Resources.AutomatedBackupStatusPageViewModel_Text,
                Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.AutoBackupConfigurationBackupNow],
                Group = Groups[0],
                Value = (int)PageIndecies.Status,
            });

            // Items is indexed by the PageIndecies value, so each value must match the position at
            // which its nav item was added above.
            Pages.Add(_configurationViewModel = new AutomatedBackupConfigurationPageViewModel(this)
                                                {
                                                    NavBarItem = Items[(int)PageIndecies.Configuration],
                                                });

            Pages.Add(_statusViewModel = new AutomatedBackupStatusPageViewModel(this)
            {
                NavBarItem = Items[(int)PageIndecies.Status]
            });


            // The subscription covers every page added above, so an edit on either page refreshes
            // the container's state.
            foreach (PageViewModel pageViewModel in Pages)
            {
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
            }

            // event subscription
            Loading += AutomatedBackupConfigurationViewModel_Loading;
        }

        private void AutomatedBackupConfigurationViewModel_Loading(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the fetch is caught, and the property is then set to null
                // instead of being kept.
                AutoBackupConfigurationData = Globals.CurrentSession.DataManager.Do(x => x.GetAutoBackupConfiguration());
            }
            catch
            {
                AutoBackupConfigurationData = null;
            }
        }

        /// <summary>
        /// Gets configuration value.
        /// </summary>
        public AutoBackupConfigurationData AutoBackupConfigurationData
        {
            get;
            private set;
        }

        /// <summary>
        /// Report to UI that something has been changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every page property change, whatever its name, triggers a full UpdateState.
            UpdateState();
        }

        private readonly AutomatedBackupConfigurationPageViewModel _configurationViewModel;
        private readonly AutomatedBackupStatusPageViewModel _statusViewModel;
    }
}

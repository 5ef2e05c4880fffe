/*
 * Builds the navigation model for the file locations editing dialog, with one group, one item in
 * that group and one page linked to that item. Groups[0] and Items[0] refer to the entries added
 * just before them. Every page's PropertyChanged is routed to UpdateState, so any edit on the page
 * refreshes the dialog's state.
 */
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System.ComponentModel;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class FileLocationsViewModel : MultiPageViewModel
	{
        private readonly FileLocationsPageViewModel _fileLocationsPageViewModel;

		public FileLocationsViewModel()
		{
			Groups.Add(new NavBarGroupViewModel 
             { 
                 Image = ImageHelper.GetImage16(ImageType.FileConfigurationCollection),
                 Text = Resources.UpgradeSettingsViewModel_Caption,
             });

			Items.Add(new NavBarItemViewModel
                {
                    Text = Resources.UpgradeSettingsPageViewModel_Text,
                    Image = UiGlobals.ImageStore16[ImageType.PackageInstallation],
                    Group = Groups[0], 
                    Value = 1,
                });

			// The page is kept in a field as well as in Pages, and it is linked to the single
			// navigation item added above.
			Pages.Add(_fileLocationsPageViewModel = new FileLocationsPageViewModel(this)
                {
                    NavBarItem = Items[0], 
                });

            foreach (PageViewModel pageViewModel in Pages)
            {
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
            }
		}

		
		/// <summary>
		/// Ignores which property changed; every change triggers a full UpdateState.
		/// </summary>
		void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            UpdateState();
		}
	}
}

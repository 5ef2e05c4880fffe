/*
 * Builds the upgrade settings screen from two view models: a dialog view model that supplies the
 * caption and icon, and a two-page view model whose navigation bar links an upgrade tasks page to
 * a read-only file locations page.
 */
using Garvanex.Shell.Properties;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Garvanex.Shell.Helpers;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using System.ComponentModel;
using Garvanex.Controls.NavBar;
using Garvanex.Views;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    /// <summary>
    /// Dialog view model that only sets its caption from resources and returns a fixed icon.
    /// </summary>
    [SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses",
        Justification = "It is instantiated by GARVANEX.Infrastructure.Bindings.DataBinder")]
    public class SystemUpgradeDialogViewModel : MultiPageDialogViewModel
    {
        public SystemUpgradeDialogViewModel()
        {
            Caption = Resources.UpgradeSettingsViewModel_Caption;
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_16_details; }
        }
    }

    /// <summary>
    /// The group, items and pages are added in matching order, so each item's Value of 0 or 1 is
    /// also the index of the page it is attached to.
    /// </summary>
    public class SystemUpgradeViewModel : MultiPageViewModel
    {
        private readonly UpgradeTasksPageViewModel _upgradeTasksPageViewModel;
        private readonly FileLocationsReadonlyPageViewModel _fileLocationsPageViewModel;

        public SystemUpgradeViewModel()
        {
            Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.Library), Text = Resources.UpgradeSettingsViewModel_Caption });

            Items.Add(new NavBarItemViewModel { Text = Resources.UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks, Image = UiGlobals.ImageStore16[ImageType.CheckDot], Group = Groups[0], Value = 0 });
            Items.Add(new NavBarItemViewModel { Text = Resources.UpgradeSettingsPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Link], Group = Groups[0], Value = 1 });

            Pages.Add(_upgradeTasksPageViewModel = new UpgradeTasksPageViewModel(this) { NavBarItem = Items[0] });
            Pages.Add(_fileLocationsPageViewModel = new FileLocationsReadonlyPageViewModel(this) { NavBarItem = Items[1] });

            // Each page's PropertyChanged is routed to UpdateState, so a change on either page
            // refreshes this view model's state.
            foreach (PageViewModel pageViewModel in Pages)
            {
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
            }
        }

        void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateState();
        }
    }
}

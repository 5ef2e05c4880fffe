/*
 * A page view that lists a device's channels in a grid with index, icon and title columns, plus
 * attach, detach and reset buttons. The constructor builds the columns once. BindViewModel points
 * the grid handler and the grid at the DeviceChannelsPageViewModel and its Items, and binds the
 * three buttons to its commands. UnbindViewModel releases all of these again.
 */
using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class DeviceChannelsPageView : GarvanexXtraView
    {
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        public DeviceChannelsPageView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
            ViewModelType = typeof (DeviceChannelsPageViewModel);

            GridViewBinder = new GridViewBinder(_gridView);
            // A zero-width filler column comes first. The icon column draws the image type as HTML
            // from the 16-pixel image store, at a fixed width with search and sort off. Each row's
            // visibility comes from IsVisible.
            GridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<DeviceChannelsListItem, int>(null, 40, x => x.Index)
                    .FormatWith(Globals.Formatters.DisplayIndexFormatter, null))
                .AddColumn(c => c.NewColumn(GridColumnType.Image, null, 30, (DeviceChannelsListItem x) => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter, null)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<DeviceChannelsListItem, string>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Title))
                    .SetRowVisibility(x => ((DeviceChannelsListItem) x).IsVisible);
            _gridView.SingleSelect().Readonly().CapitalizeColumnCaptions();
            // Sorting is cleared and then disabled, so rows stay in the view model's order.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;
            GridViewHandler = new GridViewHandler(_gridView);
        }

        private DeviceChannelsPageViewModel DeviceChannelsPageViewModel
        {
            // The view model is cast to the concrete type, so it must be a
            // DeviceChannelsPageViewModel.
            get { return (DeviceChannelsPageViewModel) ViewModel; }
        }

        protected override void BindViewModel()
        {
            GridViewHandler.DataSource = DeviceChannelsPageViewModel;
            ControlBindings.AddCommandBinding(_attach, DeviceChannelsPageViewModel.AttachCommand, BindingOptions.Shallow);
            ControlBindings.AddCommandBinding(_detach, DeviceChannelsPageViewModel.DetachCommand, BindingOptions.Shallow);
            ControlBindings.AddCommandBinding(_default, DeviceChannelsPageViewModel.ResetCommand, BindingOptions.Shallow);
            _grid.DataSource = DeviceChannelsPageViewModel.Items;
        }

        protected override void UnbindViewModel()
        {
            // Both data sources are cleared before the bindings, which undoes BindViewModel.
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }
    }
}

/*
 * Shows the devices of a multiple-devices wizard in a read-only grid, with add and delete buttons
 * in the header. The constructor builds the columns, and BindViewModel wires the buttons to the
 * view model's commands. When the view model raises GridError, the view moves focus to the first
 * critical error. Key presses passed in through IInputEventPerformer are forwarded to the grid.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views.Grids;
using Garvanex.Controls.Grids.Heplers;
using static Garvanex.Controls.UiGlobals;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    public partial class DevicesGridView : TableView, IInputEventPerformer
    {
        /// <summary>
        /// Casts the base ViewModel, so it fails if the view holds a view model of another type.
        /// </summary>
        public DevicesGridViewModel DevicesGridViewModel
        {
            get { return (DevicesGridViewModel)ViewModel; }
        }

        public DevicesGridView()
        {
            InitializeComponent();

            ViewModelType = typeof(DevicesGridViewModel);

            _gridView.ColumnAutoWidth(false);

            // Columns in display order: the row icon, name, model, host, port, username, password,
            // channel count and server, then a filler. Host sorts with NaturalStringComparer,
            // while the other text columns use the default comparer. The icon column is drawn as
            // HTML from ImageStore16 and is excluded from search and sort.
            GridViewBinder
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, ImageType>(GridColumnType.Image, null,
                        30, x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw(ImageStore16.ImageCollection)
                        .SetFixedWidth()
                        .Search(false)
                        .Sort(false))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, string>(Resources.DevicesGridView_DeviceNameColumn_Caption,
                        200, x => x.DeviceName)
                        .CompareWith(Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, string>(Resources.DevicesGridView_ModelDisplayTitleColumn_Caption,
                        200, x => x.ModelDisplayTitle)
                        .CompareWith(Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, string>(Resources.DevicesGridView_HostColumn_Caption,
                        100, x => x.Host)
                        .CompareWith(Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, int>(Resources.DevicesGridView_PortColumn_Caption,
                        40, x => x.Port)
                        .FormatWith(Globals.Formatters.PortFormater))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, string>(Resources.DevicesGridView_UsernameColumn_Caption,
                        100, x => x.Username)
                        .CompareWith(Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, string>(Resources.DevicesGridView_PasswordColumn_Caption,
                        100, x => x.Password)
                        .CompareWith(Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, int>(Resources.DevicesGridView_ChannelCountColumn_Caption,
                        100, x => x.ChannelCount)
                        .Search(false))
                .AddColumn(c => c.NewColumn<DevicesValidatableGridItem, int>(GridColumnType.Lookup, Resources.DevicesGridView_ServerIdColumn_Caption,
                        200, x => x.ServerId)
                        .AlignText(HorzAlignment.Near)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewFillerColumn(50, "_dummy"));

            // Rows cannot be edited, and only one row can be selected at a time.
            _gridView.Readonly().MultiSelect(false).CapitalizeColumnCaptions();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // This handler is removed in UnbindViewModel, so a view model that is swapped out no
            // longer drives this grid.
            DevicesGridViewModel.GridError += ViewModel_GridError;

            // The add button runs the view model's CopyCommand.
            ControlBindings.AddCommandBinding(_add, DevicesGridViewModel.CopyCommand, BindingOptions.NoFormatting);
            ControlBindings.AddCommandBinding(_delete, DevicesGridViewModel.DeleteCommand, BindingOptions.NoFormatting);
        }

        protected override void UnbindViewModel()
        {
            // Unsubscribes in the reverse order of BindViewModel, before the base teardown runs.
            DevicesGridViewModel.GridError -= ViewModel_GridError;
            base.UnbindViewModel();
        }

        private void ViewModel_GridError(object sender, EventArgs e)
        {
            // Puts focus on the first cell with a critical validation error, so the user lands on
            // the row to fix.
            _gridView.FocusOnFirstError(ErrorType.Critical);
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marks the key handled so the caller does not process it again after the grid has.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // The grid decides whether it can handle the key, which lets the caller choose whether
            // to call PerformOnKeyDown.
            return _grid.CanPerformKeyDown(e);
        }
    }
}

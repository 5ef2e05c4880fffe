/*
 * Shows and edits a popup-object action through WinForms controls built by InitializeComponent.
 * The constructor prepares the screen-index lookup. OnBindViewModel then wires each control to the
 * view model: the title two-way, the target and video wall as read-only text and image plus a
 * button command, and the screen index as a lookup over Screens bound to ScreenDisplayIndex. The
 * ViewModel setter must receive a PopupObjectActionDetailViewModel before binding, because binding
 * reads _viewModel.
 */
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Controls.Controls;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Action;

namespace Garvanex.Shell.Views.DetailViews.Action {
    public partial class PopupObjectActionDetailView : ActionDetailView
    {
        private readonly RepositoryItemLookUpEditManager _screenIndexManager;

        private PopupObjectActionDetailViewModel _viewModel;
        public PopupObjectActionDetailView() {
            InitializeComponent();
            _screenIndex.LookUpEdit.Properties.FormatForLookupEntry();

            _screenIndexManager = new RepositoryItemLookUpEditManager(_screenIndex.LookUpEdit.Properties);
            _screenIndexManager.HandleEmpty(null, null);
            _screenIndexManager.HandleNotInList(null);
            // A value missing from the lookup entries is shown as its own text. For example, a
            // stored index of 5 with no matching screen still displays "5", and a null value
            // displays nothing.
            _screenIndexManager.NotInList += (sender, e) =>
            {
                e.DisplayText = e.Value != null ? e.Value.ToString() : null;
            };
        }

        /// <summary>
        /// The screen index is visible only when a video wall with a non-zero Id is chosen; a null
        /// video wall or Id 0 hides it.
        /// </summary>
        static void UpdateScreenIndexVisibility(PopupObjectActionDetailView view, PopupObjectActionDetailViewModel model)
        {
            view._screenIndex.Visible = model.VideoWall != null &&
                                        model.VideoWall.Id != 0;
           }

        public override object ViewModel {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type, while null
            // passes through.
            set { _viewModel = (PopupObjectActionDetailViewModel)value; }
        }


        protected override void OnBindViewModel() {
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.TargetTitle, false);
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.TargetImage, false);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);
            ControlBindings.AddOneWayBinding(_videoWall.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.VideoWallTitle, false);
            ControlBindings.AddOneWayBinding(_videoWall.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.RecordingProfileImage, false);
            ControlBindings.AddCommandBinding(_videoWall.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeVideoWallCommand);
            
            // Re-evaluates screen index visibility whenever VideoWall changes on the view model.
            ControlBindings.AddActionBinding(this, _viewModel, x => x.VideoWall, UpdateScreenIndexVisibility);

            _screenIndexManager.BindLookupEditSource(_viewModel.Screens);
            // OnPropertyChanged pushes each new lookup selection into ScreenDisplayIndex at once,
            // rather than waiting for validation.
            ControlBindings.AddBinding(_screenIndex.LookUpEdit, x => x.EditValue, _viewModel, x => x.ScreenDisplayIndex,
                                       DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}

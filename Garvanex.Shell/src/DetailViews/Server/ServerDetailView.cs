/*
 * Shows and edits one server's settings. The constructor only builds the controls. The host then
 * assigns ViewModel, which must be a ServerDetailViewModel. OnLoad ties each editor to a
 * view-model property through ControlBindings, except in the designer. BindViewModel reads
 * _viewModel.ShowOpenVcaLicenseCommand, so ViewModel has to be set before the control loads. Two
 * things are gated separately: role editors depend on Globals.Features, and the VCA licence link
 * depends on Globals.CurrentSession.Features.
 */
using CentralServer.Common.Ids;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using CentralServer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Detail page for one server; binds its editors to a ServerDetailViewModel when loaded.
    /// </summary>
    public class ServerDetailView : DetailPageView
    {
        #region  Private Members 

        /// <summary>
        /// Typed view model stored by the ViewModel setter; it stays null until the host assigns
        /// one.
        /// </summary>
        private ServerDetailViewModel _viewModel;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose together with the components it
        /// holds.
        /// </summary>
        private IContainer components;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexCheckBox _failover;
        private GarvanexLine _line1;
        private LabelControl _roles;
        private GarvanexTextBox _key;
        private GarvanexLookupEditBox _synchronizationMode;
        private GarvanexTextBox _title;
        private GarvanexCheckBox _mirroring;
        private GarvanexSimpleButton _showVcaLicense;

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds and lays out the controls; no data is bound until OnLoad.
        /// </summary>
        public ServerDetailView()
        {
            InitializeComponent();
        }

        #endregion
        #region Public Methods

        public override object ViewModel
        {
            get
            {
                // Returns the same instance the setter stored, or null if none was assigned yet.
                return _viewModel;
            }
            set
            {
                // Throws InvalidCastException when given anything other than a
                // ServerDetailViewModel.
                _viewModel = (ServerDetailViewModel) value;
            }
        }
        #endregion

        #region Protected

        protected override void OnLoad(EventArgs e)
        {
            // Binding is skipped in the designer, where no view model is assigned and Globals
            // would be used outside a running session.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void BindViewModel()
        {
            // The error manager is registered before any binding so that validation errors from
            // the view model can be shown on the bound editors.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            });

            // Binds the inner DevExpress TextEdit rather than the wrapper, since EditValue lives
            // on the inner editor.
            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.Title
            );

            // The lookup source must be set before EditValue is bound, so the bound SyncMode value
            // can be matched to an entry.
            LookupHelpers.BindLookupEditSource(
                _synchronizationMode.LookUpEdit.Properties,
                Globals.Lookups.ServerSynchronizationModes);
            ControlBindings.AddBinding(
                _synchronizationMode.LookUpEdit,
                x => x.EditValue,
                _viewModel,
                x => x.SyncMode
            );

            // Synchronisation mode can be chosen only while the server is new; after that it stays
            // fixed.
            ControlBindings.AddBinding(
                _synchronizationMode,
                x => x.Enabled,
                _viewModel,
                x => x.IsNew
            );

            // Filled the same way as the title, through the inner TextEdit's EditValue.
            ControlBindings.AddBinding(
                _key.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.Key
            );
            // The key is shown read-only; the binding still fills it from the view model, but the
            // user cannot edit it.
            _key.Enabled = false;

            // Checked and Enabled of this one CheckEdit are bound separately, so both follow the
            // view model independently.
            ControlBindings.AddBinding(
                _failover.CheckEdit,
                x => x.Checked,
                _viewModel,
                x => x.IsFailoverNode
            );
            // Failover is editable only on a non-central server; the converter inverts
            // IsCentralServer.
            ControlBindings.AddBinding(
                _failover.CheckEdit,
                x => x.Enabled,
                _viewModel,
                x => x.IsCentralServer,
                x => !x
            );

            // Only Checked is bound here; InitializeComponent sets CheckEditEnabled to false, so
            // this box displays IsMirroring without offering an edit.
            ControlBindings.AddBinding(
                _mirroring.CheckEdit,
                x => x.Checked,
                _viewModel,
                x => x.IsMirroring
            );
            
            // Roles only appear when the server feature is licensed; otherwise both role
            // checkboxes and their heading stay hidden and get no visibility bindings.
            if (Globals.Features.Contains(Feature.Servers))
           {
                // The two visibility bindings below are complementary. When IsMirroring is true,
                // mirroring is shown and failover hidden; when it is false, the reverse holds.
                _roles.Show();
                _line1.Show();

                // Failover
                ControlBindings.AddBinding(
                    _failover,
                    x => x.Visible,
                    _viewModel,
                    x => x.IsMirroring,
                    x => !x
                );

               // Mirroring
                ControlBindings.AddBinding(
                    _mirroring,
                    x => x.Visible,
                    _viewModel,
                    x => x.IsMirroring
                );
            }
           else
           {
               // With no bindings in this branch, later changes to IsMirroring cannot make any of
               // these four controls reappear.
               _roles.Hide();
               _line1.Hide();
               _failover.Hide();
               _mirroring.Hide();
           }

            // Links the link-styled button to the view model's command; this is where _viewModel
            // must already be non-null.
            ControlBindings.AddCommandBinding(_showVcaLicense, _viewModel.ShowOpenVcaLicenseCommand);

            // The licence button is bound before this check, so the command exists even when the
            // button is hidden for sessions without the Vca feature.
            if (!Globals.CurrentSession.Features.Contains(Feature.Vca))
            {
                // Hiding leaves the control in row 7 of the table, so the rows above keep their
                // positions.
                _showVcaLicense.Visible = false;
            }
        }

        /// <summary>
        /// Creates the controls and places them in column 0, rows 0 to 7, from title at the top to
        /// the VCA link at the bottom. Captions, fonts and sizes come from localized resources. The
        /// BeginInit/SuspendLayout calls are paired with EndInit/ResumeLayout at the end, so layout
        /// is computed once after all properties are set. Title, key and mode editors are capped at
        /// 380 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServerDetailView));
            garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            _mirroring = new GarvanexCheckBox();
            _failover = new GarvanexCheckBox();
            _line1 = new GarvanexLine();
            _roles = new LabelControl();
            _key = new GarvanexTextBox();
            _synchronizationMode = new GarvanexLookupEditBox();
            _title = new GarvanexTextBox();
            _showVcaLicense = new GarvanexSimpleButton();
            ((ISupportInitialize) Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            garvanexTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) _mirroring.CheckEditProperties).BeginInit();
            ((ISupportInitialize) _failover.CheckEditProperties).BeginInit();
            ((ISupportInitialize) _key.TextEditProperties).BeginInit();
            ((ISupportInitialize) _title.TextEditProperties).BeginInit();
            SuspendLayout();

            // Panel
            Panel.Controls.Add(garvanexTableLayoutPanel1);
            resources.ApplyResources(Panel, "Panel");

            // ScrollableControl
            resources.ApplyResources(ScrollableControl, "ScrollableControl");

            // garvanexTableLayoutPanel1
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.Controls.Add(_showVcaLicense, 0, 7);
            garvanexTableLayoutPanel1.Controls.Add(_mirroring, 0, 6);
            garvanexTableLayoutPanel1.Controls.Add(_failover, 0, 5);
            garvanexTableLayoutPanel1.Controls.Add(_line1, 0, 4);
            garvanexTableLayoutPanel1.Controls.Add(_roles, 0, 3);
            garvanexTableLayoutPanel1.Controls.Add(_key, 0, 2);
            garvanexTableLayoutPanel1.Controls.Add(_synchronizationMode, 0, 1);
            garvanexTableLayoutPanel1.Controls.Add(_title, 0, 0);
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";

            // _mirroring
            resources.ApplyResources(_mirroring, "_mirroring");
            _mirroring.Checked = false;
            _mirroring.CheckEditEnabled = false;
            _mirroring.CheckEditProperties.Caption = resources.GetString("_mirroring.CheckEditProperties.Caption");
            _mirroring.CheckStyle = (CheckStyles) (-2);
            _mirroring.IsDescriptionVisible = true;
            _mirroring.Name = "_mirroring";

            // _failover
            resources.ApplyResources(_failover, "_failover");
            _failover.Checked = false;
            _failover.CheckEditProperties.Caption = resources.GetString("_failover.CheckEditProperties.Caption");
            _failover.CheckStyle = (CheckStyles) (-2);
            _failover.IsDescriptionVisible = true;
            _failover.Name = "_failover";

            // _line1
            resources.ApplyResources(_line1, "_line1");
            _line1.LineWidth = 1;
            _line1.Name = "_line1";
            _line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;

            // _roles
            _roles.Appearance.Font = (Font) resources.GetObject("_roles.Appearance.Font");
            resources.ApplyResources(_roles, "_roles");
            _roles.Name = "_roles";

            // _key
            resources.ApplyResources(_key, "_key");
            _key.EditMaximumSize = new Size(380, 0);
            _key.Name = "_key";

            // _synchronizationMode
            resources.ApplyResources(_synchronizationMode, "_synchronizationMode");
            _synchronizationMode.EditMaximumSize = new Size(380, 0);
            _synchronizationMode.Name = "_synchronizationMode";

            // _title
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";

            // _showVcaLicense
            resources.ApplyResources(_showVcaLicense, "_showVcaLicense");
            _showVcaLicense.GarvanexControlProperties.ControlStyle = ControlStyleKind.Link;
            _showVcaLicense.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Link;
            _showVcaLicense.Name = "_showVcaLicense";

            // ServerDetailView
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ServerDetailView";
            ((ISupportInitialize) Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize) _mirroring.CheckEditProperties).EndInit();
            ((ISupportInitialize) _failover.CheckEditProperties).EndInit();
            ((ISupportInitialize) _key.TextEditProperties).EndInit();
            ((ISupportInitialize) _title.TextEditProperties).EndInit();
            ResumeLayout(false);
        }

        #endregion


    }
}

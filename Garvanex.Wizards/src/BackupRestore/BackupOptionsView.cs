/*
 * Lets the user choose what a backup contains and where it is written. Three check boxes cover
 * configuration, audit and event data. Each box is bound twice to BackupViewModel: its value to
 * the matching Include flag and its enabled state to the matching AllowChange flag. A memo box
 * edits the description two-way. The filename field only displays Filename from the model and
 * changes through the select-file button's command. The footer buttons are bound to the wizard's
 * previous, next and cancel commands, and the exit button is hidden.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Garvanex.Wizards.BackupRestore
{
    public class BackupOptionsView : BackupRestorePageView
    {
        private const CheckStyles OptionCheckStyle = (CheckStyles)(-2);

        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _caption;
        private GarvanexCheckBox _configuration;
        private GarvanexCheckBox _audit;
        private GarvanexCheckBox _events;
        private GarvanexIconEditBox _filename;
        private GarvanexMemoBox _description;

        public BackupOptionsView()
        {
            InitializeComponent();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // The editor's EditValue is typed object while the model flag is bool, so the binding
            // converts between the two.
            ControlBindings.AddBinding<GarvanexCheckEdit, object, BackupViewModel, bool>(
                _configuration.CheckEdit,
                x => x.EditValue,
                BackupRestoreViewModel.BackupViewModel,
                x => x.IncludeConfiguration);

            // Disables the configuration box whenever the model does not allow changing that
            // option.
            ControlBindings.AddBinding<GarvanexCheckEdit, bool, BackupViewModel, bool>(
                _configuration.CheckEdit,
                x => x.Enabled,
                BackupRestoreViewModel.BackupViewModel,
                x => x.AllowChangeConfiguration);

            ControlBindings.AddBinding<GarvanexCheckEdit, object, BackupViewModel, bool>(
                _events.CheckEdit,
                x => x.EditValue,
                BackupRestoreViewModel.BackupViewModel,
                x => x.IncludeEvents);

            ControlBindings.AddBinding<GarvanexCheckEdit, bool, BackupViewModel, bool>(
                _events.CheckEdit,
                x => x.Enabled,
                BackupRestoreViewModel.BackupViewModel,
                x => x.AllowChangeEvents);

            ControlBindings.AddBinding<GarvanexCheckEdit, object, BackupViewModel, bool>(
                _audit.CheckEdit,
                x => x.EditValue,
                BackupRestoreViewModel.BackupViewModel,
                x => x.IncludeAudit);

            ControlBindings.AddBinding<GarvanexCheckEdit, bool, BackupViewModel, bool>(
                _audit.CheckEdit,
                x => x.Enabled,
                BackupRestoreViewModel.BackupViewModel,
                x => x.AllowChangeAudit);

            // The description is edited in place: the memo's EditValue and the model's Description
            // string stay in sync.
            ControlBindings.AddBinding<MemoEdit, object, BackupViewModel, string>(
                _description.MemoEdit,
                x => x.EditValue,
                BackupRestoreViewModel.BackupViewModel,
                x => x.Description);

            // The filename is chosen through the button's SelectFileCommand; the one-way binding
            // below copies Filename into the text box, so text typed there does not flow back to
            // the model.
            ControlBindings.AddCommandBinding(
                _filename.GarvanexIconTextEditButton.SimpleButton,
                BackupRestoreViewModel.BackupViewModel.SelectFileCommand,
                BindingOptions.DisableOnInvalidValue);

            ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, string, BackupViewModel, string>(
                _filename.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text,
                BackupRestoreViewModel.BackupViewModel,
                x => x.Filename);

            // Only previous, next and cancel are bound, because exit is hidden on this page.
            ControlBindings.AddCommandBinding(
                _previous,
                BackupRestoreViewModel.PreviousCommand,
                BindingOptions.DisableOnInvalidValue);

            ControlBindings.AddCommandBinding(
                _next,
                BackupRestoreViewModel.NextCommand,
                BindingOptions.DisableOnInvalidValue);

            ControlBindings.AddCommandBinding(
                _cancel,
                BackupRestoreViewModel.CancelCommand,
                BindingOptions.DisableOnInvalidValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Controls.Add row indices place the caption in row 1, then configuration, audit,
        /// events, description and filename in rows 2 to 6, all in column 1 spanning two columns.
        /// The memo properties get their own BeginInit/EndInit pair inside the suspended block.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(BackupOptionsView));
            _table = new GarvanexTableLayoutPanel();
            _filename = new GarvanexIconEditBox();
            _events = new GarvanexCheckBox();
            _caption = new GarvanexLabel();
            _audit = new GarvanexCheckBox();
            _configuration = new GarvanexCheckBox();
            _description = new GarvanexMemoBox();
            _footer.SuspendLayout();
            ((ISupportInitialize)_panel).BeginInit();
            _panel.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_description.MemoEditProperties).BeginInit();
            SuspendLayout();
            //
            // _header
            //
            resources.ApplyResources(_header, "_header");
            //
            // _footer
            //
            resources.ApplyResources(_footer, "_footer");
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            //
            // _panel
            //
            _panel.Controls.Add(_table);
            resources.ApplyResources(_panel, "_panel");
            //
            // _table
            //
            resources.ApplyResources(_table, "_table");
            _table.BackColor = Color.Transparent;
            _table.Controls.Add(_filename, 1, 6);
            _table.Controls.Add(_events, 1, 4);
            _table.Controls.Add(_caption, 1, 1);
            _table.Controls.Add(_audit, 1, 3);
            _table.Controls.Add(_configuration, 1, 2);
            _table.Controls.Add(_description, 1, 5);
            _table.Name = "_table";
            //
            // _filename
            //
            resources.ApplyResources(_filename, "_filename");
            _table.SetColumnSpan(_filename, 2);
            _filename.EditMaximumSize = new Size(0, 0);
            _filename.IconTextEditButtonMaximumSize = new Size(0, 0);
            _filename.IsButtonVisible = true;
            _filename.Name = "_filename";
            //
            // _events
            //
            resources.ApplyResources(_events, "_events");
            _events.Checked = false;
            _events.CheckStyle = OptionCheckStyle;
            _table.SetColumnSpan(_events, 2);
            _events.IsDescriptionVisible = true;
            _events.Name = "_events";
            //
            // _caption
            //
            _table.SetColumnSpan(_caption, 2);
            ((GarvanexControlProperties)_caption.GarvanexControlProperties).ControlStyle = ControlStyleKind.Caption;
            _caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Caption;
            _caption.Cursor = Cursors.Default;
            resources.ApplyResources(_caption, "_caption");
            _caption.Name = "_caption";
            //
            // _audit
            //
            resources.ApplyResources(_audit, "_audit");
            _audit.Checked = false;
            _audit.CheckStyle = OptionCheckStyle;
            _table.SetColumnSpan(_audit, 2);
            _audit.IsDescriptionVisible = true;
            _audit.Name = "_audit";
            //
            // _configuration
            //
            resources.ApplyResources(_configuration, "_configuration");
            _configuration.Checked = false;
            _configuration.CheckStyle = OptionCheckStyle;
            _table.SetColumnSpan(_configuration, 2);
            _configuration.IsDescriptionVisible = true;
            _configuration.Name = "_configuration";
            //
            // _description
            //
            resources.ApplyResources(_description, "_description");
            _table.SetColumnSpan(_description, 2);
            _description.MemoEditProperties.PreferredHeightLinesCount = 3;
            _description.Name = "_description";
            //
            // BackupOptionsView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            IsExitVisible = false;
            Name = "BackupOptionsView";
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            ((ISupportInitialize)_panel).EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_description.MemoEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

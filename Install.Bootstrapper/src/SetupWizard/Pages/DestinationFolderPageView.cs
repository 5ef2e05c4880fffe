/*
 * Lets the user choose the install folder on a setup wizard page. The browse button opens a folder
 * dialog and writes the chosen path into the view model's InstallFolder, adding the subfolder from
 * UiGlobals.ToUi when the path doesn't already end with it. BindViewModel wires the footer buttons
 * to the wizard commands and binds the folder text, the space-required label and the upgrade lock
 * to the view model. Browsing does nothing until the view is bound.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings.Commands;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard.Pages
{
    public class DestinationFolderPageView : SetupWizardPageView
    {
        private System.ComponentModel.IContainer components = null;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _caption;
        private GarvanexLabel _description;
        private GarvanexTableLayoutPanel _filenameTable;
        private GarvanexTextEdit _folder;
        private GarvanexSimpleButton _browse;
        private GarvanexLabel _filenameDescription;
        private GarvanexLabel _info;

        public DestinationFolderPageView()
        {
            this.InitializeComponent();

            // Attached after InitializeComponent, because _browse is only created there.
            this._browse.Click += this._browse_Click;

            // Set after InitializeComponent so these labels size to their text whatever the
            // resource layout applied.
            this._caption.AutoSize = true;
            this._description.AutoSize = true;
            this._filenameDescription.AutoSize = true;
        }

        private void _browse_Click(object sender, EventArgs e)
        {
            // Without a bound view model there is no SetupWizardViewModel to read or write, so the
            // click is ignored.
            if (!IsBound)
                return;

            // Starts the dialog at InstallFolder if that directory exists on disk, otherwise at
            // TargetFolder.
            var dialogBrowser = new FolderBrowserDialog
            {
                SelectedPath = Directory.Exists(this.SetupWizardViewModel.InstallFolder) ? this.SetupWizardViewModel.InstallFolder : this.SetupWizardViewModel.TargetFolder,
            };

            // If the user picks C:\Apps, the result is C:\Apps joined with the converted
            // subfolder. A selection already ending with a backslash plus that subfolder is kept
            // as is, so browsing again into it doesn't nest it twice.
            if (dialogBrowser.ShowDialog(this.FindForm()) == DialogResult.OK)
                this.SetupWizardViewModel.InstallFolder = dialogBrowser.SelectedPath.EndsWith(UiGlobals.ToUi(@"\[ManufacturerName]\[ProductName]"))
                                                              ? dialogBrowser.SelectedPath
                                                              : Path.Combine(dialogBrowser.SelectedPath, UiGlobals.ToUi(@"[ManufacturerName]\[ProductName]"));
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // The footer buttons only push to their commands; nothing flows back from the model.
            this.ControlBindings.AddCommandBinding(this._previous, this.SetupWizardViewModel.PreviousCommand, BindingOptions.OneWatToModel);
            this.ControlBindings.AddCommandBinding(this._next, this.SetupWizardViewModel.NextCommand, BindingOptions.OneWatToModel);
            this.ControlBindings.AddCommandBinding(this._cancel, this.SetupWizardViewModel.CancelCommand, BindingOptions.OneWatToModel);

            // The text box is read-only from InitializeComponent, so in practice this shows
            // InstallFolder as the browse handler or the model changes it.
            this.ControlBindings.AddBinding(_folder,
                                            x => x.Text,
                                            this.SetupWizardViewModel,
                                            x => x.InstallFolder,
                                            DataSourceUpdateMode.OnPropertyChanged);

            // Renders the required space through BytesToString inside the resource format string,
            // refreshed whenever MinimumBytesRequired changes.
            this.ControlBindings.AddBinding(
                _info,
                x => x.Text,
                this.SetupWizardViewModel,
                x => x.MinimumBytesRequired,
                x => string.Format(Resources.DestinationFolderPageView_Error_Format, x.BytesToString()));

            // An upgrade keeps the existing folder: both the edit and the browse button are
            // disabled while IsUpgrade is true.
            this.ControlBindings.AddBinding(_folder, x => x.Enabled, this.SetupWizardViewModel, x => x.IsUpgrade, x => !x);
            this.ControlBindings.AddBinding(_browse, x => x.Enabled, this.SetupWizardViewModel, x => x.IsUpgrade, x => !x);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DestinationFolderPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._filenameTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._folder = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._browse = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._filenameDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._filenameTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._folder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._table);
            resources.ApplyResources(this._panel, "_panel");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._filenameTable, 1, 4);
            this._table.Controls.Add(this._description, 1, 2);
            this._table.Controls.Add(this._filenameDescription, 1, 3);
            this._table.Controls.Add(this._info, 1, 5);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
            this._caption.Name = "_caption";
            // 
            // _filenameTable
            // 
            resources.ApplyResources(this._filenameTable, "_filenameTable");
            this._table.SetColumnSpan(this._filenameTable, 2);
            this._filenameTable.Controls.Add(this._folder, 0, 0);
            this._filenameTable.Controls.Add(this._browse, 1, 0);
            this._filenameTable.Name = "_filenameTable";
            // 
            // _folder
            // 
            this._folder.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
            this._folder.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TextEdit;
            resources.ApplyResources(this._folder, "_folder");
            this._folder.Name = "_folder";
            this._folder.Properties.ReadOnly = true;
            this._folder.Properties.UseReadOnlyAppearance = false;
            // 
            // _browse
            // 
            this._browse.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonControl;
            this._browse.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_Button;
            resources.ApplyResources(this._browse, "_browse");
            this._browse.Name = "_browse";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._table.SetColumnSpan(this._description, 2);
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentControl;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabel;
            this._description.Name = "_description";
            // 
            // _filenameDescription
            // 
            resources.ApplyResources(this._filenameDescription, "_filenameDescription");
            this._table.SetColumnSpan(this._filenameDescription, 2);
            this._filenameDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentControl;
            this._filenameDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabel;
            this._filenameDescription.Name = "_filenameDescription";
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 2);
            this._info.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentControl;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabel;
            this._info.Name = "_info";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.IsExitVisible = false;
            this.Name = "DestinationFolderPageView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._filenameTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._folder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code
    }
}

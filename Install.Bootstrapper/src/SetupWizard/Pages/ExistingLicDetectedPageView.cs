/*
 * Wizard page for an existing license: it shows the license text read-only under a caption and
 * offers two options, use and ignore, grouped so that only one is chosen. The group's value feeds
 * IgnoreExistingLicense. Each option's Enabled state follows whether UseExistingLicenseCommand can
 * run with a true or false argument, exposed through CommandToPropertyWrapper. Previous, Next and
 * Cancel are bound to view-model commands, and the exit button is hidden. The constructor must
 * build the group after InitializeComponent, because the group refers to check edits created
 * there.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using System.ComponentModel;
using System.Drawing;

namespace Install.Bootstrapper.SetupWizard.Pages
{
    /// <summary>
    /// Page shown when an existing license is detected.
    /// </summary>
    public class ExistingLicDetectedPageView : SetupWizardPageView
    {
        #region Fields
        /// <summary>
        /// Maps each option's check edit to a nullable bool; BindViewModel binds its Value to
        /// IgnoreExistingLicense.
        /// </summary>
        private readonly CheckEditGroup<bool?> _radioEditGroup;

        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexMemoEdit _license;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _use;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _ignore;
        private Garvanex.Controls.Controls.GarvanexLabel _selectAnAction;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExistingLicDetectedPageView"/> class.
        /// </summary>
        public ExistingLicDetectedPageView()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, since _use and _ignore are null before it runs.
            // _use stands for false (do not ignore) and _ignore for true.
            _radioEditGroup = new CheckEditGroup<bool?>
                              {   
                                  {this._use.CheckEdit, false},
                                  {this._ignore.CheckEdit, true}
                              };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds the view.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            // Links the group's selected value to IgnoreExistingLicense, so picking _use gives
            // false and picking _ignore gives true.
            ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, _ => _.Value, SetupWizardViewModel, x => x.IgnoreExistingLicense);
            // Wraps the command with argument true as a Value property; the wrapper is registered
            // with ControlBindings before its Value drives _use.Enabled.
            var useWrapper = new CommandToPropertyWrapper(SetupWizardViewModel.UseExistingLicenseCommand, true);
            ControlBindings.Register(useWrapper);
            ControlBindings.AddNotifyPropertyChangedBinding(_use, _ => _.Enabled, useWrapper, _ => _.Value);
            // The same command with argument false drives _ignore.Enabled. The command argument
            // for _use is true, while its group value is false.
            var ignoreWrapper = new CommandToPropertyWrapper(SetupWizardViewModel.UseExistingLicenseCommand, false);
            ControlBindings.Register(ignoreWrapper);
            ControlBindings.AddNotifyPropertyChangedBinding(_ignore, _ => _.Enabled, ignoreWrapper, _ => _.Value);
            ControlBindings.AddBinding(_caption, _ => _.Text, SetupWizardViewModel, x => x.StepCaption);
            // _license is read-only with HTML drawing enabled, so this text is shown and cannot be
            // edited.
            ControlBindings.AddBinding(_license, _ => _.EditValue, SetupWizardViewModel, _ => _.ExistingLicenseInformation);

            // Navigation buttons come from the base page; each uses ShowDialogIfCancelled.
            ControlBindings.AddCommandBinding(_previous, SetupWizardViewModel.PreviousCommand, BindingOptions.ShowDialogIfCancelled);
            ControlBindings.AddCommandBinding(_next, SetupWizardViewModel.NextCommand, BindingOptions.ShowDialogIfCancelled);
            ControlBindings.AddCommandBinding(_cancel, SetupWizardViewModel.CancelCommand, BindingOptions.ShowDialogIfCancelled);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Both options start unchecked, and the memo shows five lines with its own scroll bars off
        /// and AutoScrollBars on. Layout and the memo's Properties are suspended while controls are
        /// added, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistingLicDetectedPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._selectAnAction = new Garvanex.Controls.Controls.GarvanexLabel();
            this._use = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._ignore = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._license = new Garvanex.Controls.Controls.GarvanexMemoEdit();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._license.Properties)).BeginInit();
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
            this._table.Controls.Add(this._selectAnAction, 1, 3);
            this._table.Controls.Add(this._use, 1, 4);
            this._table.Controls.Add(this._ignore, 1, 5);
            this._table.Controls.Add(this._license, 1, 2);
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Name = "_table";
            // 
            // _selectAnAction
            // 
            resources.ApplyResources(this._selectAnAction, "_selectAnAction");
            this._table.SetColumnSpan(this._selectAnAction, 2);
            this._selectAnAction.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._selectAnAction.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._selectAnAction.Name = "_selectAnAction";
            // 
            // _use
            // 
            resources.ApplyResources(this._use, "_use");
            this._use.Checked = false;
            this._use.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._use, 2);
            this._use.IsDescriptionVisible = true;
            this._use.Name = "_use";
            // 
            // _ignore
            // 
            resources.ApplyResources(this._ignore, "_ignore");
            this._ignore.Checked = false;
            this._ignore.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._ignore, 2);
            this._ignore.IsDescriptionVisible = true;
            this._ignore.Name = "_ignore";
            // 
            // _license
            // 
            this._license.AutoScrollBars = true;
            this._table.SetColumnSpan(this._license, 2);
            this._license.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._license.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MemoEdit;
            resources.ApplyResources(this._license, "_license");
            this._license.Name = "_license";
            this._license.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._license.Properties.LinesCount = 5;
            this._license.Properties.ReadOnly = true;
            this._license.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // ExistingLicDetectedPageView
            // 
            resources.ApplyResources(this, "$this");
            this.IsExitVisible = false;
            this.Name = "ExistingLicenseDetectedPageView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._license.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

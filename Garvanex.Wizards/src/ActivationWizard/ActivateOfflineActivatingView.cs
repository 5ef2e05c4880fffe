/*
 * Offline licence-file activation page: the constructor builds the header, a read-only file-name
 * box, an info label and a footer with one cancel button. BindViewModel then ties these controls
 * to LicenseActivationWizardViewModel. Step drives the header caption, LicenseFilePath drives the
 * file-name box, ActivationType drives the info label, and the button runs CancelCommand. Both the
 * step name and the info text come from fixed resource strings, so only the step number and the
 * file name vary on this page.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.UserControls;

namespace Garvanex.Wizards.ActivationWizard
{
    /// <summary>
    /// Wizard page shown while a licence file is being activated: step caption, the file name
    /// read-only, an explanatory text and a cancel button.
    /// </summary>
    public class ActivateOfflineActivatingView : ActivationWizardStepView
    {
        #region Constructors and Destructors

        /// <summary>
        /// BindViewModel reads _header, _licenseFilename, _cancel and _info, which are all assigned
        /// in InitializeComponent, so bindings added before this call would meet null fields.
        /// </summary>
        public ActivateOfflineActivatingView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each Step change calls this through the header converter in BindViewModel; it returns
        /// the same resource text every time.
        /// </summary>
        protected override string GetStepName()
        {
            return Garvanex.Wizards.Properties.Resources.ActivateOfflineActivatingView_StepName;
        }

        /// <summary>
        /// The text is the same for every activation type; the parameter lets the method serve as
        /// the converter in BindViewModel.
        /// </summary>
        private string GetInfoText(ActivationType activationType)
        {
            return Garvanex.Wizards.Properties.Resources.ActivateOfflineActivatingView_InfoText;
        }

        /// <summary>
        /// Nothing here writes back to the view model; the page only displays state and exposes
        /// cancel.
        /// </summary>
        protected override void BindViewModel()
        {
            // The caption is rebuilt each time Step changes, and GetStepName is called inside the
            // converter, so the step name is read at that moment.
            base.ControlBindings.AddOneWayBinding<GarvanexViewHeaderControl, string, LicenseActivationWizardViewModel, int, string>(_header, x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            // Only the file name is shown, so C:\Licenses\site.lic appears as site.lic; a null,
            // empty or whitespace path gives an empty box without reaching Path.GetFileName.
            base.ControlBindings.AddOneWayBinding(_licenseFilename, x => x.Text, this.LicenseActivationWizardViewModel, x => x.LicenseFilePath, x => !string.IsNullOrWhiteSpace(x) ? System.IO.Path.GetFileName(x) : "");
            // Cancel is the only command on this page; the footer has no back or next button.
            base.ControlBindings.AddCommandBinding(_cancel, this.LicenseActivationWizardViewModel.CancelCommand);           
            // A change of ActivationType still runs the converter, but it returns the same text
            // each time.
            base.ControlBindings.AddOneWayBinding(_info, x => x.Text, this.LicenseActivationWizardViewModel, x => x.ActivationType, this.GetInfoText);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it stays null and this check
            // keeps Dispose from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateOfflineActivatingView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._licenseFilename = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._licenseFilename.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButtonPanel_Right;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cancel;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Cancel;
            this._cancel.Name = "_cancel";
            ((DevExpress.XtraEditors.SimpleButton)(this._cancel)).ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            ((DevExpress.XtraEditors.PanelControl)(this._panel)).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((DevExpress.XtraEditors.PanelControl)(this._panel)).ContentImage = ((System.Drawing.Image)(resources.GetObject("_panel.ContentImage")));
            ((DevExpress.XtraEditors.PanelControl)(this._panel)).ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._licenseFilename, 1, 2);
            this._table.Controls.Add(this._info, 1, 4);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewCaption;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _licenseFilename
            // 
            this._licenseFilename.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewItem;
            this._licenseFilename.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._licenseFilename, "_licenseFilename");
            this._licenseFilename.Name = "_licenseFilename";
            this._licenseFilename.Properties.ReadOnly = true;
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._info.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewCaptionDescription;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HtmlLabel;
            this._info.Name = "_info";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OnlyViewName;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // ActivateOfflineActivatingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ActivateOfflineActivatingView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._licenseFilename.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        /// <summary>
        /// _bottomTableLayout, RightCommandPanel and _cancel are not private, so a derived view can
        /// reach the footer and its button.
        /// </summary>
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexTextEdit _licenseFilename;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        #endregion

        #endregion
                
        #region Others
        /// <summary>
        /// InitializeComponent never assigns this field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

    }
}

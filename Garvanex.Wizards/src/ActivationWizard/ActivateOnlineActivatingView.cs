/*
 * Online activation page for a licence key: same layout as the offline page, but the text box
 * shows the key itself. The header caption and the info text each pick between two resource
 * strings, depending on whether ActivationWizardStepViewHelper.IsUgrade holds for the view model's
 * ActivationType. The constructor builds the controls, BindViewModel wires them to the view model,
 * and Dispose releases the container that InitializeComponent creates.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.UserControls;

namespace Garvanex.Wizards.ActivationWizard
{
    /// <summary>
    /// Wizard page shown during online activation with a licence key; the caption and info text
    /// switch between the upgrade and the plain wording.
    /// </summary>
    public class ActivateOnlineActivatingView : ActivationWizardStepView
    {
        #region Constructors and Destructors

        /// <summary>
        /// The controls must exist before BindViewModel adds its bindings, since each binding
        /// refers to one of these fields.
        /// </summary>
        public ActivateOnlineActivatingView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the header converter calls this, so a new ActivationType alone does not change the
        /// caption until Step changes.
        /// </summary>
        protected override string GetStepName()
        {
            // ActivationType is read when the header binding converts, which happens on Step
            // changes, so the caption follows the type current at that moment.
            return ActivationWizardStepViewHelper.IsUgrade(this.LicenseActivationWizardViewModel.ActivationType) 
                ? Garvanex.Wizards.Properties.Resources.ActivateOnlineActivatingView_StepName_IsUgrade 
                : Garvanex.Wizards.Properties.Resources.ActivateOnlineActivatingView_StepName_IsNotUgrade;
        }

        /// <summary>
        /// Unlike GetStepName, this is the info-label converter, so it runs on every ActivationType
        /// change and the info text follows the type at once.
        /// </summary>
        private string GetInfoText(ActivationType activationType)
        {
            // The argument is not used; ActivationType is read from the view model, which holds
            // the same value the binding passes in.
            return ActivationWizardStepViewHelper.IsUgrade(this.LicenseActivationWizardViewModel.ActivationType) 
                ? Garvanex.Wizards.Properties.Resources.ActivateOnlineActivatingView_InfoText_IsUgrade 
                : Garvanex.Wizards.Properties.Resources.ActivateOnlineActivatingView_InfoText_IsNotUgrade;
        }

        protected override void BindViewModel()
        {
            // Same caption binding as the offline page; GetStepName picks the upgrade or plain
            // name at conversion time.
            base.ControlBindings.AddOneWayBinding<GarvanexViewHeaderControl, string, LicenseActivationWizardViewModel, int, string>(_header, x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            // The key is shown whole, not shortened like the file name on the offline page; the
            // editor is read-only, so the user cannot change it here.
            base.ControlBindings.AddBinding(_licenseKey, x => x.Text, this.LicenseActivationWizardViewModel, x => x.LicenseKey);
            // Cancel is the only command here, bound directly to the view model's CancelCommand.
            base.ControlBindings.AddCommandBinding(_cancel, this.LicenseActivationWizardViewModel.CancelCommand);           
            
            // The page's only binding keyed on ActivationType; the caption does not watch that
            // property.
            base.ControlBindings.AddOneWayBinding(_info, x => x.Text, this.LicenseActivationWizardViewModel, x => x.ActivationType, this.GetInfoText);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Here InitializeComponent creates components, so disposing also releases what it
            // holds.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateOnlineActivatingView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._licenseKey = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._licenseKey.Properties)).BeginInit();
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
            this._table.Controls.Add(this._licenseKey, 1, 2);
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
            // _licenseKey
            // 
            this._licenseKey.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewItem;
            this._licenseKey.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit_N;
            resources.ApplyResources(this._licenseKey, "_licenseKey");
            this._licenseKey.Name = "_licenseKey";
            this._licenseKey.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._licenseKey.Properties.ReadOnly = true;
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
            // ActivateOnlineActivatingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ActivateOnlineActivatingView";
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
            ((System.ComponentModel.ISupportInitialize)(this._licenseKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        /// <summary>
        /// Protected, as on the offline page, so a derived view can reach the footer layout and the
        /// cancel button.
        /// </summary>
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        /// <summary>
        /// Set read-only and upper-case in InitializeComponent, so the page only shows the key.
        /// </summary>
        private Garvanex.Controls.Controls.GarvanexTextEdit _licenseKey;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        #endregion

        #endregion

        #region Others
        /// <summary>
        /// Assigned a new Container at the start of InitializeComponent and disposed in Dispose
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel. IContainer components;
        #endregion

    }
}

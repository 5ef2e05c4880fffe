/*
 * Shows the wizard step where a license key is typed and online activation is started or
 * cancelled. The constructor builds the controls, then attaches an error display to the key
 * editor. BindViewModel ties the header caption, the key text and both buttons to the wizard view
 * model and points the error manager at it. UnbindViewModel undoes both.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Wizards.ActivationWizard
{
    public class ActivateOnlineEditView : ActivationWizardStepView
    {
        #region Fields

        /// <summary>
        /// Shows the view model's property errors on the editors it is attached to. Its DataSource
        /// is set only while the view model is bound.
        /// </summary>
        private readonly DxPropertyErrorManager _errorManager;
        private IContainer components;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _activate;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexTextEdit _licenseKey;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel2;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel1;

        #endregion

        #region ctor

        public ActivateOnlineEditView()
        {
            // Must run first, because it creates _licenseKey, which the error provider setup below
            // uses.
            this.InitializeComponent();
            this._errorManager = new DxPropertyErrorManager(this);

            DxBiningUtils.SetupErrorProvider(this._licenseKey, this._errorManager);
        }

        #endregion

        #region Overrides

        protected override string GetStepName()
        {
            return Garvanex.Wizards.Properties.Resources.ActivateOnlineEditView_StepName;
        }

        protected override void BindViewModel()
        {
            this._errorManager.DataSource = this.LicenseActivationWizardViewModel;

            // The header follows Step one way only: each Step value is combined with this step's
            // name by GetStepCaption.
            this.ControlBindings.AddOneWayBinding(
                this._header,
                x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step,
                stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            // OnPropertyChanged writes LicenseKey on every edit, rather than only when the editor
            // loses focus.
            this.ControlBindings.AddBinding(
                this._licenseKey, x => x.Text, this.LicenseActivationWizardViewModel, x => x.LicenseKey,
                DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddCommandBinding(this._activate, this.LicenseActivationWizardViewModel.ActivateCommand);
            this.ControlBindings.AddCommandBinding(this._cancel, this.LicenseActivationWizardViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            // Detached before the bindings are cleared, the reverse of the order used in
            // BindViewModel.
            this._errorManager.DataSource = null;

            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended while controls are created and nested, then resumed. The key editor
        /// upper-cases typed input.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivateOnlineEditView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new GarvanexTableLayoutPanel();
            this.RightCommandPanel = new GarvanexFlowLayoutPanel();
            this._activate = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._licenseKey = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((ISupportInitialize)(this._licenseKey.Properties)).BeginInit();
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
            this._footer.Panel.BackColor = Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._activate);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _activate
            // 
            resources.ApplyResources(this._activate, "_activate");
            this._activate.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            this._activate.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._activate.Name = "_activate";
            this._activate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = ((Image)(resources.GetObject("_panel.ContentImage")));
            this._panel.ContentImageAlignment = ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new Point(20, 20);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = Color.Transparent;
            this._table.Controls.Add(this._caption, 2, 1);
            this._table.Controls.Add(this._licenseKey, 2, 2);
            this._table.Controls.Add(this.garvanexLabel2, 2, 4);
            this._table.Controls.Add(this.garvanexLabel1, 1, 2);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = ControlStyleKind.Standard;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            this._caption.Cursor = Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _licenseKey
            // 
            this._licenseKey.GarvanexControlProperties.ControlStyle = ControlStyleKind.Standard;
            this._licenseKey.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._licenseKey, "_licenseKey");
            this._licenseKey.Name = "_licenseKey";
            this._licenseKey.Properties.CharacterCasing = CharacterCasing.Upper;
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.AllowHtmlString = true;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this._table.SetColumnSpan(this.garvanexLabel2, 2);
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = ControlStyleKind.Description;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Hyperlink;
            this.garvanexLabel2.Name = "garvanexLabel2";
            this.garvanexLabel2.OpenHyperlinks = true;
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = ControlStyleKind.Standard;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Caption;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // ActivateOnlineEditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ActivateOnlineEditView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            ((ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((ISupportInitialize)(this._licenseKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

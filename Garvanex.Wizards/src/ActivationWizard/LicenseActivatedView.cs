/*
 * Shows the final activation step, with the activated edition, the license details and buttons to
 * exit or start quick setup. InitializeComponent builds the header, content panel and footer
 * button row from resources. BindViewModel ties those controls to LicenseActivationWizardViewModel
 * through one-way and command bindings. It uses the control fields, so it needs
 * InitializeComponent to have run first, as the constructor does.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ActivationWizard
{
    // ReSharper disable once InconsistentNaming
    public class LicenseActivatedView : ActivationWizardStepView
    {
        #region Constructors
        public LicenseActivatedView()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Picks between two resource strings; the chosen name is combined with the step number by
        /// GetStepCaption in the header binding.
        /// </summary>
        protected override string GetStepName()
        {
            // Upgrades and first activations get different step captions.
            return ActivationWizardStepViewHelper.IsUgrade(LicenseActivationWizardViewModel.ActivationType)
                ? Properties.Resources.LicenseActivatedView_StepName_IsUgrade
                : Properties.Resources.LicenseActivatedView_StepName_IsNotUgrade;
        }

        protected override void BindViewModel()
        {
            // The caption is rebuilt from the step number on each Step change, and GetStepName
            // reads ActivationType at that moment.
            ControlBindings.AddOneWayBinding(_header, control => control.Text, LicenseActivationWizardViewModel,
                x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            ControlBindings.AddOneWayBinding(_edition, control => control.Text, LicenseActivationWizardViewModel,
                x => x.Edition);
            // _license is a read-only memo with HTML drawing enabled, so markup in LicenseDetails
            // is rendered rather than shown as text.
            ControlBindings.AddOneWayBinding(_license, control => control.Text, LicenseActivationWizardViewModel,
                x => x.LicenseDetails);
            ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand, BindingOptions.Enabled);
            // Visible as well as Enabled, so the quick-setup button is hidden, not just greyed
            // out, when its command is unavailable. Exit is only ever disabled.
            ControlBindings.AddCommandBinding(_launchSetup, LicenseActivationWizardViewModel.StartQuickSetupWizard,
                BindingOptions.Visible | BindingOptions.Enabled);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can still be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after components are released so that base cleanup happens last.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The header's caption text comes from the Step binding, not from resources.
        /// </summary>
        private Controls.UserControls.GarvanexViewHeaderControl _header;
        private Controls.UserControls.GarvanexViewFooterControl _footer;
        /// <summary>
        /// Protected, unlike the content controls, so derived views can reach the footer layout and
        /// its buttons.
        /// </summary>
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        protected GarvanexSimpleButton _launchSetup;
        protected GarvanexSimpleButton _exit;
        private Controls.Controls.GarvanexPanel _panel;
        /// <summary>
        /// Places _caption, _edition and _license in column 1, rows 1, 2 and 3 in that order.
        /// </summary>
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.Controls.GarvanexLabel _caption;
        private GarvanexMemoEdit _license;
        private Controls.Controls.GarvanexLabel _edition;

        /// <summary>
        /// Layout is suspended on every container before properties are applied and resumed only
        /// after all controls are added, so each panel lays out once.
        /// </summary>
        private void InitializeComponent()

        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LicenseActivatedView));
            _footer = new Controls.UserControls.GarvanexViewFooterControl();
            _bottomTableLayout = new GarvanexTableLayoutPanel();
            RightCommandPanel = new GarvanexFlowLayoutPanel();
            _launchSetup = new GarvanexSimpleButton();
            _exit = new GarvanexSimpleButton();
            _panel = new Controls.Controls.GarvanexPanel();
            _table = new GarvanexTableLayoutPanel();
            _caption = new Controls.Controls.GarvanexLabel();
            _license = new GarvanexMemoEdit();
            _edition = new Controls.Controls.GarvanexLabel();
            _header = new Controls.UserControls.GarvanexViewHeaderControl();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            _bottomTableLayout.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_panel)).BeginInit();
            _panel.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_license.Properties)).BeginInit();
            SuspendLayout();
            //
            // _footer
            //
            resources.ApplyResources(_footer, "_footer");
            _footer.Name = "_footer";
            //
            // _footer.Panel
            //
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            _footer.Panel.Controls.Add(_bottomTableLayout);
            _footer.Panel.Name = "Panel";
            //
            // _bottomTableLayout
            //
            resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
            _bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            _bottomTableLayout.Controls.Add(RightCommandPanel, 1, 0);
            _bottomTableLayout.Name = "_bottomTableLayout";
            //
            // RightCommandPanel
            //
            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_launchSetup);
            RightCommandPanel.Controls.Add(_exit);
            RightCommandPanel.GarvanexControlProperties.ControlStyle =
                Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanelWithoutBorder;
            RightCommandPanel.Name = "RightCommandPanel";
            //
            // _launchSetup
            //
            resources.ApplyResources(_launchSetup, "_launchSetup");
            _launchSetup.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DropDownButton;
            _launchSetup.GarvanexControlProperties.UiStyleConrtollerStyle =
                Garvanex.Controls.Helpers.StyleControllers.Style.DropDownButton;
            _launchSetup.Name = "_launchSetup";
            _launchSetup.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // _exit
            //
            resources.ApplyResources(_exit, "_exit");
            _exit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DropDownButton;
            _exit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DropDownButton;
            _exit.Name = "_exit";
            _exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // _panel
            //
            resources.ApplyResources(_panel, "_panel");
            _panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _panel.ContentImage = global::Garvanex.Wizards.Properties.Images.bg_275_registration;
            _panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            _panel.ContentImageOffset = new System.Drawing.Point(20, 20);
            _panel.Controls.Add(_table);
            _panel.Name = "_panel";
            //
            // _table
            //
            resources.ApplyResources(_table, "_table");
            _table.BackColor = System.Drawing.Color.Transparent;
            _table.Controls.Add(_caption, 1, 1);
            _table.Controls.Add(_license, 1, 3);
            _table.Controls.Add(_edition, 1, 2);
            _table.Name = "_table";
            //
            // _caption
            //
            resources.ApplyResources(_caption, "_caption");
            _caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelStNormal;
            _caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label2Head;
            _caption.Cursor = System.Windows.Forms.Cursors.Default;
            _caption.Name = "_caption";
            //
            // _license
            //
            _license.AutoHeight = true;
            _license.AutoScrollBars = true;
            _license.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelStNormal;
            _license.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MemoEditSt1;
            resources.ApplyResources(_license, "_license");
            _license.Name = "_license";
            _license.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _license.Properties.LinesCount = 5;
            _license.Properties.ReadOnly = true;
            _license.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            //
            // _edition
            //
            resources.ApplyResources(_edition, "_edition");
            _edition.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelStNormal;
            _edition.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label2Head;
            _edition.Cursor = System.Windows.Forms.Cursors.Default;
            _edition.Name = "_edition";
            //
            // _header
            //
            resources.ApplyResources(_header, "_header");
            //
            // _header.Panel
            //
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.WithStepStepView;

            _header.IsFormHeader = true;
            _header.Name = "_header";
            _header.TabStop = false;
            //
            // this
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_panel);
            Controls.Add(_footer);
            Controls.Add(_header);
            Name = "LicenseActivatedView";
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            _bottomTableLayout.ResumeLayout(false);
            _bottomTableLayout.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_panel)).EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_license.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

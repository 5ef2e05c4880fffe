using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Wizards.Properties;
using Garvanex.Controls.Layouts;

namespace Garvanex.Wizards.ActivationWizard
{
	public class ActivateOfflineEditView : ActivationWizardStepView
	{
		#region Designer stuff

        private IContainer components;

        #endregion

        /// <summary>
        /// Constructor for the ActivateOfflineEditView class
        /// </summary>
        public ActivateOfflineEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the step name for this View
        /// </summary>
        /// <returns>The step name to apply for this view</returns>
        protected override string GetStepName()
        {
            if (ActivationWizardStepViewHelper.IsUgrade(this.LicenseActivationWizardViewModel.ActivationType))
            {
                return Properties.Resources.ActivateOfflineEditView_StepName_IsUgrade;
            }

            return Properties.Resources.ActivateOfflineEditView_StepName_IsNotUgrade;
        }

        /// <summary>
        /// Binds the ViewModel's report to the view
        /// </summary>
        protected override void BindViewModel()
        {
	        ControlBindings
		        .AddOneWayBinding(_header,
			        x => x.Text,
			        LicenseActivationWizardViewModel,
			        x => x.Step,
			        stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

	        ControlBindings.AddCommandBinding(_generate, LicenseActivationWizardViewModel.GenerateSystemActivationFileCommand);
	        ControlBindings.AddCommandBinding(_browse, LicenseActivationWizardViewModel.SelectLicenseFileCommand);
	        ControlBindings.AddCommandBinding(_activate, LicenseActivationWizardViewModel.ActivateCommand);
	        ControlBindings.AddCommandBinding(_cancel, LicenseActivationWizardViewModel.CancelCommand);

	        ControlBindings
		        .AddOneWayBinding(_licenseFilename,
			        x => x.Text,
			        LicenseActivationWizardViewModel,
			        x => x.LicenseFilePath,
			        x => !string.IsNullOrWhiteSpace(x) ? Path.GetFileName(x) : "");
        }

		/// <summary>
		/// Disposes resources in use if disposing is true
		/// </summary>
		/// <param name="disposing">true to release managed and unmanaged resources, otherwise false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateOfflineEditView));
			this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
			this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._activate = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this.garvanexLabel2 = new Garvanex.Controls.Controls.GarvanexLabel();
			this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
			this._generate = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.garvanexLabel3 = new Garvanex.Controls.Controls.GarvanexLabel();
			this._browse = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
			this._licenseFilename = new Garvanex.Controls.Controls.GarvanexLabel();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			this._table.SuspendLayout();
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
			this.RightCommandPanel.Controls.Add(this._activate);
			this.RightCommandPanel.Controls.Add(this._cancel);
			this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RegularTransparent;
			this.RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _activate
			// 
			resources.ApplyResources(this._activate, "_activate");
			this._activate.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Primary;
			this._activate.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
			this._activate.Name = "_activate";
			this._activate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Primary;
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
			this._cancel.Name = "_cancel";
			this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _panel
			// 
			resources.ApplyResources(this._panel, "_panel");
			this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._panel.ContentImage = ((System.Drawing.Image)(resources.GetObject("_panel.ContentImage")));
			this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
			this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
			this._panel.Controls.Add(this._table);
			this._panel.Name = "_panel";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._caption, 2, 1);
			this._table.Controls.Add(this.garvanexLabel2, 2, 5);
			this._table.Controls.Add(this.garvanexLabel1, 1, 2);
			this._table.Controls.Add(this._generate, 2, 2);
			this._table.Controls.Add(this.garvanexLabel3, 1, 4);
			this._table.Controls.Add(this._browse, 2, 4);
			this._table.Controls.Add(this.garvanexLabel4, 2, 3);
			this._table.Controls.Add(this._licenseFilename, 3, 4);
			this._table.Name = "_table";
			// 
			// _caption
			// 
			this._table.SetColumnSpan(this._caption, 2);
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlBase;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelHeader;
			this._caption.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.Name = "_caption";
			// 
			// garvanexLabel2
			// 
			resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
			this._table.SetColumnSpan(this.garvanexLabel2, 2);
			this.garvanexLabel2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormMessage;
			this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			this.garvanexLabel2.Name = "garvanexLabel2";
			// 
			// garvanexLabel1
			// 
			resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
			this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlBase;
			this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
			this.garvanexLabel1.Name = "garvanexLabel1";
			// 
			// _generate
			// 
			resources.ApplyResources(this._generate, "_generate");
			this._generate.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
			this._generate.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
			this._generate.Name = "_generate";
			// 
			// garvanexLabel3
			// 
			resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
			this.garvanexLabel3.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlBase;
			this.garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
			this.garvanexLabel3.Name = "garvanexLabel3";
			// 
			// _browse
			// 
			resources.ApplyResources(this._browse, "_browse");
			this._browse.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
			this._browse.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
			this._browse.Name = "_browse";
			// 
			// garvanexLabel4
			// 
			this.garvanexLabel4.AllowHtmlString = true;
			resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
			this._table.SetColumnSpan(this.garvanexLabel4, 2);
			this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormMessage;
			this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			this.garvanexLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.garvanexLabel4.Name = "garvanexLabel4";
			this.garvanexLabel4.OpenHyperlinks = true;
			// 
			// _licenseFilename
			// 
			this._licenseFilename.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlBase;
			this._licenseFilename.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelBold;
			resources.ApplyResources(this._licenseFilename, "_licenseFilename");
			this._licenseFilename.Name = "_licenseFilename";
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ImageText;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			this._header.TabStop = false;
			// 
			// ActivateOfflineEditView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Controls.Add(this._header);
			this.Controls.Add(this._footer);
			this.Name = "ActivateOfflineEditView";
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
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private GarvanexViewFooterControl _footer;
		protected internal GarvanexTableLayoutPanel _bottomTableLayout;
		protected GarvanexFlowLayoutPanel RightCommandPanel;
		protected GarvanexSimpleButton _activate;
		protected GarvanexSimpleButton _cancel;
		private GarvanexPanel _panel;
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private GarvanexLabel garvanexLabel2;
		private GarvanexLabel garvanexLabel1;
		private GarvanexSimpleButton _generate;
		private GarvanexLabel garvanexLabel3;
		private GarvanexSimpleButton _browse;
		private GarvanexLabel garvanexLabel4;
		private GarvanexLabel _licenseFilename;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
	}
}

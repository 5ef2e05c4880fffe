using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ActivationWizard
{
	public class RequestEvaluationView : ActivationWizardStepView
	{
		#region Designer stuff

        private IContainer components;

        #endregion

        /// <summary>
        /// Constructor for the RequestEvaluationView class
        /// </summary>
        public RequestEvaluationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the step name for this View
        /// </summary>
        /// <returns>The step name to apply for this view</returns>
        protected override string GetStepName()
        {
            return Properties.Resources.RequestEvaluationView_StepName;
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

			ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
			ControlBindings.AddParameterizedCommandBinding(_restart, LicenseActivationWizardViewModel.CancelCommand, param:true);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestEvaluationView));
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._restart = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = global::Garvanex.Wizards.Properties.Images.bg_275_registration;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._restart, 1, 3);
            this._table.Controls.Add(this.garvanexLabel4, 1, 2);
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
            // _restart
            // 
            resources.ApplyResources(this._restart, "_restart");
            this._table.SetColumnSpan(this._restart, 2);
            this._restart.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormMessageButtony;
            this._restart.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._restart.Name = "_restart";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.AllowHtmlString = true;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this._table.SetColumnSpan(this.garvanexLabel4, 2);
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormMessage;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this.garvanexLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.garvanexLabel4.Name = "garvanexLabel4";
            this.garvanexLabel4.OpenHyperlinks = true;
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
            this.RightCommandPanel.Controls.Add(this._exit);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RegularTransparent;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _exit
            // 
            resources.ApplyResources(this._exit, "_exit");
            this._exit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Primary;
            this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._exit.Name = "_exit";
            this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ImageText;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RequestEvaluationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RequestEvaluationView";
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
		protected internal GarvanexTableLayoutPanel _bottomTableLayout;
		protected GarvanexFlowLayoutPanel RightCommandPanel;
		protected GarvanexSimpleButton _exit;
		private GarvanexPanel _panel;
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private GarvanexSimpleButton _restart;
		private GarvanexLabel garvanexLabel4;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
	}
}

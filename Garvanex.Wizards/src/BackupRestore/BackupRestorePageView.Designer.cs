namespace Garvanex.Wizards.BackupRestore
{
	partial class BackupRestorePageView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestorePageView));
		    this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
		    this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
		    this._next = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		    this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		    this._previous = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		    this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		    this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
		    this._headerCommandFlow = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
		    this._help = new Garvanex.Controls.Controls.GarvanexHeaderIconButton();
		    this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
		    this._footer.Panel.SuspendLayout();
		    this._footer.SuspendLayout();
		    this._bottomTableLayout.SuspendLayout();
		    this._header.ControlPanel.SuspendLayout();
		    this._headerCommandFlow.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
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
		    this._bottomTableLayout.Controls.Add(this._next, 2, 0);
		    this._bottomTableLayout.Controls.Add(this._cancel, 3, 0);
		    this._bottomTableLayout.Controls.Add(this._previous, 1, 0);
		    this._bottomTableLayout.Controls.Add(this._exit, 4, 0);
		    this._bottomTableLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UiButtonFlowPanel;
		    this._bottomTableLayout.Name = "_bottomTableLayout";
		    // 
		    // _next
		    // 
		    resources.ApplyResources(this._next, "_next");
		    this._next.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UiButtonsDialogsSingle;
		    this._next.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImageButtonStyle;
		    this._next.Name = "_next";
		    this._next.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		    // 
		    // _cancel
		    // 
		    resources.ApplyResources(this._cancel, "_cancel");
		    this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UiButtonsDialogsSingle;
		    this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImageButtonStyle;
		    this._cancel.Name = "_cancel";
		    this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		    // 
		    // _previous
		    // 
		    resources.ApplyResources(this._previous, "_previous");
		    this._previous.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UiButtonsDialogsSingle;
		    this._previous.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImageButtonStyle;
		    this._previous.Name = "_previous";
		    this._previous.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		    // 
		    // _exit
		    // 
		    resources.ApplyResources(this._exit, "_exit");
		    this._exit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UiButtonsDialogsSingle;
		    this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImageButtonStyle;
		    this._exit.Name = "_exit";
		    this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		    // 
		    // _header
		    // 
		    resources.ApplyResources(this._header, "_header");
		    // 
		    // _header.ControlPanel
		    // 
		    resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
		    this._header.ControlPanel.Controls.Add(this._headerCommandFlow);
		    this._header.ControlPanel.Name = "Panel";
		    this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Caption;
		    this._header.IsFormHeader = true;
		    this._header.Name = "_header";
		    this._header.TabStop = false;
		    // 
		    // _headerCommandFlow
		    // 
		    resources.ApplyResources(this._headerCommandFlow, "_headerCommandFlow");
		    this._headerCommandFlow.Controls.Add(this._help);
		    this._headerCommandFlow.Name = "_headerCommandFlow";
		    // 
		    // _help
		    // 
		    this._help.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_help.Appearance.DisabledImage")));
		    this._help.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_help.Appearance.HoverImage")));
		    this._help.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_help.Appearance.Image")));
		    this._help.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_help.Appearance.PressedImage")));
		    this._help.DialogResult = System.Windows.Forms.DialogResult.None;
		    this._help.Image = global::Garvanex.Wizards.Properties.Images.icon_16_question;
		    this._help.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
		    this._help.Inflate = 0;
		    this._help.IsRounded = false;
		    resources.ApplyResources(this._help, "_help");
		    this._help.Name = "_help";
		    // 
		    // _panel
		    // 
		    resources.ApplyResources(this._panel, "_panel");
		    this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		    this._panel.ContentImage = global::Garvanex.Wizards.Properties.Images.bg_275_setup;
		    this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
		    this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
		    this._panel.Name = "_panel";
		    // 
		    // WizardPageView
		    // 
		    this.Controls.Add(this._panel);
		    this.Controls.Add(this._footer);
		    this.Controls.Add(this._header);
		    this.Name = "WizardPageView";
		    resources.ApplyResources(this, "$this");
		    this._footer.Panel.ResumeLayout(false);
		    this._footer.Panel.PerformLayout();
		    this._footer.ResumeLayout(false);
		    this._footer.PerformLayout();
		    this._bottomTableLayout.ResumeLayout(false);
		    this._bottomTableLayout.PerformLayout();
		    this._header.ControlPanel.ResumeLayout(false);
		    this._header.ControlPanel.PerformLayout();
		    this._headerCommandFlow.ResumeLayout(false);
		    this._headerCommandFlow.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

	    #endregion

	    protected Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		protected Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
		protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _next;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
		protected Garvanex.Controls.Controls.GarvanexPanel _panel;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _previous;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _exit;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _headerCommandFlow;
        private Garvanex.Controls.Controls.GarvanexHeaderIconButton _help;
	}
}

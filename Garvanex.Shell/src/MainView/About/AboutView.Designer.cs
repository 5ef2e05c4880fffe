using DevExpress.XtraEditors.Controls;
namespace Garvanex.Shell.Views.MainView.About
{
    partial class AboutView
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutView));
            this._bottomPanel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._program = new Garvanex.Controls.Controls.GarvanexLabel();
            this._version = new Garvanex.Controls.Controls.GarvanexLabel();
            this._license = new Garvanex.Controls.Controls.GarvanexLabel();
            this._manageLicense = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._copyright = new Garvanex.Controls.Controls.GarvanexLabel();
            this._legal = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bottomPanel
            // 
            resources.ApplyResources(this._bottomPanel, "_bottomPanel");
            this._bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottomPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._bottomPanel.Name = "_bottomPanel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.FormHeader;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = global::Garvanex.Shell.Views.MainView.Images.bg_150_info;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(-25, 15);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._program, 1, 1);
            this._table.Controls.Add(this._version, 1, 2);
            this._table.Controls.Add(this._license, 1, 3);
            this._table.Controls.Add(this._manageLicense, 1, 4);
            this._table.Controls.Add(this._copyright, 1, 5);
            this._table.Controls.Add(this._legal, 1, 6);
            this._table.Name = "_table";
            // 
            // _program
            // 
            this._program.AllowHtmlString = true;
            resources.ApplyResources(this._program, "_program");
            this._program.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelAppLabelBig;
            this._program.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelAppAreaBig; 
            this._program.Cursor = System.Windows.Forms.Cursors.Default;
            this._program.Name = "_program";
            // 
            // _version
            // 
            this._version.AllowHtmlString = true;
            resources.ApplyResources(this._version, "_version");
            this._version.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControlItalic;
            this._version.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControlItalic; 
            this._version.Name = "_version";
            // 
            // _license
            // 
            this._license.AllowHtmlString = true;
            resources.ApplyResources(this._license, "_license");
            this._license.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControlItalic;
            this._license.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControlItalic; 
            this._license.Name = "_license";
            this._license.OpenHyperlinks = true;
            // 
            // _manageLicense
            // 
            resources.ApplyResources(this._manageLicense, "_manageLicense");
            this._manageLicense.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonLink;
            this._manageLicense.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonLink; 
            this._manageLicense.Name = "_manageLicense";
            // 
            // _copyright
            // 
            this._copyright.AllowHtmlString = true;
            resources.ApplyResources(this._copyright, "_copyright");
            this._copyright.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControlItalic;
            this._copyright.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControlBold; 
            this._copyright.Name = "_copyright";
            // 
            // _legal
            // 
            this._legal.AllowHtmlString = true;
            resources.ApplyResources(this._legal, "_legal");
            this._legal.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControlItalic;
            this._legal.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControlBold; 
            this._legal.Name = "_legal";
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
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelFooter;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonLink; 
            this._ok.Name = "_ok";
			this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Controls.Add(this._bottomPanel);
            this.DoubleBuffered = true;
            this.Name = "AboutView";
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).EndInit();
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
    }
}

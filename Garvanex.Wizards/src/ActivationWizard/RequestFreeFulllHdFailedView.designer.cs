using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Wizards.ActivationWizard
{
    partial class RequestFreeFulllHdFailedView
    {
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
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Controls.Controls.GarvanexSimpleButton _exit;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexMemoEdit _request;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        private Garvanex.Controls.Controls.GarvanexLabel _reason;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _restart;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestFreeFulllHdFailedView));
            this._panel = new Controls.Controls.GarvanexPanel();
            this._table = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._request = new Controls.Controls.GarvanexMemoEdit();
            this._info = new Controls.Controls.GarvanexLabel();
            this._reason = new Controls.Controls.GarvanexLabel();
            this._restart = new Controls.Controls.GarvanexSimpleButton();
            this._footer = new Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Controls.Layouts.GarvanexFlowLayoutPanel();
            this._exit = new Controls.Controls.GarvanexSimpleButton();
            this._header = new Controls.UserControls.GarvanexViewHeaderControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._request.Properties)).BeginInit();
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
            this._table.Controls.Add(this._request, 1, 2);
            this._table.Controls.Add(this._info, 1, 1);
            this._table.Controls.Add(this._reason, 1, 4);
            this._table.Controls.Add(this._restart, 1, 5);
            this._table.Name = "_table";
            // 
            // _request
            // 
            this._request.AutoHeight = true;
            this._request.AutoScrollBars = true;
            this._request.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexInfo;
            this._request.GarvanexControlProperties.UiStyleConrtollerStyle = Style.HyperlinkLabel;
            resources.ApplyResources(this._request, "_request");
            this._request.Name = "_request";
            this._request.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._request.Properties.LinesCount = 5;
            this._request.Properties.ReadOnly = true;
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 2);
            this._info.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexInfo;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LargerBoldedLabelControl;
            this._info.Cursor = System.Windows.Forms.Cursors.Default;
            this._info.Name = "_info";
            // 
            // _reason
            // 
            this._reason.AllowHtmlString = true;
            resources.ApplyResources(this._reason, "_reason");
            this._table.SetColumnSpan(this._reason, 2);
            this._reason.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexInfo;
            this._reason.GarvanexControlProperties.UiStyleConrtollerStyle = Style.SmallerLabelControl;
            this._reason.Name = "_reason";
            this._reason.OpenHyperlinks = true;
            // 
            // _restart
            // 
            resources.ApplyResources(this._restart, "_restart");
            this._table.SetColumnSpan(this._restart, 2);
            this._restart.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexHTData;
            this._restart.GarvanexControlProperties.UiStyleConrtollerStyle = Style.ButtonControl;
            this._restart.Name = "_restart";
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
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexCustom;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _exit
            // 
            resources.ApplyResources(this._exit, "_exit");
            this._exit.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexToolItem;
            this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.ButtonControl;
            this._exit.Name = "_exit";
            this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.CaptionMode;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RequestFreeFulllHdFailedView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RequestFreeFulllHdFailedView";
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._request.Properties)).EndInit();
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

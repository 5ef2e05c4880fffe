using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Wizards.ActivationWizard
{
    partial class RequestFreeFulllHdActivating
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
        protected Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexMemoEdit _request;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel2;

        private void InitializeComponent()
        { 
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestFreeFulllHdActivating));
            this._footer = new Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancel = new Controls.Controls.GarvanexSimpleButton();
            this._panel = new Controls.Controls.GarvanexPanel();
            this._table = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._request = new Controls.Controls.GarvanexMemoEdit();
            this._info = new Controls.Controls.GarvanexLabel();
            this.garvanexLabel2 = new Controls.Controls.GarvanexLabel();
            this._header = new Controls.UserControls.GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._request.Properties)).BeginInit();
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
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexCustom;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexToolItem;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.ButtonControl;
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
            this._table.Controls.Add(this._request, 1, 2);
            this._table.Controls.Add(this._info, 1, 1);
            this._table.Controls.Add(this.garvanexLabel2, 1, 4);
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
            // garvanexLabel2
            // 
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this._table.SetColumnSpan(this.garvanexLabel2, 2);
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = ControlStyleKind.GarvanexInfo;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Style.SmallerLabelControl;
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.CaptionMode;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RequestFreeFulllHdActivating
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RequestFreeFulllHdActivating";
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
            ((System.ComponentModel.ISupportInitialize)(this._request.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

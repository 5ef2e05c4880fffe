namespace Garvanex.Wizards.ServerSetupWizard
{
    using Garvanex.Controls.Layouts;

    partial class ServerSetupEditView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _ok;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexTextEdit _name;
        private Garvanex.Controls.Controls.GarvanexLabel _nameDescription;
        private Garvanex.Controls.Controls.GarvanexLabel _nameLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _internetIp;
        private Garvanex.Controls.Controls.GarvanexTextEdit _port;
        private Garvanex.Controls.Controls.GarvanexLabel _portLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _portDescription;
        private Garvanex.Controls.Controls.GarvanexLabel _internetIpDescription;
        private Garvanex.Controls.Controls.GarvanexLabel _networkAdapterDescription;
        private Garvanex.Controls.Controls.GarvanexLabel _networkAdapterLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _internetIpLabel;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _networkAdapter;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _connection;
        private Garvanex.Controls.Controls.GarvanexLabel _connectionlabel;
        private Garvanex.Controls.Controls.GarvanexLabel _connectionDescriptionLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _resetDescription;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _reset;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupEditView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._connection = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._connectionlabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._networkAdapterDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._networkAdapterLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._internetIp = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._port = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._name = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._nameDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._nameLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._portLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._portDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._internetIpLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._internetIpDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._networkAdapter = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._connectionDescriptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._resetDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._reset = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._networkAdapter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reset.Properties)).BeginInit();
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
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HorizontalBetweenControls;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OkButton;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HorizontalBetweenControls;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OkButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Textual;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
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
            this._table.Controls.Add(this._connection, 2, 5);
            this._table.Controls.Add(this._connectionlabel, 1, 5);
            this._table.Controls.Add(this._networkAdapterDescription, 2, 10);
            this._table.Controls.Add(this._networkAdapterLabel, 0, 9);
            this._table.Controls.Add(this._internetIp, 2, 11);
            this._table.Controls.Add(this._port, 2, 7);
            this._table.Controls.Add(this._caption, 2, 1);
            this._table.Controls.Add(this._name, 2, 2);
            this._table.Controls.Add(this._nameDescription, 2, 4);
            this._table.Controls.Add(this._nameLabel, 1, 2);
            this._table.Controls.Add(this._portLabel, 1, 7);
            this._table.Controls.Add(this._portDescription, 2, 8);
            this._table.Controls.Add(this._internetIpLabel, 0, 11);
            this._table.Controls.Add(this._internetIpDescription, 2, 12);
            this._table.Controls.Add(this._networkAdapter, 2, 9);
            this._table.Controls.Add(this._connectionDescriptionLabel, 2, 6);
            this._table.Controls.Add(this._resetDescription, 2, 14);
            this._table.Controls.Add(this._reset, 2, 13);
            this._table.Name = "_table";
            // 
            // _connection
            // 
            this._connection.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._connection.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._connection, "_connection");
            this._connection.Name = "_connection";
            this._connection.Properties.AutoHeight = ((bool)(resources.GetObject("_connection.Properties.AutoHeight")));
            this._connection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_connection.Properties.Buttons"))))});
            this._connection.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this._connection.Properties.ShowFooter = false;
            this._connection.Properties.ShowHeader = false;
            this._connection.Properties.ShowLines = false;
            // 
            // _connectionlabel
            // 
            this._connectionlabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._connectionlabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._connectionlabel, "_connectionlabel");
            this._connectionlabel.Name = "_connectionlabel";
            // 
            // _networkAdapterDescription
            // 
            resources.ApplyResources(this._networkAdapterDescription, "_networkAdapterDescription");
            this._table.SetColumnSpan(this._networkAdapterDescription, 2);
            this._networkAdapterDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._networkAdapterDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._networkAdapterDescription.Name = "_networkAdapterDescription";
            // 
            // _networkAdapterLabel
            // 
            this._table.SetColumnSpan(this._networkAdapterLabel, 2);
            this._networkAdapterLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._networkAdapterLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._networkAdapterLabel, "_networkAdapterLabel");
            this._networkAdapterLabel.Name = "_networkAdapterLabel";
            // 
            // _internetIp
            // 
            this._internetIp.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._internetIp.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._internetIp, "_internetIp");
            this._internetIp.Name = "_internetIp";
            this._internetIp.Properties.AutoHeight = ((bool)(resources.GetObject("_internetIp.Properties.AutoHeight")));
            // 
            // _port
            // 
            this._port.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._port.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._port, "_port");
            this._port.Name = "_port";
            this._port.Properties.AutoHeight = ((bool)(resources.GetObject("_port.Properties.AutoHeight")));
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ViewHeader;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _name
            // 
            this._name.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._name.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._name, "_name");
            this._name.Name = "_name";
            this._name.Properties.AutoHeight = ((bool)(resources.GetObject("_name.Properties.AutoHeight")));
            // 
            // _nameDescription
            // 
            resources.ApplyResources(this._nameDescription, "_nameDescription");
            this._table.SetColumnSpan(this._nameDescription, 2);
            this._nameDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._nameDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._nameDescription.Name = "_nameDescription";
            // 
            // _nameLabel
            // 
            this._nameLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._nameLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._nameLabel, "_nameLabel");
            this._nameLabel.Name = "_nameLabel";
            // 
            // _portLabel
            // 
            this._portLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._portLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._portLabel, "_portLabel");
            this._portLabel.Name = "_portLabel";
            // 
            // _portDescription
            // 
            resources.ApplyResources(this._portDescription, "_portDescription");
            this._table.SetColumnSpan(this._portDescription, 2);
            this._portDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._portDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._portDescription.Name = "_portDescription";
            // 
            // _internetIpLabel
            // 
            this._table.SetColumnSpan(this._internetIpLabel, 2);
            this._internetIpLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._internetIpLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._internetIpLabel, "_internetIpLabel");
            this._internetIpLabel.Name = "_internetIpLabel";
            // 
            // _internetIpDescription
            // 
            resources.ApplyResources(this._internetIpDescription, "_internetIpDescription");
            this._table.SetColumnSpan(this._internetIpDescription, 2);
            this._internetIpDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._internetIpDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._internetIpDescription.Name = "_internetIpDescription";
            // 
            // _networkAdapter
            // 
            this._networkAdapter.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabel;
            this._networkAdapter.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._networkAdapter, "_networkAdapter");
            this._networkAdapter.Name = "_networkAdapter";
            this._networkAdapter.Properties.AutoHeight = ((bool)(resources.GetObject("_networkAdapter.Properties.AutoHeight")));
            this._networkAdapter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_networkAdapter.Properties.Buttons"))))});
            this._networkAdapter.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this._networkAdapter.Properties.ShowFooter = false;
            this._networkAdapter.Properties.ShowHeader = false;
            this._networkAdapter.Properties.ShowLines = false;
            // 
            // _connectionDescriptionLabel
            // 
            resources.ApplyResources(this._connectionDescriptionLabel, "_connectionDescriptionLabel");
            this._table.SetColumnSpan(this._connectionDescriptionLabel, 2);
            this._connectionDescriptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._connectionDescriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._connectionDescriptionLabel.Name = "_connectionDescriptionLabel";
            // 
            // _resetDescription
            // 
            resources.ApplyResources(this._resetDescription, "_resetDescription");
            this._table.SetColumnSpan(this._resetDescription, 2);
            this._resetDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._resetDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockTextNotes;
            this._resetDescription.Name = "_resetDescription";
            // 
            // _reset
            // 
            this._reset.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormLabelHint;
            this._reset.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label_BlockHeader;
            resources.ApplyResources(this._reset, "_reset");
            this._reset.Name = "_reset";
            this._reset.Properties.AutoWidth = true;
            this._reset.Properties.Caption = resources.GetString("_reset.Properties.Caption");
            this._reset.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("_reset.Properties.GlyphAlignment")));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ServerSetupEditView";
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
            ((System.ComponentModel.ISupportInitialize)(this._connection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._networkAdapter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reset.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

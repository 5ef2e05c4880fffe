namespace Garvanex.Shell.Views
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Garvanex.Shell;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Controls.Controls;
    using Garvanex.Data;
    using Garvanex.Controls;
    using Garvanex.Controls.Helpers;


    public partial class DialogViewBase : GarvanexXtraView, IDialogView
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.UserControls.GarvanexLine _line;
        private Garvanex.Controls.Controls.GarvanexPanel _bottomPanel;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _okButton;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancelButton;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;

        public DialogViewBase()
        {
            InitializeComponent();
            this._bottomPanel.BackColor = UiGlobals.FooterBackColor;
        }


        IDialogViewModel IDialogView.DialogViewModel { get { return (IDialogViewModel)base.ViewModel; } }


        IButtonControl IDialogView.AcceptButton { get { return null; } }
        IButtonControl IDialogView.CancelButton { get { return null; } }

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
            this.Panel = new System.Windows.Forms.Panel();
            this._bottomPanel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._okButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._line = new Garvanex.Controls.UserControls.GarvanexLine();
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).BeginInit();
            this._bottomPanel.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Margin = new System.Windows.Forms.Padding(0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(809, 431);
            this.Panel.TabIndex = 0;
            // 
            // _bottomPanel
            // 
            this._bottomPanel.AutoSize = true;
            this._bottomPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottomPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._bottomPanel.Controls.Add(this._bottomTableLayout);
            this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomPanel.Location = new System.Drawing.Point(0, 432);
            this._bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(809, 60);
            this._bottomPanel.TabIndex = 12;
            // 
            // _bottomTableLayout
            // 
            this._bottomTableLayout.AutoSize = true;
            this._bottomTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.ColumnCount = 2;
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 0);
            this._bottomTableLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomTableLayout.Location = new System.Drawing.Point(0, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            this._bottomTableLayout.RowCount = 1;
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayout.Size = new System.Drawing.Size(809, 60);
            this._bottomTableLayout.TabIndex = 12;
            // 
            // RightCommandPanel
            // 
            this.RightCommandPanel.AutoSize = true;
            this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RightCommandPanel.Location = new System.Drawing.Point(559, 0);
            this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightCommandPanel.Name = "RightCommandPanel";
            this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.RightCommandPanel.Size = new System.Drawing.Size(250, 60);
            this.RightCommandPanel.TabIndex = 0;
            this.RightCommandPanel.WrapContents = false;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.AutoSize = true;
            ((Garvanex.Controls.Controls.GarvanexControlProperties)this._okButton.GarvanexControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBar;
            this._okButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.A2;
            this._okButton.Location = new System.Drawing.Point(20, 15);
            this._okButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._okButton.MinimumSize = new System.Drawing.Size(100, 30);
            this._okButton.Name = "_okButton";
            this._okButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._okButton.Size = new System.Drawing.Size(100, 30);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "OK";
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.AutoSize = true;
            ((Garvanex.Controls.Controls.GarvanexControlProperties)this._cancelButton.GarvanexControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBar;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.A2;
            this._cancelButton.Location = new System.Drawing.Point(130, 15);
            this._cancelButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancelButton.Size = new System.Drawing.Size(100, 30);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "Cancel";
            // 
            // _commandPanel
            // 
            this._commandPanel.AutoSize = true;
            this._commandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._commandPanel.Location = new System.Drawing.Point(0, 0);
            this._commandPanel.Margin = new System.Windows.Forms.Padding(0);
            this._commandPanel.Name = "_commandPanel";
            this._commandPanel.Size = new System.Drawing.Size(559, 60);
            this._commandPanel.TabIndex = 11;
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.AutoSize = true;
            this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftCommandPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            this.LeftCommandPanel.Size = new System.Drawing.Size(559, 60);
            this.LeftCommandPanel.TabIndex = 0;
            // 
            // _line
            // 
            this._line.AutoSize = true;
            this._line.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._line.LineWidth = 1;
            this._line.Location = new System.Drawing.Point(0, 431);
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this._line.Size = new System.Drawing.Size(809, 1);
            this._line.TabIndex = 1;
            // 
            // DialogViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel);
            this.Controls.Add(this._line);
            this.Controls.Add(this._bottomPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DialogViewBase";
            this.Size = new System.Drawing.Size(809, 492);
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).EndInit();
            this._bottomPanel.ResumeLayout(false);
            this._bottomPanel.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

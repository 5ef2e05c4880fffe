namespace Garvanex.Shell.Views.PasswordChange
{
    public partial class ChangePasswordView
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
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._okButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._newPassword2 = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._newPassword1 = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._oldPassword = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword2.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword1.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oldPassword.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Popup;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(400, 56);
            this._header.TabIndex = 0;
            this._header.Text = "Change password";
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 276);
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.RightCommandPanel);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(400, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(400, 61);
            this._footer.TabIndex = 1;
            // 
            // RightCommandPanel
            // 
            this.RightCommandPanel.AutoSize = true;
            this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomDockCommandPanel;
            this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RightCommandPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.RightCommandPanel.Location = new System.Drawing.Point(0, 0);
            this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightCommandPanel.Name = "RightCommandPanel";
            this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.RightCommandPanel.Size = new System.Drawing.Size(400, 60);
            this.RightCommandPanel.TabIndex = 0;
            this.RightCommandPanel.WrapContents = false;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.AutoSize = true;
            this._cancelButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CancelButton;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController_CommandButtons_FormWindow;
            this._cancelButton.Location = new System.Drawing.Point(265, 15);
            this._cancelButton.Margin = new System.Windows.Forms.Padding(5);
            this._cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancelButton.Size = new System.Drawing.Size(100, 30);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "Cancel";
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.AutoSize = true;
            this._okButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CancelButton;
            this._okButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController_CommandButtons_FormWindow;
            this._okButton.Location = new System.Drawing.Point(155, 15);
            this._okButton.Margin = new System.Windows.Forms.Padding(5);
            this._okButton.MinimumSize = new System.Drawing.Size(100, 30);
            this._okButton.Name = "_okButton";
            this._okButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._okButton.Size = new System.Drawing.Size(100, 30);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "OK";
            // 
            // _container
            // 
            this._container.AutoSize = true;
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
            this._container.Controls.Add(this._table);
            this._container.Dock = System.Windows.Forms.DockStyle.Fill;
            this._container.Location = new System.Drawing.Point(0, 56);
            this._container.Margin = new System.Windows.Forms.Padding(0);
            this._container.Name = "_container";
            this._container.Size = new System.Drawing.Size(400, 220);
            this._container.TabIndex = 2;
            this._container.TabStop = false;
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._newPassword2, 0, 2);
            this._table.Controls.Add(this._newPassword1, 0, 1);
            this._table.Controls.Add(this._oldPassword, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.MinimumSize = new System.Drawing.Size(400, 0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 3;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(400, 220);
            this._table.TabIndex = 0;
            // 
            // _newPassword2
            // 
            this._newPassword2.AutoSize = true;
            this._newPassword2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._newPassword2.Caption = "Repeat password";
            this._newPassword2.Description = "Multiline description ....";
            this._newPassword2.Dock = System.Windows.Forms.DockStyle.Top;
            this._newPassword2.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._newPassword2.IsDescriptionVisible = false;
            this._newPassword2.Location = new System.Drawing.Point(10, 150);
            this._newPassword2.Margin = new System.Windows.Forms.Padding(5);
            this._newPassword2.Name = "_newPassword2";
            this._newPassword2.Size = new System.Drawing.Size(380, 60);
            this._newPassword2.TabIndex = 2;
            // 
            // _newPassword2.TextEditProperties
            // 
            this._newPassword2.TextEditProperties.AutoHeight = false;
            this._newPassword2.TextEditProperties.NullValuePrompt = "Repeat password";
            this._newPassword2.TextEditProperties.NullValuePromptShowForEmptyValue = true;
            this._newPassword2.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _newPassword1
            // 
            this._newPassword1.AutoSize = true;
            this._newPassword1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._newPassword1.Caption = "New password";
            this._newPassword1.Description = "Enter new passwrod";
            this._newPassword1.Dock = System.Windows.Forms.DockStyle.Top;
            this._newPassword1.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._newPassword1.IsDescriptionVisible = false;
            this._newPassword1.Location = new System.Drawing.Point(10, 80);
            this._newPassword1.Margin = new System.Windows.Forms.Padding(5);
            this._newPassword1.Name = "_newPassword1";
            this._newPassword1.Size = new System.Drawing.Size(380, 60);
            this._newPassword1.TabIndex = 1;
            // 
            // _newPassword1.TextEditProperties
            // 
            this._newPassword1.TextEditProperties.AutoHeight = false;
            this._newPassword1.TextEditProperties.NullValuePrompt = "New password";
            this._newPassword1.TextEditProperties.NullValuePromptShowForEmptyValue = true;
            this._newPassword1.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _oldPassword
            // 
            this._oldPassword.AutoSize = true;
            this._oldPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._oldPassword.Caption = "Old password";
            this._oldPassword.Description = "Enter old password.";
            this._oldPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this._oldPassword.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._oldPassword.IsDescriptionVisible = false;
            this._oldPassword.Location = new System.Drawing.Point(10, 10);
            this._oldPassword.Margin = new System.Windows.Forms.Padding(5);
            this._oldPassword.Name = "_oldPassword";
            this._oldPassword.Size = new System.Drawing.Size(380, 60);
            this._oldPassword.TabIndex = 0;
            // 
            // _oldPassword.TextEditProperties
            // 
            this._oldPassword.TextEditProperties.AutoHeight = false;
            this._oldPassword.TextEditProperties.NullValuePrompt = "Old password";
            this._oldPassword.TextEditProperties.NullValuePromptShowForEmptyValue = true;
            this._oldPassword.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // ChangePasswordView
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._container);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ChangePasswordView";
            this.Size = new System.Drawing.Size(400, 337);
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword2.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword1.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oldPassword.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.UserControls.GarvanexViewHeaderControl _header;
        private Controls.UserControls.GarvanexViewFooterControl _footer;
        private Controls.Controls.GarvanexScrollableControl _container;
        protected Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Controls.Controls.GarvanexSimpleButton _cancelButton;
        protected Controls.Controls.GarvanexSimpleButton _okButton;

        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexTextBox _newPassword2;
        private Controls.UserControls.GarvanexTextBox _newPassword1;
        private Controls.UserControls.GarvanexTextBox _oldPassword;

    }
}

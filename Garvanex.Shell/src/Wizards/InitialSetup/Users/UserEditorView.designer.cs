namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    partial class UserEditorView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._scrollable = new Controls.Controls.GarvanexScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._password = new Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._enabled = new Controls.UserControls.GarvanexCheckBox();
            this._email = new Controls.UserControls.GarvanexTextBox();
            this._fullname = new Controls.UserControls.GarvanexTextBox();
            this._login = new Controls.UserControls.GarvanexTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._apply = new Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Controls.Controls.GarvanexSimpleButton();
            this.garvanexLine1 = new Controls.UserControls.GarvanexLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._caption = new Controls.Controls.GarvanexLabel();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.Controls.Add(this._innerTableLayout);
            this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.Location = new System.Drawing.Point(0, 51);
            this._scrollable.Margin = new System.Windows.Forms.Padding(0);
            this._scrollable.Name = "_scrollable";
            this._scrollable.Size = new System.Drawing.Size(574, 438);
            this._scrollable.TabIndex = 8;
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            this._innerTableLayout.AutoSize = true;
            this._innerTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._innerTableLayout.ColumnCount = 1;
            this._innerTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._innerTableLayout.Controls.Add(this._password, 0, 4);
            this._innerTableLayout.Controls.Add(this._enabled, 0, 1);
            this._innerTableLayout.Controls.Add(this._email, 0, 3);
            this._innerTableLayout.Controls.Add(this._fullname, 0, 2);
            this._innerTableLayout.Controls.Add(this._login, 0, 0);
            this._innerTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._innerTableLayout.Location = new System.Drawing.Point(0, 0);
            this._innerTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._innerTableLayout.Name = "_innerTableLayout";
            this._innerTableLayout.Padding = new System.Windows.Forms.Padding(10);
            this._innerTableLayout.RowCount = 5;
            this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._innerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._innerTableLayout.Size = new System.Drawing.Size(557, 447);
            this._innerTableLayout.TabIndex = 0;
            // 
            // _password
            // 
            this._password.AutoSize = true;
            this._password.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._password.Caption = "Set password";
            this._password.Description = "Description";
            this._password.Description2 = "Reenter password";
            this._password.Dock = System.Windows.Forms.DockStyle.Fill;
            this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = true;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Location = new System.Drawing.Point(10, 308);
            this._password.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._password.Name = "_password";
            this._password.Size = new System.Drawing.Size(537, 129);
            this._password.TabIndex = 6;
            // 
            // _enabled
            // 
            this._enabled.AutoSize = true;
            this._enabled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._enabled.Caption = "Active";
            this._enabled.Checked = false;
            this._enabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.Description = "Remove to disable account for any connection type";
            this._enabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Location = new System.Drawing.Point(10, 97);
            this._enabled.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._enabled.Name = "_enabled";
            this._enabled.Size = new System.Drawing.Size(537, 47);
            this._enabled.TabIndex = 5;
            // 
            // _email
            // 
            this._email.AutoSize = true;
            this._email.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._email.Caption = "E-mail";
            this._email.Description = "E-mail address for notifications";
            this._email.Dock = System.Windows.Forms.DockStyle.Top;
            this._email.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._email.Location = new System.Drawing.Point(10, 221);
            this._email.Margin = new System.Windows.Forms.Padding(0);
            this._email.Name = "_email";
            this._email.Size = new System.Drawing.Size(537, 77);
            this._email.TabIndex = 2;
            // 
            // _fullname
            // 
            this._fullname.AutoSize = true;
            this._fullname.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fullname.Caption = "User full name";
            this._fullname.Description = "Insert user’s first name and last name";
            this._fullname.Dock = System.Windows.Forms.DockStyle.Top;
            this._fullname.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._fullname.Location = new System.Drawing.Point(10, 144);
            this._fullname.Margin = new System.Windows.Forms.Padding(0);
            this._fullname.Name = "_fullname";
            this._fullname.Size = new System.Drawing.Size(537, 77);
            this._fullname.TabIndex = 1;
            // 
            // _login
            // 
            this._login.AutoSize = true;
            this._login.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._login.Caption = "User login name";
            this._login.Description = "Account name for logging into the system";
            this._login.Dock = System.Windows.Forms.DockStyle.Top;
            this._login.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._login.Location = new System.Drawing.Point(10, 10);
            this._login.Margin = new System.Windows.Forms.Padding(0);
            this._login.Name = "_login";
            this._login.Size = new System.Drawing.Size(537, 77);
            this._login.TabIndex = 0;
            // 
            // _botomLine
            // 
            this._botomLine.AutoSize = true;
            this._botomLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._botomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._botomLine.LineWidth = 1;
            this._botomLine.Location = new System.Drawing.Point(0, 489);
            this._botomLine.Margin = new System.Windows.Forms.Padding(0);
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this._botomLine.Size = new System.Drawing.Size(574, 1);
            this._botomLine.TabIndex = 9;
            // 
            // _commandFlowLayout
            // 
            this._commandFlowLayout.AutoSize = true;
            this._commandFlowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SectionRegion;
            this._commandFlowLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._commandFlowLayout.Location = new System.Drawing.Point(0, 490);
            this._commandFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this._commandFlowLayout.Name = "_commandFlowLayout";
            this._commandFlowLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._commandFlowLayout.Size = new System.Drawing.Size(574, 50);
            this._commandFlowLayout.TabIndex = 10;
            // 
            // _apply
            // 
            this._apply.AutoSize = true;
            this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RelatedPrevious;
            this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImportantButton;
            this._apply.Location = new System.Drawing.Point(15, 10);
            this._apply.Margin = new System.Windows.Forms.Padding(5);
            this._apply.MinimumSize = new System.Drawing.Size(0, 30);
            this._apply.Name = "_apply";
            this._apply.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._apply.Size = new System.Drawing.Size(66, 30);
            this._apply.TabIndex = 1;
            this._apply.Text = "Apply";
            // 
            // _cancel
            // 
            this._cancel.AutoSize = true;
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RelatedPrevious;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImportantButton;
            this._cancel.Location = new System.Drawing.Point(91, 10);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(0, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancel.Size = new System.Drawing.Size(64, 30);
            this._cancel.TabIndex = 0;
            this._cancel.Text = "Reset";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.AutoSize = true;
            this.garvanexLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 50);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(574, 1);
            this.garvanexLine1.TabIndex = 7;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SectionRegion;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(574, 50);
            this._leftActionLayout.TabIndex = 6;
            this._leftActionLayout.WrapContents = false;
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MemberText;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ImportantText;
            this._caption.Dock = System.Windows.Forms.DockStyle.Top;
            this._caption.Location = new System.Drawing.Point(15, 10);
            this._caption.Margin = new System.Windows.Forms.Padding(5);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(105, 30);
            this._caption.TabIndex = 1;
            this._caption.Text = "Edit user details";
            // 
            // UserEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "UserEditorView";
            this.Size = new System.Drawing.Size(574, 540);
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
        private Controls.UserControls.GarvanexTextBox _login;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
        private Controls.UserControls.GarvanexTextBox _fullname;
        private Controls.UserControls.GarvanexTextBox _email;
        private Controls.UserControls.GarvanexCheckBox _enabled;
        private Controls.UserControls.GarvanexCheckedPasswordBox2 _password;
    }
}

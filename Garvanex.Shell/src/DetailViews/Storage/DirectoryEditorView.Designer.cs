namespace Garvanex.Shell.Views.DetailViews.Storage
{
	partial class DirectoryEditorView
	{
		private System.ComponentModel.IContainer components;
		private Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
		private Controls.Controls.GarvanexLabel _caption;

		private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Storage.DirectoryEditorView));
			this._scrollable = new global::Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._innerTableLayout = new global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._serverStorage = new global::Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._path = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
			this._username = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
			this._password = new global::Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
			this._quota = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
			this._botomLine = new global::Garvanex.Controls.UserControls.GarvanexLine();
			this._commandFlowLayout = new global::Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._apply = new global::Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new global::Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.garvanexLine1 = new global::Garvanex.Controls.UserControls.GarvanexLine();
			this._leftActionLayout = new global::Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._caption = new global::Garvanex.Controls.Controls.GarvanexLabel();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _scrollable
			// 
			this._scrollable.Controls.Add(this._innerTableLayout);
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			this._scrollable.TabStop = false;
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._serverStorage, 0, 4);
			this._innerTableLayout.Controls.Add(this._path, 0, 0);
			this._innerTableLayout.Controls.Add(this._username, 0, 1);
			this._innerTableLayout.Controls.Add(this._password, 0, 2);
			this._innerTableLayout.Controls.Add(this._quota, 0, 3);
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _path
			// 
			resources.ApplyResources(this._path, "_path");
			this._path.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._path.IsDescriptionVisible = false;
			this._path.Name = "_path";
			// 
			// _username
			// 
			resources.ApplyResources(this._username, "_username");
			this._username.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._username.IsDescriptionVisible = false;
			this._username.Name = "_username";
			// 
			// _password
			// 
			resources.ApplyResources(this._password, "_password");
			this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._password.IsDescriptionVisible = false;
			this._password.IsPanelAutoDisabled = false;
			this._password.IsReenterPasswordEnabled = false;
			this._password.Name = "_password";
			// 
			// _quota
			// 
			resources.ApplyResources(this._quota, "_quota");
			this._quota.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._quota.Name = "_quota";
			// 
			// _botomLine
			// 
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
			this._commandFlowLayout.Controls.Add(this._apply);
			this._commandFlowLayout.Controls.Add(this._cancel);
			this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButtonPanel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultSimpleButton;
			this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultSimpleButton;
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._cancel.Name = "_cancel";
			this._cancel.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
			this.garvanexLine1.LineWidth = 1;
			this.garvanexLine1.Name = "garvanexLine1";
			this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButtonPanel;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Core_Label;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BarButton;
			this._caption.Name = "_caption";
			// 
			// _serverStorage
			// 
			resources.ApplyResources(this._serverStorage, "_serverStorage");
			this._serverStorage.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._serverStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._serverStorage.IsButtonVisible = true;
			this._serverStorage.Name = "_serverStorage";
			// 
			// DirectoryEditorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._commandFlowLayout);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "DirectoryEditorView";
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

		private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
		private Garvanex.Controls.UserControls.GarvanexTextBox _path;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
		private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
		private Garvanex.Controls.UserControls.GarvanexTextBox _quota;
		private Garvanex.Controls.UserControls.GarvanexTextBox _username;
		private Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2 _password;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _serverStorage;
	}
}

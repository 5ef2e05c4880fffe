/*
 * Edits one action through a DevExpress form with eight field controls, each in its own row of a
 * table and bound to a SendHttpRequestActionDetailViewModel. The constructor builds the controls
 * and gives the command memo a field menu and a popup. BindViewModel needs ViewModel to be set. It
 * fills the action-type list from the parent ActionViewModel and wires each control to its
 * view-model property. It then registers an error manager over the view model. UnbindViewModel
 * clears ControlBindings, which holds every binding made here.
 */
using System;
using System.Collections.Generic;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class SendHttpRequestActionDetailView : GarvanexXtraView
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Controls nest as Scrollable, then Panel, then Table, and Table holds every editor.
		/// </summary>
		private GarvanexScrollableControl Scrollable;
		private GarvanexPanel Panel;
		private GarvanexTableLayoutPanel Table;
        protected GarvanexImageComboBox _actionType;
		private GarvanexMemoBox _command;
		private GarvanexTextBox _user;
		private GarvanexCheckedPasswordBox2 _password;
		private GarvanexTextBox _port;
		private GarvanexTextBox _host;
		private GarvanexIconEditBox _target;
		private GarvanexTextBox _title;

		public SendHttpRequestActionDetailView()
		{
			InitializeComponent();
			// This runs after InitializeComponent because _actionType is only created there.
			Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);

			FieldMenu.Create(_command.MemoEdit);
			// Panel hosts the popup, and only the command memo is registered with it.
			FieldPopupManager.Create(Panel).Register(_command.MemoEdit);
		}

		/// <summary>
		/// The cast throws InvalidCastException if ViewModel is any other type.
		/// </summary>
		private SendHttpRequestActionDetailViewModel MyViewModel
		{
			get { return (SendHttpRequestActionDetailViewModel)ViewModel; }
		}

		protected override void BindViewModel()
		{
            // A new action offers KnownNewActionTypes and an existing one offers KnownActionTypes;
            // both casts fail unless ParentViewModel is an ActionViewModel.
            IEnumerable<ActionTypes> types = MyViewModel.IsNew ? ((ActionViewModel)MyViewModel.ParentViewModel).KnownNewActionTypes : ((ActionViewModel)MyViewModel.ParentViewModel).KnownActionTypes;
            foreach (ActionTypes type in types)
            {
                // Each item's value is the enum itself, so the EditValue binding below maps
                // straight onto ActionType; an image index of -1 means the item has no image.
                _actionType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(Utils.GetDisplayName(type), type, -1));
            }

			ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.EditValue, MyViewModel, x => x.ActionType);
			// The type can only be changed while the action is new.
			ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.Enabled, MyViewModel, x => x.IsNew);
			((RepositoryItemTextEdit)_actionType.ImageComboBoxEdit.Properties).NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, MyViewModel, x => x.Title);

			// These bindings are one-way, so the target can only change through
			// ChangeTargetCommand on the button.
			ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, MyViewModel, x => x.TargetTitle);
			ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, MyViewModel, x => x.TargetImage);
			ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeTargetCommand);

			ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, MyViewModel, x => x.Host);
			ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, MyViewModel, x => x.Port);
			ControlBindings.AddBinding(_user.TextEdit, x => x.EditValue, MyViewModel, x => x.User);

			ControlBindings.AddBinding(_command.MemoEdit, x => x.EditValue, MyViewModel, x => x.Command);

			ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, MyViewModel, x => x.IsSetPassword);
			// This runs whenever IsSetPassword changes. When it is checked, the label shows the
			// set-password text. When it is unchecked, a new action shows the new-password text
			// and an existing one shows the not-changed text.
			ControlBindings.AddActionBinding(_password, MyViewModel, x => x.IsSetPassword, (box, model) =>
			                                                                                {
			                                                                                	box.DescriptionLabel.Text
			                                                                                		=
			                                                                                		model.IsSetPassword
			                                                                                			?
			                                                                                				Resources
			                                                                                				.
			                                                                                				MailServerDetailView_DescriptionLabel_IsSetPassword
			                                                                                			:
			                                                                                				model.IsNew
			                                                                                					? Resources
			                                                                                					  .
			                                                                                					  MailServerDetailView_DescriptionLabel_IsNewPassword
			                                                                                					: Resources
			                                                                                					  .
			                                                                                					  MailServerDetailView_DescriptionLabel_PasswordNotChanged;
			                                                                                });
			// The caption is chosen once, when binding, and does not follow later changes to
			// IsNew.
			_password.Caption = MyViewModel.IsNew
				                     ? Resources.MailServerDetailView_Passwordbox_Caption_Set
				                     : Resources.MailServerDetailView_Passwordbox_Caption_New;
			ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, MyViewModel, x => x.Password);
			ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, MyViewModel, x => x.Password2);


			// This maps the Command property name to the memo's caption so that FieldNames can
			// give Command a display name.
			MyViewModel.FieldNames = new Dictionary<string, string>
			                                  {
			                                  		{
			                                  			ReflectionHelpers.GetPropertyName<SendHttpRequestActionDetailViewModel, string>(
			                                  				x => x.Command), _command.Caption
			                                  		}
			                                  };
			// The error manager reads its errors from the view model.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = MyViewModel });
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this null check is what keeps
			// Dispose from throwing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every editor goes in column 0 of Table: action type in row 0, title 1, target 2, host 3,
		/// port 4, user 5, password 6 and command 7. Most edit widths are capped at 380. Layout is
		/// suspended while resources are applied and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendHttpRequestActionDetailView));
			this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._command = new Garvanex.Controls.UserControls.GarvanexMemoBox();
			this._user = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
			this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
			this.Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._command.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._user.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Scrollable
			// 
			this.Scrollable.Controls.Add(this.Panel);
			resources.ApplyResources(this.Scrollable, "Scrollable");
			this.Scrollable.Name = "Scrollable";
			this.Scrollable.TabStop = false;
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
			this.Panel.Controls.Add(this.Table);
			this.Panel.Name = "Panel";
			// 
			// Table
			// 
			resources.ApplyResources(this.Table, "Table");
			this.Table.Controls.Add(this._command, 0, 7);
			this.Table.Controls.Add(this._user, 0, 5);
			this.Table.Controls.Add(this._password, 0, 6);
			this.Table.Controls.Add(this._port, 0, 4);
			this.Table.Controls.Add(this._host, 0, 3);
			this.Table.Controls.Add(this._target, 0, 2);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._actionType, 0, 0);
			this.Table.Name = "Table";
			// 
			// _command
			// 
			resources.ApplyResources(this._command, "_command");
			this._command.MemoEditProperties.PreferredHeightLinesCount = 6;
			this._command.Name = "_command";
			// 
			// _user
			// 
			resources.ApplyResources(this._user, "_user");
			this._user.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._user.Name = "_user";
			// 
			// _password
			// 
			resources.ApplyResources(this._password, "_password");
			this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._password.IsDescriptionVisible = true;
			this._password.IsPanelAutoDisabled = false;
			this._password.IsReenterPasswordEnabled = false;
			this._password.Name = "_password";
			// 
			// _port
			// 
			resources.ApplyResources(this._port, "_port");
			this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._port.Name = "_port";
			// 
			// _host
			// 
			resources.ApplyResources(this._host, "_host");
			this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._host.Name = "_host";
			// 
			// _target
			// 
			resources.ApplyResources(this._target, "_target");
			this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._target.IsButtonVisible = true;
			this._target.Name = "_target";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _actionType
			// 
			resources.ApplyResources(this._actionType, "_actionType");
			this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._actionType.Name = "_actionType";
			// 
			// SendHttpRequestActionDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "SendHttpRequestActionDetailView";
			this.Scrollable.ResumeLayout(false);
			this.Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._command.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._user.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

/*
 * Builds and binds the editor panel for a send-mail action. InitializeComponent stacks seven
 * editor boxes in a table inside a scrollable panel, and the constructor adds field menus and a
 * popup manager to the subject and body editors. BindViewModel fills the action-type combo from
 * the parent ActionViewModel, then binds each editor to SendMailActionDetailViewModel and
 * registers an error manager. UnbindViewModel clears those bindings and the combo items, so
 * binding again does not append a second copy of the list.
 */
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Data.Localization;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using CentralServer;
using System.ComponentModel;
using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// Detail View for Action of type SendMail.
	/// </summary>
	public class SendMailActionDetailView : Controls.Controls.GarvanexXtraView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Controls.GarvanexScrollableControl Scrollable;
		private Garvanex.Controls.Controls.GarvanexPanel Panel;
		private Controls.Layouts.GarvanexTableLayoutPanel Table;
		private Controls.UserControls.GarvanexTextBox _title;
		/// <summary>
		/// The _action type.
		/// </summary>
		protected Garvanex.Controls.UserControls.GarvanexImageComboBox _actionType;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
		private Garvanex.Controls.UserControls.GarvanexMemoBox _body;
		private Garvanex.Controls.UserControls.GarvanexTextBox _subject;
		private Garvanex.Controls.UserControls.GarvanexTextBox _to;
		private Garvanex.Controls.UserControls.GarvanexLookupEditBox _snapshot;

		/// <summary>
		/// Initializes a new instance of the <see cref="SendMailActionDetailView"/> class.
		/// </summary>
		public SendMailActionDetailView()
		{
			// This must run first, because the lines after it use controls that it creates.
			InitializeComponent();
			// Only the subject and body editors get field menus and popup registration; the title
			// and To editors get neither.
			FieldMenu.Create(_subject.TextEdit);
			FieldMenu.Create(_body.MemoEdit);
			FieldPopupManager popupManager = FieldPopupManager.Create(Panel);
			popupManager.Register(_subject.TextEdit);
			popupManager.Register(_body.MemoEdit);
			Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);
		}

		/// <summary>
		/// Gets my view model as a SendMailActionDetailViewModel.
		/// </summary>
		/// <value>My view model as SendMailActionDetailViewModel</value>
		private SendMailActionDetailViewModel MyViewModel
		{
			// Throws InvalidCastException if the assigned view model is of another type.
			get { return (SendMailActionDetailViewModel)ViewModel; }
		}


		/// <summary>
		/// Unbinds the view model.
		/// </summary>
		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
			// BindViewModel adds the combo items again on every call, so they are cleared here.
			_actionType.ImageComboBoxEdit.Properties.Items.Clear();
		}

		/// <summary>
		/// Binds the view model.
		/// </summary>
		protected override void BindViewModel()
		{
			// New actions get KnownNewActionTypes and existing ones get KnownActionTypes. The
			// parent view model must be an ActionViewModel, or this cast throws.
			var actionTypes = MyViewModel.IsNew ?
				((ActionViewModel)MyViewModel.ParentViewModel).KnownNewActionTypes :
				((ActionViewModel)MyViewModel.ParentViewModel).KnownActionTypes;
			foreach (var actionType in actionTypes)
			{
				// Each item shows the type's display name and stores the type value itself. The
				// EditValue binding below reads and writes that value.
				_actionType.ImageComboBoxEdit.Properties.Items.Add(
					new ImageComboBoxItem(
						actionType.GetDisplayName(),
						actionType));
			}

			ControlBindings.AddBinding(
				_actionType.ImageComboBoxEdit,
				x => x.EditValue,
				MyViewModel,
				x => x.ActionType,
				DataSourceUpdateMode.OnPropertyChanged);
			// The type combo is enabled only while the action is new, so the type of a saved
			// action cannot be changed here.
			ControlBindings.AddBinding(
				_actionType.ImageComboBoxEdit,
				x => x.Enabled,
				MyViewModel,
				x => x.IsNew,
				DataSourceUpdateMode.OnPropertyChanged);

			// This prompt is shown while the combo has no selected value.
			_actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, MyViewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
			// The target editor is read-only and only displays the view model's title and image.
			// It is changed through ChangeTargetCommand on the button.
			ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, MyViewModel, x => x.TargetTitle)
				.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, MyViewModel, x => x.TargetImage);
			ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeTargetCommand);

			// This gives the snapshot lookup its list of attachment modes. The EditValue binding
			// below selects one of them.
			LookupHelpers.BindLookupEditSource(_snapshot.LookUpEdit.Properties, MyViewModel.MailAttachmentModes);
			ControlBindings.AddBinding(_to.TextEdit, x => x.EditValue, MyViewModel, x => x.To, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_subject.TextEdit, x => x.EditValue, MyViewModel, x => x.Subject, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_body.MemoEdit, x => x.EditValue, MyViewModel, x => x.Body, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_snapshot.LookUpEdit, x => x.EditValue, MyViewModel, x => x.MailAttachmentMode, DataSourceUpdateMode.OnPropertyChanged);
			// The snapshot box is visible only when the view model's ActionTypes value equals
			// SendMail.
			ControlBindings.AddOneWayBinding(_snapshot, x => x.Visible, MyViewModel, x => x.ActionTypes, x => { return x == ActionTypes.SendMail; });

			ControlBindings.Register(new DxPropertyErrorManager(this){ DataSource = MyViewModel, });
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it can still be null here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMailActionDetailView));
			this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._snapshot = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
			this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._body = new Garvanex.Controls.UserControls.GarvanexMemoBox();
			this._subject = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._to = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
			this.Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).BeginInit();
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
			this.Table.Controls.Add(this._snapshot, 0, 6);
			this.Table.Controls.Add(this._target, 0, 2);
			this.Table.Controls.Add(this._body, 0, 5);
			this.Table.Controls.Add(this._subject, 0, 4);
			this.Table.Controls.Add(this._to, 0, 3);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._actionType, 0, 0);
			this.Table.Name = "Table";
			// 
			// _snapshot
			// 
			resources.ApplyResources(this._snapshot, "_snapshot");
			this._snapshot.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._snapshot.Name = "_snapshot";
			// 
			// _target
			// 
			resources.ApplyResources(this._target, "_target");
			this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._target.IconTextEditProperties.Image = null;
			this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._target.IconTextEditProperties.ReadOnly = true;
			this._target.IsButtonVisible = true;
			this._target.Name = "_target";
			// 
			// _body
			// 
			resources.ApplyResources(this._body, "_body");
			this._body.MemoEditProperties.PreferredHeightLinesCount = 6;
			this._body.Name = "_body";
			// 
			// _subject
			// 
			resources.ApplyResources(this._subject, "_subject");
			this._subject.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._subject.Name = "_subject";
			// 
			// _to
			// 
			resources.ApplyResources(this._to, "_to");
			this._to.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._to.Name = "_to";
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "SendMailActionDetailView";
			this.Scrollable.ResumeLayout(false);
			this.Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

/*
 * Shows and edits a create-bookmark action in a WinForms view built from DevExpress-based editors.
 * The constructor builds the controls and attaches field menus and a popup manager to the bookmark
 * title and description editors. BindViewModel fills the action-type combo from the parent view
 * model, then binds each editor to a property or command of the view model and finally registers
 * an error manager on it. UnbindViewModel clears those bindings and the combo items, so each
 * BindViewModel call starts from an empty combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    using DevExpress.XtraEditors.Controls;
    using Controls.Controls;
    using Garvanex.Data.Localization;
    using Infrastructure.Bindings;
    using Infrastructure.Tools;
    using Infrastructure.Utililities;
    using ViewModels.DetailViewModels.Actions;
    using Controls;
    using CentralServer;

    public class CreateBookmarkActionDetailView : GarvanexXtraView
    {
        public CreateBookmarkActionDetailView()
        {

            // Must run first: it creates _bookmarkTitle, _description, _actionType and Panel,
            // which the lines below reference and would otherwise be null.
            InitializeComponent();

			// Only the bookmark title and description get field menus and popup registration;
			// _title and the other editors do not.
			FieldMenu.Create(_bookmarkTitle.TextEdit);
			FieldMenu.Create(_description.MemoEdit);

            var popupManager = FieldPopupManager.Create(Panel);
            popupManager.Register(_bookmarkTitle.TextEdit);
            popupManager.Register(_description.MemoEdit);
            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);

        }

        CreateBookmarkActionDetailViewModel MyViewModel
        {
            // A direct cast, so a view model of any other type throws InvalidCastException here
            // rather than yielding null.
            get { return (CreateBookmarkActionDetailViewModel)ViewModel; }
        }

        protected override void UnbindViewModel()
        {

            ControlBindings.Clear();
            // BindViewModel appends combo items on every call, so without this clear a second bind
            // would list each action type twice.
            _actionType.ImageComboBoxEdit.Properties.Items.Clear();
        }

        protected override void BindViewModel()
        {
            // A new action offers KnownNewActionTypes, while an existing one offers
            // KnownActionTypes. The parent must be an ActionViewModel, or the cast throws.
            var knownActionTypes = MyViewModel.IsNew 
                ? ((ActionViewModel)MyViewModel.ParentViewModel).KnownNewActionTypes 
                : ((ActionViewModel)MyViewModel.ParentViewModel).KnownActionTypes;
            foreach (var actionType in knownActionTypes)
            {
                // Each item carries the action type itself as its value, which is what lets the
                // EditValue binding below map straight onto ActionType.
                _actionType.ImageComboBoxEdit.Properties.Items.Add(
                    new ImageComboBoxItem(actionType.GetDisplayName(), actionType));
            }

            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.EditValue,
                                        MyViewModel, x => x.ActionType);

            // The combo is enabled only while IsNew is true, so the type can be picked for a new
            // action but not changed on an existing one.
            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.Enabled,
                            MyViewModel, x => x.IsNew);

            _actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text,
                                        MyViewModel, x => x.Title);

            // One-way because the target box is read-only; the target changes only through
            // ChangeTargetCommand on the button.
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text,
                                        MyViewModel, x => x.TargetTitle);

            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                                        MyViewModel, x => x.TargetImage);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeTargetCommand);

            // The whole target row is shown or hidden by IsTargetAssignable.
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, MyViewModel, x => x.IsTargetAssignable);

            ControlBindings.AddBinding(_bookmarkTitle.TextEdit, x => x.EditValue,
                            MyViewModel, x => x.BookmarkTitle);

            ControlBindings.AddBinding(_description.MemoEdit, x => x.EditValue,
                            MyViewModel, x => x.Description);

            ControlBindings.AddBinding(_requestUserDescription.CheckEdit, x => x.EditValue,
                            MyViewModel, x => x.RequestUserDescription);

            ControlBindings.AddBinding(_requestTimeOut.TextEdit, x => x.EditValue,
                            MyViewModel, x => x.RequestTimeoutSeconds);

            // The timeout box and the send-to row both follow RequestUserDescription, so
            // unchecking the check box disables both.
            ControlBindings.AddBinding(_requestTimeOut, x => x.Enabled,
                            MyViewModel, x => x.RequestUserDescription);

            ControlBindings.AddBinding(_sendTo, x => x.Enabled,
                            MyViewModel, x => x.RequestUserDescription);

            // Reads through SendToProperty, so the text and image show whatever that object holds
            // at the time the binding reads it.
            ControlBindings.AddOneWayBinding(_sendTo.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                            MyViewModel, x => x.SendToProperty.Text);

            ControlBindings.AddOneWayBinding(_sendTo.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                            MyViewModel, x => x.SendToProperty.Image);

            ControlBindings.AddCommandBinding(_sendTo.GarvanexIconTextEditButton.SimpleButton, MyViewModel.SelectSendToCommand);
            
            // Pairs three property names with their on-screen captions. The names are taken from
            // lambdas, so renaming a property keeps the key in step.
            MyViewModel.FieldNames = new Dictionary<string, string>
            {
                { ReflectionHelpers.GetPropertyName<CreateBookmarkActionDetailViewModel, string>(x => x.Title), this._title.Caption },
                { ReflectionHelpers.GetPropertyName<CreateBookmarkActionDetailViewModel, string>(x => x.BookmarkTitle), this._bookmarkTitle.Caption },
                { ReflectionHelpers.GetPropertyName<CreateBookmarkActionDetailViewModel, int>(x => x.RequestTimeoutSeconds), this._requestTimeOut.Caption }
            };
            // Registered last, after every binding and FieldNames are in place, with the view
            // model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = MyViewModel });
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the rest.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBookmarkActionDetailView));
			this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._description = new Garvanex.Controls.UserControls.GarvanexMemoBox();
			this._requestTimeOut = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._bookmarkTitle = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
			this._requestUserDescription = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._sendTo = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this.Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._requestTimeOut.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bookmarkTitle.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._requestUserDescription.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).BeginInit();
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
			this.Table.Controls.Add(this._sendTo, 0, 7);
			this.Table.Controls.Add(this._target, 0, 2);
			this.Table.Controls.Add(this._description, 0, 4);
			this.Table.Controls.Add(this._requestTimeOut, 0, 6);
			this.Table.Controls.Add(this._bookmarkTitle, 0, 3);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._actionType, 0, 0);
			this.Table.Controls.Add(this._requestUserDescription, 0, 5);
			this.Table.Name = "Table";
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
			// _description
			// 
			resources.ApplyResources(this._description, "_description");
			this._description.MemoEditProperties.PreferredHeightLinesCount = 6;
			this._description.Name = "_description";
			// 
			// _requestTimeOut
			// 
			resources.ApplyResources(this._requestTimeOut, "_requestTimeOut");
			this._requestTimeOut.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._requestTimeOut.Name = "_requestTimeOut";
			// 
			// _bookmarkTitle
			// 
			resources.ApplyResources(this._bookmarkTitle, "_bookmarkTitle");
			this._bookmarkTitle.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._bookmarkTitle.Name = "_bookmarkTitle";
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
			// _requestUserDescription
			// 
			this._requestUserDescription.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_requestUserDescription.Appearance.BackColor")));
			this._requestUserDescription.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._requestUserDescription, "_requestUserDescription");
			this._requestUserDescription.Checked = false;
			this._requestUserDescription.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_requestUserDescription.CheckEditProperties.AutoHeight")));
			this._requestUserDescription.CheckEditProperties.AutoWidth = true;
			this._requestUserDescription.CheckEditProperties.Caption = resources.GetString("_requestUserDescription.CheckEditProperties.Caption");
			this._requestUserDescription.CheckEditProperties.FullFocusRect = true;
			this._requestUserDescription.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._requestUserDescription.IsDescriptionVisible = true;
			this._requestUserDescription.Name = "_requestUserDescription";
			// 
			// _sendTo
			// 
			resources.ApplyResources(this._sendTo, "_sendTo");
			this._sendTo.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._sendTo.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._sendTo.IconTextEditProperties.Image = null;
			this._sendTo.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._sendTo.IconTextEditProperties.ReadOnly = true;
			this._sendTo.IsButtonVisible = true;
			this._sendTo.Name = "_sendTo";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "CreateBookmarkActionDetailView";
			this.Scrollable.ResumeLayout(false);
			this.Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._requestTimeOut.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bookmarkTitle.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._requestUserDescription.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Scrollable hosts Panel, and Panel hosts Table. Table stacks the eight editors in column
		/// 0, rows 0 to 7, from action type down to send-to.
		/// </summary>
		Controls.Controls.GarvanexScrollableControl Scrollable;
		Controls.Controls.GarvanexPanel Panel;
		Controls.Layouts.GarvanexTableLayoutPanel Table;
		private Controls.UserControls.GarvanexTextBox _title;
		protected Controls.UserControls.GarvanexImageComboBox _actionType;
		private Controls.UserControls.GarvanexIconEditBox _target;
		private Controls.UserControls.GarvanexMemoBox _description;
		private Controls.UserControls.GarvanexTextBox _requestTimeOut;
		private Controls.UserControls.GarvanexTextBox _bookmarkTitle;
		private Controls.UserControls.GarvanexCheckBox _requestUserDescription;
		private Controls.UserControls.GarvanexIconEditBox _sendTo;
    }
}

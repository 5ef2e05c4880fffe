/*
 * Provides a DevExpress WinForms editor for an action that sends an event to client users. It lays
 * out a single-column table inside a scrollable panel, filled with the action type, title, target,
 * message, four delivery check boxes, an audio picker and the recipients. The constructor builds
 * the controls and attaches the field menu and field popup to the message memo. BindViewModel
 * fills the action-type list and wires every control to the view model through ControlBindings.
 * UnbindViewModel clears both the bindings and the list, so each bind must follow an unbind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    ///<summary>
    ///Send notification detail view.
    ///</summary>
    public class SendEventToClientActionDetailView : GarvanexXtraView
    {
        private IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        /// <summary>
        /// Table is nested in Panel, which is nested in Scrollable. Its rows run: action type 0,
        /// title 1, target 2, message 3, alert pane 4, message box 5, notification pane 6, play
        /// audio 7, audio 8, send to 9.
        /// </summary>
        private GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        /// <summary>
        /// Starts with no items; BindViewModel fills them from the parent view model on each bind.
        /// </summary>
        protected GarvanexImageComboBox _actionType;
        /// <summary>
        /// Read-only edit with a visible button; the button runs ChangeTargetCommand.
        /// </summary>
        private GarvanexIconEditBox _target;
        private GarvanexMemoBox _message;
        /// <summary>
        /// Enabled only while _playAudio is checked, through the IsPlayAudio binding.
        /// </summary>
        private GarvanexLookupEditBox _audioId;
        private GarvanexCheckBox _messageBox;
        private GarvanexCheckBox _alertPane;
        private GarvanexCheckBox _notificationPane;
        private GarvanexCheckBox _playAudio;
        /// <summary>
        /// Read-only edit with a visible button, like _target; the button runs SelectSendToCommand.
        /// </summary>
        private GarvanexIconEditBox _sendTo;

        public SendEventToClientActionDetailView()
        {
            InitializeComponent();

            // Both the field menu and the field popup are attached to the message memo only; the
            // title and other edits do not get them.
            FieldMenu.Create(_message.MemoEdit);
            // The popup manager is created on Panel, the container that holds every editor.
            var popup = FieldPopupManager.Create(Panel);
            popup.Register(_message.MemoEdit);
            // Default settings are applied to the combo once, here; its items change only during
            // bind and unbind.
            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);
        }

        /// <summary>
        /// Casts on every access, so it throws if ViewModel is not a
        /// SendEventToClientActionDetailViewModel.
        /// </summary>
        private SendEventToClientActionDetailViewModel MyViewModel
        {
            get { return (SendEventToClientActionDetailViewModel) ViewModel; }
        }
        #region Mvvm

        protected override void UnbindViewModel()
        {
            // Items are cleared along with the bindings because BindViewModel adds them again each
            // time; skipping this would duplicate every action type on the next bind.
            ControlBindings.Clear();
            _actionType.ImageComboBoxEdit.Properties.Items.Clear();
        }

        protected override void BindViewModel()
        {
            // New actions offer KnownNewActionTypes and existing ones offer KnownActionTypes, so
            // the list can differ by mode. The cast assumes the parent view model is always an
            // ActionViewModel; any other parent throws here.
            var types = MyViewModel.IsNew ? ((ActionViewModel) MyViewModel.ParentViewModel).KnownNewActionTypes : ((ActionViewModel) MyViewModel.ParentViewModel).KnownActionTypes;
            // Each item shows GetDisplayName() as its caption and carries the action type itself
            // as its value; image index -1 means no image.
            foreach (var at in types)
                _actionType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(at.GetDisplayName(), at, -1));

            // Because the item values are the action types themselves, EditValue and ActionType
            // exchange the same objects in both directions.
            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, cb => cb.EditValue, MyViewModel, x => x.ActionType);
            // The action type can be changed only while the action is new; once saved, the combo
            // stays disabled.
            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, cb => cb.Enabled, MyViewModel, x => x.IsNew);
            // The prompt shows while EditValue is null, that is, until an action type is chosen.
            _actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ControlBindings.AddBinding(_title.TextEdit, c => c.Text, MyViewModel, x => x.Title);

            // Target text and image flow only from the view model; the edit box is read-only and
            // changes go through ChangeTargetCommand.
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, c => c.Text, MyViewModel, x => x.TargetTitle);
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, c => c.Image, MyViewModel, x => x.TargetImage);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeTargetCommand);
            // The whole target row is hidden when the view model reports the target as not
            // assignable.
            ControlBindings.AddOneWayBinding(_target, c => c.Visible, MyViewModel, x => x.IsTargetAssignable);

            // The lookup source must exist before the AudioId binding and HandleNotInList below,
            // which both act on this lookup.
            var lookup = _audioId.LookUpEdit.Properties.BindLookupEditSource(MyViewModel.AudioIds);
            // This is the same memo that the constructor gave the field menu and popup, so
            // inserted fields reach Message through this two-way binding.
            ControlBindings.AddBinding(_message.MemoEdit, c => c.EditValue, MyViewModel, x => x.Message);
            // Each of the four delivery check boxes binds on its own. Nothing here requires that
            // at least one of them is checked.
            ControlBindings.AddBinding(_alertPane.CheckEdit, c => c.EditValue, MyViewModel, x => x.IsAlertPane);
            ControlBindings.AddBinding(_messageBox.CheckEdit, c => c.EditValue, MyViewModel, x => x.IsMessageBox);
            ControlBindings.AddBinding(_notificationPane.CheckEdit, c => c.EditValue, MyViewModel, x => x.IsNotificationPane);
            ControlBindings.AddBinding(_playAudio.CheckEdit, c => c.EditValue, MyViewModel, x => x.IsPlayAudio);

            // The audio picker is enabled only while IsPlayAudio is true, so turning off audio
            // locks the chosen clip without clearing AudioId.
            ControlBindings.AddBinding(_audioId.LookUpEdit, c => c.Enabled, MyViewModel, x => x.IsPlayAudio);
            ControlBindings.AddBinding(_audioId.LookUpEdit, c => c.EditValue, MyViewModel, x => x.AudioId);
            // An AudioId that is not among AudioIds is shown through its ToString() text instead
            // of being rejected.
            lookup.HandleNotInList(x => x.ToString());

            // Send-to is display only, like the target; recipients change only through
            // SelectSendToCommand.
            ControlBindings.AddOneWayBinding(_sendTo.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, MyViewModel, x => x.SendToProperty.Text);
            // Unlike the target row, the send-to row binds EditValue rather than Text; text and
            // image both come from SendToProperty.
            ControlBindings.AddOneWayBinding(_sendTo.GarvanexIconTextEditButton.IconTextEdit, c => c.Image, MyViewModel, x => x.SendToProperty.Image);
            ControlBindings.AddCommandBinding(_sendTo.GarvanexIconTextEditButton.SimpleButton, MyViewModel.SelectSendToCommand);

            // Registered last, after every binding, so validation errors from the view model show
            // on the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = MyViewModel});
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The Begin and Suspend calls at the top are matched by the EndInit and ResumeLayout calls
        /// at the end, so layout runs once after all settings are in place. Captions, sizes and
        /// colors come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendEventToClientActionDetailView));
            this.Scrollable = new GarvanexScrollableControl();
            this.Panel = new GarvanexPanel();
            this.Table = new GarvanexTableLayoutPanel();
            this._sendTo = new GarvanexIconEditBox();
            this._audioId = new GarvanexLookupEditBox();
            this._target = new GarvanexIconEditBox();
            this._message = new GarvanexMemoBox();
            this._title = new GarvanexTextBox();
            this._actionType = new GarvanexImageComboBox();
            this._messageBox = new GarvanexCheckBox();
            this._alertPane = new GarvanexCheckBox();
            this._notificationPane = new GarvanexCheckBox();
            this._playAudio = new GarvanexCheckBox();
            this.Scrollable.SuspendLayout();
            ((ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((ISupportInitialize)(this._sendTo.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize)(this._message.MemoEditProperties)).BeginInit();
            ((ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((ISupportInitialize)(this._messageBox.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(this._alertPane.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(this._notificationPane.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(this._playAudio.CheckEditProperties)).BeginInit();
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
            this.Panel.BorderStyle = BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._sendTo, 0, 9);
            this.Table.Controls.Add(this._audioId, 0, 8);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._message, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Controls.Add(this._messageBox, 0, 5);
            this.Table.Controls.Add(this._alertPane, 0, 4);
            this.Table.Controls.Add(this._notificationPane, 0, 6);
            this.Table.Controls.Add(this._playAudio, 0, 7);
            this.Table.Name = "Table";
            // 
            // _sendTo
            // 
            resources.ApplyResources(this._sendTo, "_sendTo");
            this._sendTo.EditMaximumSize = new Size(380, 0);
            this._sendTo.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._sendTo.IconTextEditProperties.Image = null;
            this._sendTo.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._sendTo.IconTextEditProperties.ReadOnly = true;
            this._sendTo.IsButtonVisible = true;
            this._sendTo.Name = "_sendTo";
            // 
            // _audioId
            // 
            resources.ApplyResources(this._audioId, "_audioId");
            this._audioId.EditMaximumSize = new Size(380, 0);
            this._audioId.Name = "_audioId";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _message
            // 
            resources.ApplyResources(this._message, "_message");
            this._message.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._message.Name = "_message";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // _messageBox
            // 
            this._messageBox.Appearance.BackColor = ((Color)(resources.GetObject("_messageBox.Appearance.BackColor")));
            this._messageBox.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._messageBox, "_messageBox");
            this._messageBox.Checked = false;
            this._messageBox.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_messageBox.CheckEditProperties.AutoHeight")));
            this._messageBox.CheckEditProperties.AutoWidth = true;
            this._messageBox.CheckEditProperties.Caption = resources.GetString("_messageBox.CheckEditProperties.Caption");
            this._messageBox.CheckEditProperties.FullFocusRect = true;
            this._messageBox.CheckStyle = unchecked((CheckStyles)(-2));
            this._messageBox.IsDescriptionVisible = true;
            this._messageBox.Name = "_messageBox";
            // 
            // _alertPane
            // 
            this._alertPane.Appearance.BackColor = ((Color)(resources.GetObject("_alertPane.Appearance.BackColor")));
            this._alertPane.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._alertPane, "_alertPane");
            this._alertPane.Checked = false;
            this._alertPane.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_alertPane.CheckEditProperties.AutoHeight")));
            this._alertPane.CheckEditProperties.AutoWidth = true;
            this._alertPane.CheckEditProperties.Caption = resources.GetString("_alertPane.CheckEditProperties.Caption");
            this._alertPane.CheckEditProperties.FullFocusRect = true;
            this._alertPane.CheckStyle = unchecked((CheckStyles)(-2));
            this._alertPane.IsDescriptionVisible = true;
            this._alertPane.Name = "_alertPane";
            // 
            // _notificationPane
            // 
            this._notificationPane.Appearance.BackColor = ((Color)(resources.GetObject("_notificationPane.Appearance.BackColor")));
            this._notificationPane.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._notificationPane, "_notificationPane");
            this._notificationPane.Checked = false;
            this._notificationPane.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_notificationPane.CheckEditProperties.AutoHeight")));
            this._notificationPane.CheckEditProperties.AutoWidth = true;
            this._notificationPane.CheckEditProperties.Caption = resources.GetString("_notificationPane.CheckEditProperties.Caption");
            this._notificationPane.CheckEditProperties.FullFocusRect = true;
            this._notificationPane.CheckStyle = unchecked((CheckStyles)(-2));
            this._notificationPane.IsDescriptionVisible = true;
            this._notificationPane.Name = "_notificationPane";
            // 
            // _playAudio
            // 
            this._playAudio.Appearance.BackColor = ((Color)(resources.GetObject("_playAudio.Appearance.BackColor")));
            this._playAudio.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._playAudio, "_playAudio");
            this._playAudio.Checked = false;
            this._playAudio.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_playAudio.CheckEditProperties.AutoHeight")));
            this._playAudio.CheckEditProperties.AutoWidth = true;
            this._playAudio.CheckEditProperties.Caption = resources.GetString("_playAudio.CheckEditProperties.Caption");
            this._playAudio.CheckEditProperties.FullFocusRect = true;
            this._playAudio.CheckStyle = unchecked((CheckStyles)(-2));
            this._playAudio.IsDescriptionVisible = true;
            this._playAudio.Name = "_playAudio";
            // 
            // SendEventToClientActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SendEventToClientActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((ISupportInitialize)(this._sendTo.IconTextEditProperties)).EndInit();
            ((ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((ISupportInitialize)(this._message.MemoEditProperties)).EndInit();
            ((ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((ISupportInitialize)(this._messageBox.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(this._alertPane.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(this._notificationPane.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(this._playAudio.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

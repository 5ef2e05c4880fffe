/*
 * Windows Forms detail view for an audit-log action, showing an action-type combo box, a title box
 * and a multi-line log message. The three fields sit in rows 0 to 2 of a table, inside a panel,
 * inside a scrollable control. The constructor builds the controls and adds a field menu and field
 * popups to the message editor. BindViewModel fills the combo box from the parent ActionViewModel
 * and binds each control two-way to the view model, and UnbindViewModel clears those bindings.
 */
namespace Garvanex.Shell.Views.DetailViews.Action
{
    #region using directives

    using System.Windows.Forms;
    using CentralServer;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Tools;
    using Garvanex.Data.Localization;
    using Garvanex.Shell.Properties;

    #endregion

    /// <summary>
    /// Detail view for the write to audit log action.
    /// </summary>
    public class WriteToAuditLogActionDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scrollable holds Panel, which holds Table; InitializeComponent sets up this nesting.
        /// </summary>
        private GarvanexScrollableControl Scrollable;

        private GarvanexPanel Panel;

        private GarvanexTableLayoutPanel Table;

        /// <summary>
        /// Selects the type of the action.
        /// </summary>
        protected GarvanexImageComboBox _actionType;

        /// <summary>
        /// Log message provided by the user.
        /// </summary>
        private GarvanexMemoBox _logMessage;

        /// <summary>
        /// Title of the action.
        /// </summary>
        private GarvanexTextBox _title;
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteToAuditLogActionDetailView"/> class.
        /// </summary>
        public WriteToAuditLogActionDetailView()
        {
            // This must run first, because the lines below use controls created here.
            InitializeComponent();
            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);

            // Only the log message editor gets the field menu and popup support; the title box
            // does not.
            FieldMenu.Create(_logMessage.MemoEdit);
            FieldPopupManager fieldPopupManager = FieldPopupManager.Create(Panel);
            fieldPopupManager.Register(_logMessage.MemoEdit);

            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);
        }

        /// <summary>
        /// The cast throws if ViewModel is not a WriteToAuditLogActionDetailViewModel.
        /// </summary>
        private WriteToAuditLogActionDetailViewModel MyViewModel
        {
            get { return (WriteToAuditLogActionDetailViewModel) ViewModel; }
        }

        /// <inheritdoc />
        protected override void BindViewModel()
        {
            // Registers an error manager on the view model so its validation errors appear on the
            // bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = MyViewModel });

            // A new action offers KnownNewActionTypes, while an existing one lists
            // KnownActionTypes so its current type can be shown. ParentViewModel must be an
            // ActionViewModel or the cast throws.
            foreach (ActionTypes actionType in MyViewModel.IsNew
                                                   ? ((ActionViewModel) MyViewModel.ParentViewModel).KnownNewActionTypes
                                                   : ((ActionViewModel) MyViewModel.ParentViewModel).KnownActionTypes)
            {
                // Each item shows the type's display name and stores the enum value itself, so
                // EditValue binds directly to ActionType; an image index of -1 means no image.
                _actionType.ImageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(actionType.GetDisplayName(), actionType, -1));
            }

            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.EditValue, MyViewModel, x => x.ActionType, DataSourceUpdateMode.OnPropertyChanged);
            // Binding Enabled to IsNew locks the action type once the action exists.
            ControlBindings.AddBinding(_actionType.ImageComboBoxEdit, x => x.Enabled, MyViewModel, x => x.IsNew, DataSourceUpdateMode.OnPropertyChanged);
            // This prompt appears while no action type is selected.
            _actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, MyViewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_logMessage.MemoEdit, x => x.Text, MyViewModel, x => x.LogMessage, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <inheritdoc />
        protected override void UnbindViewModel()
        {
            // Removes the bindings set up in BindViewModel.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Container"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteToAuditLogActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._logMessage = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).BeginInit();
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
            this.Table.Controls.Add(this._logMessage, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _logMessage
            // 
            resources.ApplyResources(this._logMessage, "_logMessage");
            this._logMessage.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._logMessage.Name = "_logMessage";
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
            // WriteToAuditLogActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "WriteToAuditLogActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

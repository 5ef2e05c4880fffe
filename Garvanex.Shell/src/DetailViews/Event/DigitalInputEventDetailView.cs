/*
 * Provides the editor for a digital-input event: InitializeComponent lays out a one-column table
 * of editors, and BindViewModel ties each editor to DigitalInputEventDetailViewModel once a view
 * model is attached. The input and mode lookups are fed through two lookup managers, which are
 * rebound to fresh lists whenever the view model raises OutputsReloaded or ModesReloaded.
 * UnbindViewModel undoes what BindViewModel sets up by clearing the bindings, detaching both
 * handlers and emptying the lookup sources, so any subscription added to one method must be
 * mirrored in the other.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
    using System.Drawing;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using static Garvanex.Controls.Helpers.LookupHelpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Data.Localization;
    using Garvanex.Shell.Properties;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class DigitalInputEventDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Each manager wraps the Properties of one lookup editor and owns that editor's data
        /// source and empty or not-in-list text.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _inputManager;
        private readonly RepositoryItemLookUpEditManager _modeManager;

        private System.ComponentModel.IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private GarvanexTableLayoutPanel Table;
        private GarvanexLookupEditBox _mode;
        private GarvanexSimpleButton _reload;
        private GarvanexIconEditBox _source;
        private GarvanexTextBox _title;
        private GarvanexLookupEditBox _input;
        protected GarvanexImageComboBox _eventType;

        /// <summary>
        /// InitializeComponent must run first, because the following lines read Properties from the
        /// controls it creates.
        /// </summary>
        public DigitalInputEventDetailView()
        {
            InitializeComponent();
            Ui.DefaultUi(_eventType.ImageComboBoxEdit.Properties);
            _input.LookUpEdit.Properties.FormatForLookupEntry();
            _inputManager = new RepositoryItemLookUpEditManager(_input.LookUpEdit.Properties);
            _mode.LookUpEdit.Properties.FormatForLookupEntry();
            _modeManager = new RepositoryItemLookUpEditManager(_mode.LookUpEdit.Properties);
        }

        /// <summary>
        /// The cast throws if ViewModel is not a DigitalInputEventDetailViewModel, so every member
        /// below assumes that type.
        /// </summary>
        private DigitalInputEventDetailViewModel DigitalInputEventDetailViewModel => (DigitalInputEventDetailViewModel)ViewModel;

        protected override void BindViewModel()
        {
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // A new event offers KnownNewEventTypes, while an existing one offers KnownEventTypes;
            // either way the parent view model must be an EventViewModel.
            var source = DigitalInputEventDetailViewModel.IsNew
                             ?
                                 ((EventViewModel)DigitalInputEventDetailViewModel.ParentViewModel).KnownNewEventTypes
                             :
                                 ((EventViewModel)DigitalInputEventDetailViewModel.ParentViewModel).KnownEventTypes;

            // Each item shows the type's display name and carries the type itself as its value, so
            // EditValue binds directly to EventType; the image index is -1.
            foreach (var e in source)
            {
                _eventType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(e.GetDisplayName(), e, -1));
            }


            // With OnPropertyChanged, each selection is written to the view model at once instead
            // of on validation.
            ControlBindings.AddBinding(
                _eventType.ImageComboBoxEdit,
                x => x.EditValue,
                DigitalInputEventDetailViewModel,
                x => x.EventType,
                DataSourceUpdateMode.OnPropertyChanged);

            // Binding just for style control
            ControlBindings.AddBinding(
               _eventType.ImageComboBoxEdit,
               x => x.Enabled,
               DigitalInputEventDetailViewModel,
               x => x.IsNew,
               DataSourceUpdateMode.OnPropertyChanged);
           
            _eventType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                DigitalInputEventDetailViewModel,
                x => x.Title,
                DataSourceUpdateMode.OnPropertyChanged);
        
            // The source box is one-way: its text and image come from the view model and are
            // changed only through ChangeTargetCommand on the attached button.
            ControlBindings.AddOneWayBinding(
                _source.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text,
                DigitalInputEventDetailViewModel,
                x => x.SourcetTitle);
            ControlBindings.AddOneWayBinding(
               _source.GarvanexIconTextEditButton.IconTextEdit,
               x => x.Image,
                 DigitalInputEventDetailViewModel,
               x => x.SourceImage);

            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton,
                DigitalInputEventDetailViewModel.ChangeTargetCommand);

            // The view model raises OutputsReloaded when its input list changes, and the handler
            // rebinds the lookup to the new Inputs.
            DigitalInputEventDetailViewModel.OutputsReloaded += ViewModel_DataReceived;

            _inputManager.BindLookupEditSource(DigitalInputEventDetailViewModel.Inputs);

            // The manager gets the current InputTitle here, and the action binding below passes it
            // again whenever InputTitle changes.
            _inputManager
                .HandleEmpty("")
                .HandleNotInList(DigitalInputEventDetailViewModel.InputTitle);

            ControlBindings.AddActionBinding(this, DigitalInputEventDetailViewModel, x => x.InputTitle, (view, model) =>
                {
                    _inputManager.HandleNotInList(model.InputTitle);
                });

            // The lookup's EditValue holds the input id, so choosing an entry sets InputId.
            ControlBindings.AddBinding(
                _input.LookUpEdit,
                x => x.EditValue,
                DigitalInputEventDetailViewModel,
                x => x.InputId,
                DataSourceUpdateMode.OnPropertyChanged);

            // Whether the input can be changed is decided by IsInputEditable in the view model.
            ControlBindings.AddBinding(
               _input.LookUpEdit,
               x => x.Enabled,
               DigitalInputEventDetailViewModel,
               x => x.IsInputEditable,
               DataSourceUpdateMode.OnPropertyChanged);

            // The mode lookup follows the same pattern as the input lookup: rebind on
            // ModesReloaded, give it the current ModeTitle, and bind its value to ModeId.
            DigitalInputEventDetailViewModel.ModesReloaded += ViewModel_ModesReloaded;
            _modeManager.BindLookupEditSource(DigitalInputEventDetailViewModel.Modes);

            _modeManager
                .HandleEmpty("")
                .HandleNotInList(DigitalInputEventDetailViewModel.ModeTitle);

            ControlBindings.AddActionBinding(this, DigitalInputEventDetailViewModel, x => x.ModeTitle, (view, model) =>
            {
                _modeManager.HandleNotInList(model.ModeTitle);
            });

            ControlBindings.AddBinding(
               _mode.LookUpEdit,
               x => x.EditValue,
               DigitalInputEventDetailViewModel,
               x => x.ModeId,
               DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
               _mode.LookUpEdit,
               x => x.Enabled,
               DigitalInputEventDetailViewModel,
               x => x.IsModeEditable,
               DataSourceUpdateMode.OnPropertyChanged);

            // The reload link runs GetObjectDataCommand and is shown only while HasServer is true.
            ControlBindings.AddCommandBinding(_reload, DigitalInputEventDetailViewModel.GetObjectDataCommand);

            ControlBindings.AddBinding(
                _reload,
                x => x.Visible,
                DigitalInputEventDetailViewModel,
                x => x.HasServer,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The event handlers are removed here, so the view model's events keep no reference to
        /// this view after unbinding.
        /// </summary>
        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            DigitalInputEventDetailViewModel.OutputsReloaded -= ViewModel_DataReceived;
            DigitalInputEventDetailViewModel.ModesReloaded -= ViewModel_ModesReloaded;

            // Each manager is unsubscribed and then given a null source, which leaves both lookups
            // empty until the next BindViewModel.
            _inputManager.Unsubscribe();
            _inputManager.BindLookupEditSource(null);
            _modeManager.Unsubscribe();
            _modeManager.BindLookupEditSource(null);
        }

        /// <summary>
        /// Runs on ModesReloaded and rebinds the mode lookup to the view model's current Modes.
        /// </summary>
        private void ViewModel_ModesReloaded(object sender, System.EventArgs e)
        {
            _modeManager.BindLookupEditSource(DigitalInputEventDetailViewModel.Modes);
        }

        /// <summary>
        /// Runs on OutputsReloaded even though it rebinds the input list; the name does not match
        /// the event.
        /// </summary>
        private void ViewModel_DataReceived(object sender, System.EventArgs e)
        {
            _inputManager.BindLookupEditSource(DigitalInputEventDetailViewModel.Inputs);
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the table rows in this order: event type at row 0, title at 1, source at 2, input
        /// at 3, mode at 4 and the reload link at 5; each editor is limited to 380 pixels wide, and
        /// layout is suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalInputEventDetailView));
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table = new GarvanexTableLayoutPanel();
            _eventType = new GarvanexImageComboBox();
            _mode = new GarvanexLookupEditBox();
            _reload = new GarvanexSimpleButton();
            _source = new GarvanexIconEditBox();
            _title = new GarvanexTextBox();
            _input = new GarvanexLookupEditBox();
            Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            SuspendLayout();

            Scrollable.Controls.Add(Panel);
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            Scrollable.TabStop = false;

            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = BorderStyles.NoBorder;
            Panel.ContentImageOffset = new Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";

            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_eventType, 0, 0);
            Table.Controls.Add(_mode, 0, 4);
            Table.Controls.Add(_reload, 0, 5);
            Table.Controls.Add(_source, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_input, 0, 3);
            Table.Name = "Table";

            resources.ApplyResources(_eventType, "_eventType");
            _eventType.EditMaximumSize = new Size(380, 0);
            _eventType.Name = "_eventType";

            resources.ApplyResources(_mode, "_mode");
            _mode.EditMaximumSize = new Size(380, 0);
            _mode.Name = "_mode";

            resources.ApplyResources(_reload, "_reload");
            _reload.GarvanexControlProperties.ControlStyle = ControlStyleKind.Link;
            _reload.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
            _reload.Name = "_reload";
            _reload.ShowFocusRectangle = DefaultBoolean.True;

            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new Size(380, 0);
            _source.IconTextEditButtonMaximumSize = new Size(0, 0);
            _source.IsButtonVisible = true;
            _source.Name = "_source";

            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";

            resources.ApplyResources(_input, "_input");
            _input.EditMaximumSize = new Size(380, 0);
            _input.Name = "_input";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "DigitalInputEventDetailView";
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ResumeLayout(false);
        }
    }
}

/*
 * Lays out a scrollable form of five stacked controls (event type, title, source, analytics rule
 * lookup and reload button) and wires them to a VcaEventDetailViewModel. BindViewModel fills the
 * type list from the view model's event manager, choosing the list by IsNew, then registers
 * two-way, one-way, command and action bindings. The rule lookup goes through one
 * RepositoryItemLookUpEditManager built in the constructor, whose source is re-pointed each time
 * the view model raises DataReceived. UnbindViewModel reverses this by clearing the bindings,
 * detaching the handler and leaving the lookup without a source, so the two calls pair up around
 * each view model.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Garvanex.Data.Localization;
using CentralServer;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Edits a video-analytics event: type, title, source camera and analytics rule, with the type
    /// locked once the event exists.
    /// </summary>
    public class VcaEventDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Created once over the lookup's repository properties and kept for the view's lifetime,
        /// across every bind and unbind.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _vcaManager;

        private System.ComponentModel.IContainer components;
        private GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        private GarvanexIconEditBox _source;
        private GarvanexLookupEditBox _vca;
        private GarvanexSimpleButton _reload;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        protected GarvanexImageComboBox _eventType;

        public VcaEventDetailView()
        {
            InitializeComponent();
            // Defaults go onto the type combo's properties here, before BindViewModel adds any
            // items to it.
            Ui.DefaultUi(_eventType.ImageComboBoxEdit.Properties);

            _vca.LookUpEdit.Properties.FormatForLookupEntry();
            // The manager is built only after the lookup properties are formatted, so it wraps the
            // already formatted properties.
            _vcaManager = new RepositoryItemLookUpEditManager(_vca.LookUpEdit.Properties);
        }

        /// <summary>
        /// Throws InvalidCastException if ViewModel is of any other type.
        /// </summary>
        private VcaEventDetailViewModel VcaEventDetailViewModel => (VcaEventDetailViewModel)ViewModel;

        protected override void BindViewModel()
        {
            ControlBindings.Register(new DxPropertyErrorManager(this)
                                     {
                                         DataSource = ViewModel
                                     });

            IEnumerable<EventTypes> items;

            // if new row, handle filtering of well event types
            if (VcaEventDetailViewModel.IsNew)
            {
                items = VcaEventDetailViewModel.EventManager.KnownNewEventTypes;
            }
            else
            {
                items = VcaEventDetailViewModel.EventManager.KnownEventTypes;
            }

            // Each entry shows the type's display name but carries the EventTypes value itself, so
            // the EditValue binding below exchanges enum values directly with EventType.
            foreach (EventTypes et in items)
            {
                // An image index of -1 shows the item with no image.
                _eventType.ImageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(et.GetDisplayName(), et, -1));
            }

            ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.EditValue, VcaEventDetailViewModel, x => x.EventType, DataSourceUpdateMode.OnPropertyChanged);
            // With Enabled tied to IsNew, the type can be picked only while the event is new.
            ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.Enabled, VcaEventDetailViewModel, x => x.IsNew, DataSourceUpdateMode.OnPropertyChanged);
            _eventType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, VcaEventDetailViewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);

            // Text and image flow only from the view model to the box; the user changes the source
            // solely through the button, which runs ChangeTargetCommand.
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, VcaEventDetailViewModel, x => x.SourcetTitle);
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, VcaEventDetailViewModel, x => x.SourceImage);
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, VcaEventDetailViewModel.ChangeTargetCommand, Infrastructure.Bindings.Commands.BindingOptions.OneWayToSource);

            // Subscribed before the first source is bound, so any later reload re-points the
            // lookup through the handler.
            VcaEventDetailViewModel.DataReceived += ViewModel_DataReceived;
            _vcaManager.BindLookupEditSource(VcaEventDetailViewModel.VcaRules);
            // The empty value is shown as "none"; HandleNotInList starts from the current
            // VcaTitle, and the action binding below re-applies it each time VcaTitle changes.
            _vcaManager.HandleEmpty(string.Empty, "none").HandleNotInList(VcaEventDetailViewModel.VcaTitle);
            ControlBindings.AddActionBinding(this,
                                             VcaEventDetailViewModel,
                                             x => x.VcaTitle,
                                             (view, model) => _vcaManager.HandleNotInList(model.VcaTitle));
            // VcaId is written on each change, and an empty value reaches the view model as an
            // empty string, which the lookup displays as "none".
            ControlBindings.AddBinding(_vca.LookUpEdit, x => x.EditValue, VcaEventDetailViewModel, x => x.VcaId, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_vca.LookUpEdit, x => x.Enabled, VcaEventDetailViewModel, x => x.IsVcaEditable, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_reload, VcaEventDetailViewModel.LoadServerDataCommand, Infrastructure.Bindings.Commands.BindingOptions.OneWayToSource);
            // The reload button is shown only while the view model reports a server.
            ControlBindings.AddBinding(_reload, x => x.Visible, VcaEventDetailViewModel, x => x.HasServer, DataSourceUpdateMode.OnPropertyChanged);
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            // Without this the view model would keep calling into this view after it is unbound.
            VcaEventDetailViewModel.DataReceived -= ViewModel_DataReceived;
            _vcaManager.Unsubscribe();
            // Leaves the lookup with no data source between bindings; the manager itself is
            // created once and reused.
            _vcaManager.BindLookupEditSource(null);
        }

        /// <summary>
        /// Runs on whatever thread raises DataReceived and reads VcaRules at that moment.
        /// </summary>
        private void ViewModel_DataReceived(object sender, System.EventArgs e)
        {
            // A reload from the server replaces VcaRules, so the lookup is re-pointed at the new
            // list here.
            _vcaManager.BindLookupEditSource(VcaEventDetailViewModel.VcaRules);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers disposal when InitializeComponent never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 0 to 4 of Table hold, in order, the type, title, source, rule lookup and reload
        /// button, and Table sits inside Panel inside Scrollable. Layout is suspended on every
        /// container while children and resources are applied, then resumed in inner-to-outer
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VcaEventDetailView));
            Table = new GarvanexTableLayoutPanel();
            _eventType = new GarvanexImageComboBox();
            _reload = new GarvanexSimpleButton();
            _source = new GarvanexIconEditBox();
            _title = new GarvanexTextBox();
            _vca = new GarvanexLookupEditBox();
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table.SuspendLayout();
            Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            SuspendLayout();
            // 
            // Table
            // 
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_eventType, 0, 0);
            Table.Controls.Add(_reload, 0, 4);
            Table.Controls.Add(_source, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_vca, 0, 3);
            Table.Name = "Table";
            // 
            // _eventType
            // 
            resources.ApplyResources(_eventType, "_eventType");
            _eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            _eventType.Name = "_eventType";
            // 
            // _reload
            // 
            resources.ApplyResources(_reload, "_reload");
            _reload.GarvanexControlProperties.ControlStyle = ControlStyleKind.Refresh;
            _reload.GarvanexControlProperties.UiStyleConrtollerStyle = Style.SmallButton;
            _reload.Name = "_reload";
            _reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _source
            // 
            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new System.Drawing.Size(380, 0);
            _source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _source.IsButtonVisible = true;
            _source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _vca
            // 
            resources.ApplyResources(_vca, "_vca");
            _vca.EditMaximumSize = new System.Drawing.Size(380, 0);
            _vca.Name = "_vca";
            // 
            // Scrollable
            // 
            Scrollable.Controls.Add(Panel);
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";
            // 
            // VcaEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "VcaEventDetailView";
            Table.ResumeLayout(false);
            Table.PerformLayout();
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ResumeLayout(false);
        }
    }
}

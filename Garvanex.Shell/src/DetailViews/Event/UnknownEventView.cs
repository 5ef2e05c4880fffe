/*
 * Picks which detail page an event shows from its event type, and moves the chosen source resource
 * across pages when the type changes. EventViewModel builds its type-to-page map once, adding one
 * page entry per distinct page, and each entry's visibility depends on the current EventType. The
 * type comes from a loaded saved event, from a copied event, or from the resource the event is
 * applied to. UnknownEventDetailView lists the parent's known types in a combo box bound to its
 * own view model's EventType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using DevExpress.XtraEditors.Controls;
using Garvanex.Infrastructure.Validation;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Shell.Data;
using System.Collections;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class EventViewModel : ResourceViewModel<CentralServer.Event>
    {
        private readonly IDictionary<EventTypes, PageViewType> _pages;
        private EventTypes _eventType;

        public EventViewModel()
        {
            // VCA and external service events use the generic page when the session lacks the
            // feature, so two keys can map to the same page.
            _pages = new Dictionary<EventTypes, PageViewType>
            {
                { EventTypes.Unknown, PageViewType.UnknownEvent },
                { EventTypes.DigitalInputEvent, PageViewType.DigitalInputEvent },
                { EventTypes.VcaEvent, Globals.CurrentSession.Features.Contains(Feature.Vca) ? PageViewType.VcaEvent : PageViewType.GenericEvent },
                { EventTypes.ExternalServiceEvent, Globals.CurrentSession.Features.Contains(Feature.ExternalServices) ? PageViewType.ExternalServiceEvent : PageViewType.GenericEvent },
                { EventTypes.ScheduledEvent, PageViewType.ScheduledEvent }
            };

            // Distinct stops a shared page, such as GenericEvent used by both VcaEvent and
            // ExternalServiceEvent, from being added twice.
            foreach (var viewType in _pages.Values.Distinct())
            {
                var type = viewType;
                PageViewModelInfos.Add(viewType, new PageViewModelInfo(type)
                {
                    IsVisibleDelegate = () => GetIsVisible(type, EventType),
                    IsEnabledDelegate = () => GetIsVisible(type, EventType)
                });
            }
        }

        /// <summary>
        /// A page is visible and enabled when any event type mapped to it equals the given type;
        /// without the Vca feature, GenericEvent is visible for VcaEvent.
        /// </summary>
        private bool GetIsVisible(PageViewType pageViewType, EventTypes eventType)
        {
            var types = _pages.Where(x => x.Value == pageViewType).Select(x => x.Key);
            return types.Contains(eventType);
        }
        public IEnumerable<EventTypes> KnownEventTypes
        {
            get { return _pages.Keys.Except(new[] { EventTypes.Unknown }); }
        }

        public IEnumerable<EventTypes> KnownNewEventTypes
        {
            // Filters by page rather than by key, dropping every type whose page is UnknownEvent.
            get { return _pages.Where(x => x.Value != PageViewType.UnknownEvent).Select(x => x.Key); }
        }

        public IResource Source { get; set; }

        public EventTypes EventType
        {
            get { return _eventType; }
            set
            {
                // Unmapped values fall back to Unknown, so the dictionary lookup below always
                // finds a page.
                _eventType = _pages.ContainsKey(value) ? value : EventTypes.Unknown;
                // Before the page switches, takes the source from the outgoing page's view model,
                // keeping the current Source if there is no page or it has none.
                Source = ActiveViewModel == null ? Source : ((EventDetailViewModel)ActiveViewModel).Source ?? Source;
                UpdateModelInfos();
                // Page infos are refreshed in the line above, before this switch.
                ActiveViewType = _pages[_eventType];
                // The source goes to the new page only if it is saved (Id not 0), the type is not
                // Unknown and the source's Type is listed in EventTypeMap for this event type.
                if (ActiveViewModel != null && Source != null && _eventType != EventTypes.Unknown && Source.Id != 0 && ServerModelHelpers.EventTypeMap[_eventType].Contains(Source.Type))
                    ((EventDetailViewModel)ActiveViewModel).Source = Source;
            }
        }

        protected override void OnLoaded(CentralServer.Event resource)
        {
            // New events keep the default type; only saved ones take their stored type.
            if (!resource.IsNew())
                EventType = resource.EventType;
        }

        protected override void LoadContext()
        {
            if (Context == null)
                return;

            base.LoadContext();

            var evt = Context.CopyFrom as CentralServer.Event;
            if (evt != null)
            {
                // A copied event's type is used only if new events of that type can be created.
                if (KnownNewEventTypes.Contains(evt.EventType))
                    EventType = evt.EventType;
            }

            if (Context.ApplyTo != null)
            {
                Source = Context.ApplyTo;
                // Takes the first creatable event type whose map entry lists the target's type.
                // With no match, FirstOrDefault gives the enum's default value, which the setter
                // turns into Unknown if that value is unmapped.
                EventType = ServerModelHelpers.EventTypeMap.Where(x => x.Value.Contains(Context.ApplyTo.Type)).Select(x => x.Key).Intersect(KnownNewEventTypes).FirstOrDefault();
            }
        }
    }

    public class UnknownEventDetailView : GarvanexXtraView
    {
        private IContainer components;
        protected Garvanex.Controls.UserControls.GarvanexImageComboBox _eventType;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;

        public UnknownEventDetailView()
        {
            InitializeComponent();
            _eventType.ImageComboBoxEdit.Properties.DefaultUi();
        }

        private UnknownEventDetailViewModel UnknownEventDetailViewModel
        {
            get { return (UnknownEventDetailViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            // New events offer only types creatable as new; existing events offer every known
            // type.
            var types = UnknownEventDetailViewModel.IsNew ? ((EventViewModel)UnknownEventDetailViewModel.ParentViewModel).KnownNewEventTypes : ((EventViewModel)UnknownEventDetailViewModel.ParentViewModel).KnownEventTypes;
            // Each item shows the display name, holds the enum value and has image index -1, so it
            // shows no image.
            foreach (var type in types)
                _eventType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(type.GetDisplayName(), type, -1));

            ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.EditValue, UnknownEventDetailViewModel, x => x.EventType);
            // The type can only be changed while the event is new.
            ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.Enabled, UnknownEventDetailViewModel, x => x.IsNew);
            _eventType.ImageComboBoxEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UnknownEventDetailView));
            _eventType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            Scrollable.SuspendLayout();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(_eventType, "_eventType");
            _eventType.EditMaximumSize = new Size(380, 0);
            _eventType.Name = "_eventType";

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
            Table.Name = "Table";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "UnknownEventDetailView";

            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ResumeLayout(false);
        }
    }
    /// <summary>
    /// Page view model for the Unknown event type, passing EventTypes.Unknown and UseOption.ON to
    /// the base class.
    /// </summary>
    public class UnknownEventDetailViewModel : EventDetailViewModel
    {
        public UnknownEventDetailViewModel()
            : base(EventTypes.Unknown, UseOption.ON)
        {
        }

    }
}

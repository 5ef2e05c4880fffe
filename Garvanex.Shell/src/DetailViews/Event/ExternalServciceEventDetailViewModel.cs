/*
 * Edits an event of the external-service type. When the source changes or an event is loaded, the
 * external services linked to the source by relations are collected, along with their groups. The
 * change-group command lets the user pick one of those groups, and the events offered by the
 * group's services then fill the Events lookup. Load restores the group from ResourceParameterId
 * and the event id and title from the encoded parameters, and Save writes them back. Order
 * matters: the services must be collected before UpdateEvents runs, and the EventId setter reads
 * both `_group` and the services.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using CentralServer.Clients;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ExternalServciceEventDetailViewModel : EventDetailViewModel
    {
        #region Fields

        /// <summary>
        /// Groups of the related services, without duplicates under CSObjectComparer; only these
        /// are offered in the group selection dialog.
        /// </summary>
        private readonly ISet<global::CentralServer.ExternalServiceGroup> _channelServiceGroups = new HashSet<global::CentralServer.ExternalServiceGroup>(new CSObjectComparer<global::CentralServer.ExternalServiceGroup>());
        private readonly List<global::CentralServer.ExternalService> _channelServices = new List<global::CentralServer.ExternalService>();
        /// <summary>
        /// Events of the selected group, keyed by event id; a later entry with an id already
        /// present is skipped.
        /// </summary>
        private readonly BindingList<LookupEntry<string>> _events = new BindingList<LookupEntry<string>>();
        private string _eventId;
        private string _eventTitle;
        private global::CentralServer.ExternalServiceGroup _group;

        #endregion

        #region ctor

        public ExternalServciceEventDetailViewModel() : base(EventTypes.ExternalService, UseOption.Required)
        {
            RegisterProperty((ExternalServciceEventDetailViewModel x) => x.GroupImage, false);
            RegisterProperty((ExternalServciceEventDetailViewModel x) => x.GroupTitle, false);
            RegisterProperty((ExternalServciceEventDetailViewModel x) => x.EventTitle, false);

            ChangeGroupCommand = new HardCommand(ExecuteChangeGroupCommand, CanExecuteChangeGroupCommand);
            RegisterCommand(ChangeGroupCommand);

            // Validation checks `_group` rather than the title text, because GroupTitle shows a
            // placeholder string when no group is chosen.
            AddValidationRule(() => GroupTitle, x => x, x => x._group != null, x => Resources.ExternalServciceEventDetailViewModel_GroupTitle_Validation_NotSelected);
            AddValidationRule(() => EventId, x => x, x => !string.IsNullOrEmpty(x.EventId), x => Resources.ExternalServciceEventDetailViewModel_Event_Validation_NotSelected);

            // Changes to these fields mark the view model as modified; Load calls ResetChanges
            // after filling them, so a freshly loaded event starts unmodified.
            TrackChanges(() => _eventId);
            TrackChanges(() => _eventTitle);
            TrackChanges(() => _group);
        }

        #endregion
        #region Properties

        public BindingList<LookupEntry<string>> Events
        {
            get { return _events; }
        }

        public Image GroupImage
        {
            get { return _group != null ? ImageHelper.GetImage16(_group) : null; }
        }

        public string GroupTitle
        {
            get { return _group != null ? _group.GetDisplayTitle() : Resources.ExternalServiceDetailViewModel_GroupTitle_Empty; }
        }

        public ICommand ChangeGroupCommand { get; private set; }

        public string EventTitle
        {
            get { return _eventTitle; }
        }
        public string EventId
        {
            get { return _eventId; }
            set
            {
                SetProperty2(ref _eventId, value, "EventId");
                // Searches the events of the current group's services for the new id; the title is
                // null when no group is set or no event matches, so setting "" clears EventTitle.
                string title = _group == null ? null : _channelServices.Where(x => x.ParentId == _group.Id).SelectMany(x => x.GetTargetEventList()).Where(x => x.Id == value).Select(x => x.Title).FirstOrDefault();
                SetProperty2(ref _eventTitle, title, "EventTitle");
            }
        }

        #endregion
        #region EventDetailViewModel Members

        /// <summary>
        /// Returns string representing title of the resource that will be generated based on current state of this view model.
        /// </summary>
        /// <returns>Title string.</returns>
        protected override string GenerateTitle()
        {
            // The title is the source title, the event type name and the event title, formatted by
            // a resource string; missing parts become empty strings.
            string serviceGroupTitle = Source != null ? Source.Title : string.Empty;
            string eventTypeTitle = _eventType.GetDisplayName();
            string eventTitle = EventTitle ?? string.Empty;

            return string.Format(Resources.VcaEventDetailViewModel_GenerateTitle_Format, serviceGroupTitle, eventTypeTitle, eventTitle);
        }

        /// <summary>
        /// A new source makes the old group and event meaningless, so both are cleared after the
        /// services are reloaded.
        /// </summary>
        protected override void OnSourceChanged()
        {
            UpdateChannelServices();

            _group = null;
            UpdateEvents();
            EventId = "";
        }
        private void UpdateChannelServices()
        {
            _channelServices.Clear();
            _channelServiceGroups.Clear();

            // This request runs before the caches are read, because the lookups below are done
            // only against those cached maps.
            Globals.CurrentSession.DataReader.GetData(
                new[]
                {
                    CSObjectTypes.ExternalService,
                    CSObjectTypes.ExternalServiceGroup
                });

            EntityMap<global::CentralServer.ExternalService> serviceCache = Globals.CurrentSession.DataReader.GetCachedData<global::CentralServer.ExternalService>();
            EntityMap<global::CentralServer.ExternalServiceGroup> groupCache = Globals.CurrentSession.DataReader.GetCachedData<global::CentralServer.ExternalServiceGroup>();

            // The lists were already cleared, so with no source they stay empty and the
            // change-group command cannot run.
            if (Source is null)
            {
              return;   
            }

            ObjectRequestEx request = new ObjectRequestEx() { Resources = { Source } };
            request.ObjectTypes.Add(CSObjectTypes.Relation);
            ObjectResult response = Globals.CurrentSession.DataManager.GetObjects(request);
            List<Relation> relations = response.GetCsObjects<Relation>().ToList();

            // Only relations whose child is the source count; the parent id is looked up as a
            // service, and parents not in the service cache are skipped.
            foreach (Relation relation in relations.Where(x => x.ChildId == Source.Id).Distinct(new CSObjectComparer<Relation>()))
            {
              if (serviceCache.TryGetValue(relation.ParentId, out global::CentralServer.ExternalService service))
                {
                    _channelServices.Add(service);

                    // A ParentId of 0 means the service has no group; it is still stored but never
                    // contributes events, since UpdateEvents filters by group id.
                    if (service.ParentId != 0)
                    {
                        if (groupCache.TryGetValue(service.ParentId, out global::CentralServer.ExternalServiceGroup group))
                        {
                            _channelServiceGroups.Add(group);
                        }
                    }
                }
            }
        }
        private void UpdateEvents()
        {
            // List-changed notifications are suspended while the list is rebuilt; clearing happens
            // inside the block, so an empty group still leaves an empty list.
            using (_events.SuspendListChangedEvents())

            {
                _events.Clear();

                if (_group is null)
                {
                    return;
                }

                foreach (global::CentralServer.ExternalService channelService in _channelServices.Where(x => x.ParentId == _group.Id))
                {
                    List<TitleIdPair> sourceEventList = channelService.GetTargetEventList();
                    foreach (TitleIdPair titleIdPair in sourceEventList)
                    {
                        // When two services in the group list the same id, the first title found
                        // is kept.
                        if (_events.All(x => x.Key != titleIdPair.Id))
                        {
                            _events.Add(new LookupEntry<string>(titleIdPair.Id, titleIdPair.Title));
                        }
                    }
                }
            }
        }
        private bool CanExecuteChangeGroupCommand()
        {
            return this.Source != null;
        }

        private void ExecuteChangeGroupCommand()
        {
            IResource resource = _group;
            // The dialog receives the current group and returns whether the user confirmed; on
            // cancel the group and event stay as they were, but UpdateState still runs.
            if (Common.Utils.SelectExternalServiceGroup(ref resource, _channelServiceGroups.Cast<IResource>().ToList()))
            {
                _group = (global::CentralServer.ExternalServiceGroup)resource;
                UpdateEvents();
                // A new group always clears the selected event, even if the same id exists in the
                // new group.
                EventId = "";
            }

            UpdateState();
        }
        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event serviceEvent = (CentralServer.Event)resource;

            // An existing event of another type is ignored entirely, without calling base.Load;
            // new events are loaded whatever their type.
            if (!resource.IsNew() && serviceEvent.EventType != _eventType)
            {
                return;
            }

            base.Load(resource, response);

            // Must precede the group and event restore, because UpdateEvents and the EventId
            // setter read the collected services.
            UpdateChannelServices();

            // The group comes from the session cache, and a parameter id of 0 means no group.
            _group = serviceEvent.ResourceParameterId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<global::CentralServer.ExternalServiceGroup>(serviceEvent.ResourceParameterId) : null;
            UpdateEvents();

            ExternalServiceEventData data = ParameterHelper.DecodeAsExternalServiceEventData(serviceEvent);

            EventId = data.Get(x => x.Id, null);
            // The setter above derives the title from the current services; it is then overwritten
            // with the stored title, so the saved title survives even if the event is no longer
            // offered.
            _eventTitle = data.Get(x => x.Title, null);

            ResetChanges();

            UpdateState();
        }
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Event serviceEvent = (CentralServer.Event)resource;
            // Written as 0 when no group is selected.
            serviceEvent.ResourceParameterId = _group.Get(x => x.Id, 0);

            ParameterHelper.Encode(new ExternalServiceEventData
            {
                Id = _eventId,
                Title = _eventTitle,
            }, serviceEvent);
        }
        #endregion
    }
}

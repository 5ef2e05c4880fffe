/*
 * Keeps one static table that links each server object type to shell UI data: whether it is a
 * group, an optional member filter, a view type and the title of its "new item" command. Two
 * dictionaries built from that table during static initialization answer lookups by object type
 * and by CLR type, and the extension methods read through them. RelationTypes must be assigned
 * before GetMembershipFunction and GetMemberFunction can return predicates. CreateEntitySet uses
 * the same table to build an EntitySet holding entity maps for a chosen set of object types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.DataSource;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.EventCondition;
using Garvanex.Shell.Views.DetailViews.EventSchedule;
using Garvanex.Shell.Views.DetailViews.ExternalService;
using Garvanex.Shell.Views.DetailViews.ExternalServiceGroup;
using Garvanex.Shell.Views.DetailViews.FailoverCluster;
using Garvanex.Shell.Views.DetailViews.GenericGroup;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.GlobalEvent;
using Garvanex.Shell.Views.DetailViews.Layout;
using Garvanex.Shell.Views.DetailViews.LayoutTemplate;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.MailServer;
using Garvanex.Shell.Views.DetailViews.Network;
using Garvanex.Shell.Views.DetailViews.Organization;
using Garvanex.Shell.Views.DetailViews.RecordingConfig;
using Garvanex.Shell.Views.DetailViews.RecordingProfile;
using Garvanex.Shell.Views.DetailViews.RecordingSchedule;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.ServerStorage;
using Garvanex.Shell.Views.DetailViews.SharedChannel;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Shell.Views.DetailViews.UserButton;
using Garvanex.Shell.Views.DetailViews.UserGroupLdap;
using Garvanex.Shell.Views.DetailViews.VideoWall;
using Garvanex.Shell.Views.DocumentViews;
using ResourceType = CentralServer.ResourceType;

namespace Garvanex.Shell.Data
{
    /// <summary>
    /// Static lookups over the table below. C# runs static field initializers in the order they
    /// appear in the text, so CsObjectInfos must stay above the two dictionaries built from it. If
    /// it moved below them, they would read a null list during type initialization and the class
    /// would fail to load.
    /// </summary>
    public static class ServerModelHelpers
    {
        /// <summary>
        /// Adds shell-specific data to the base per-type info. Entries are built with object
        /// initializers, so any property an entry leaves out keeps its default: false, or null.
        /// </summary>
        public class CsObjectUiInfo : CsObjectInfo
        {
            /// <summary>
            /// Read by GetIsGroup. Only entries that set it explicitly report true.
            /// </summary>
            public bool IsGroup { get; set; }
            /// <summary>
            /// An extra filter that GetMemberFunction joins with AND onto the relation-type check.
            /// Null means the relation check alone decides. Both user group entries use it to keep
            /// out the resource whose Id is SystemId.BuiltInAdministratorAccount.
            /// </summary>
            public Func<IResource, bool> MemberPredicate { get; set; }
            /// <summary>
            /// Null for entries that set no view, such as None, DeviceMotionRegion,
            /// FileStorageProfile, Resource and ResourceEvent.
            /// </summary>
            public Type DefaultViewType { get; set; }
            /// <summary>
            /// Null where an entry sets no title. ResourceEvent is an example of an entry with a
            /// title but no view type.
            /// </summary>
            public string NewItemCommandTitle { get; set; }

            public CsObjectUiInfo(CSObjectTypes csObjectTypes)
                : base(csObjectTypes)
            {
            }
        }

        #region Long Fields

        #region Collections

        /// <summary>
        /// A shared placeholder resource of type None. Its display name comes from the data
        /// assembly's resources, and its last constructor argument is 0.
        /// </summary>
        public static readonly IResource NoneResource =
            new DefaultResource(CSObjectTypes.None, ResourceType.None,
                                Garvanex.Data.Properties.Resources.CSObjectTypes_NoneResource_Name, 0);

        /// <summary>
        /// Holds one entry per CSObjectTypes value. The order of the list is also the order in
        /// which CreateEntitySet adds entity maps. Two entries with the same CsObjectType would
        /// make the ToDictionary call below throw during static initialization. Two entries with
        /// the same non-null Type would do the same to the by-Type dictionary.
        /// </summary>
        private static readonly List<CsObjectUiInfo> CsObjectInfos = new List<CsObjectUiInfo>()
            {
                new CsObjectUiInfo(CSObjectTypes.None),

                #region Common

                new CsObjectUiInfo(CSObjectTypes.Organization)
                    {
                        DefaultViewType = typeof(OrganizationView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_organisation,
                    },

                #endregion

                #region Network

                new CsObjectUiInfo(CSObjectTypes.Network)
                    {
                        DefaultViewType = typeof(NetworkView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_network,
                    },

                #endregion

                #region Server

                new CsObjectUiInfo(CSObjectTypes.Server)
                    {
                        DefaultViewType = typeof(ServerView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_server,
                    },

                #region Server Group

                new CsObjectUiInfo(CSObjectTypes.ServerGroup)
                    {
                        IsGroup = true,
                        DefaultViewType = typeof(GenericGroupView<ServerGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_server_group,
                    },

                #endregion

                #endregion

                #region User

                new CsObjectUiInfo(CSObjectTypes.User)
                    {
                        DefaultViewType = typeof(UserView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_user,
                    },

                #region User Group

                new CsObjectUiInfo(CSObjectTypes.UserGroup)
                    {
                        IsGroup = true,
                        MemberPredicate = x => (x.Id != SystemId.BuiltInAdministratorAccount),
                        DefaultViewType = typeof(GenericGroupView<UserGroup>),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_user_group,
                    },

                new CsObjectUiInfo(CSObjectTypes.UserGroupLdap)
                    {
                        IsGroup = true,
                        MemberPredicate = x => (x.Id != SystemId.BuiltInAdministratorAccount),
                        DefaultViewType = typeof(LdapGroupView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_ldap_user_group
                    },

                #endregion

                #endregion

                #region Device

                new CsObjectUiInfo(CSObjectTypes.Device)
                    {
                        DefaultViewType = typeof(DeviceView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_device,
                    },

                new CsObjectUiInfo(CSObjectTypes.DeviceMotionRegion),

                #region Device Group

                new CsObjectUiInfo(CSObjectTypes.DeviceGroup)
                    {
                        IsGroup = true,
                        DefaultViewType = typeof(GenericGroupView<DeviceGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_device_group,
                    },

                #endregion

                #region Channel

                new CsObjectUiInfo(CSObjectTypes.DeviceChannel)
                    {
                        DefaultViewType = typeof(ChannelView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_channel,
                        IsNewAllowed = false
                    },

                #region Device Channel Group

                new CsObjectUiInfo(CSObjectTypes.DeviceChannelGroup)
                    {
                        IsGroup = true,
                        DefaultViewType = typeof(GenericGroupView<DeviceChannelGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_channel_group,
                    },

                #endregion

                #endregion

                #endregion

                #region Recording

                new CsObjectUiInfo(CSObjectTypes.FileStorageProfile),

                new CsObjectUiInfo(CSObjectTypes.RecordingProfile)
                    {
                        DefaultViewType = typeof(RecordingProfileView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_recording_profile,
                    },
                
                   

                new CsObjectUiInfo(CSObjectTypes.RecordingConfig)
                    {
                        DefaultViewType = typeof(RecordingConfigView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_recording_configuration,
                    },

                #region Recording Schedule

                new CsObjectUiInfo(CSObjectTypes.RecordingSchedule)
                    {
                        DefaultViewType = typeof(RecordingScheduleView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_recording_schedule,
                    },

                new CsObjectUiInfo(CSObjectTypes.RecordingScheduleItem)
                    {
                        DefaultViewType = typeof(RecordingScheduleItemView)
                    },

                #endregion
                
                #endregion

                #region Maps

                new CsObjectUiInfo(CSObjectTypes.Resource),
                new CsObjectUiInfo(CSObjectTypes.ResourceGroup),
                
                new CsObjectUiInfo(CSObjectTypes.Map)
                    {
                        DefaultViewType = typeof(MapView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_map,
                    },

                new CsObjectUiInfo(CSObjectTypes.GeoMap)
                    {
                        DefaultViewType = typeof(GeoMapView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_geomap,
                    },

                #region Map Group

                new CsObjectUiInfo(CSObjectTypes.MapGroup)
                    {
                        IsGroup = true,
                        DefaultViewType = typeof(GenericGroupView<MapGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_map_group,
                    },

                #endregion

                #endregion

                #region Alert

                new CsObjectUiInfo(CSObjectTypes.ResourceDesktop),
                new CsObjectUiInfo(CSObjectTypes.ResourceApplication),
                new CsObjectUiInfo(CSObjectTypes.ResourceEvent)
                    {
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_rule
                    },

                #endregion

                #region Event

                new CsObjectUiInfo(CSObjectTypes.GlobalEvent)
                    {
                        DefaultViewType = typeof(GlobalEventView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_global_event,
                    },
                
                new CsObjectUiInfo(CSObjectTypes.EventCondition)
                    {
                        DefaultViewType = typeof(EventConditionView),
                        NewItemCommandTitle =  Resources.ServerModelHelpers_CsObjectInfos_New_condition,
                    },

                new CsObjectUiInfo(CSObjectTypes.EventSchedule)
                    {
                        DefaultViewType = typeof(EventScheduleView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_schedule,
                    },

                new CsObjectUiInfo(CSObjectTypes.EventScheduleItem)
                    {
                        DefaultViewType = typeof(EventScheduleItemView),
                    },

                new CsObjectUiInfo(CSObjectTypes.Event)
                    {
                        DefaultViewType = typeof(EventView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_event,
                    },
                
                new CsObjectUiInfo(CSObjectTypes.EventAction)
                    {
                        DefaultViewType = typeof(ActionView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_action,
                    },

                #endregion

                #region System

                new CsObjectUiInfo(CSObjectTypes.MailServer)
                    {
                        DefaultViewType = typeof (MailServerView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_mail_server
                    },
                
                new CsObjectUiInfo(CSObjectTypes.FailoverCluster)
                    {
                        DefaultViewType = typeof (FailoverClusterView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_failover_cluster
                    },
                
                new CsObjectUiInfo(CSObjectTypes.RecordingTemplate)
                    {
                        DefaultViewType = typeof (LayoutTemplateView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_layout_template
                    },

                new CsObjectUiInfo(CSObjectTypes.VisualGroup) 
                    {
                        IsGroup = true,
                        DefaultViewType = typeof (GenericGroupView<VisualGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_visual_group
                    },

                new CsObjectUiInfo(CSObjectTypes.Layout)
                    {
                        DefaultViewType = typeof(LayoutView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_layout
                    },
                     
                new CsObjectUiInfo(CSObjectTypes.LayoutGroup) 
                    {
                        IsGroup = true,
                        DefaultViewType = typeof (GenericGroupView<LayoutGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_layout_group
                    },

                new CsObjectUiInfo(CSObjectTypes.VideoWall)
                    {
                        DefaultViewType = typeof (VideoWallView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_video_wall
                    },
                     
                new CsObjectUiInfo(CSObjectTypes.VideoWallGroup) 
                    {
                        IsGroup = true,
                        DefaultViewType = typeof (GenericGroupView<VideoWallGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_video_wall_group
                    },

                new CsObjectUiInfo(CSObjectTypes.UserButton)
                    {
                        DefaultViewType = typeof (UserButtonView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_user_button
                    },
                     
                new CsObjectUiInfo(CSObjectTypes.UserButtonGroup) 
                    {
                        IsGroup = true,
                        DefaultViewType = typeof (GenericGroupView<UserButtonGroup>),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_user_button_group
                    },

                new CsObjectUiInfo(CSObjectTypes.ServerStorage)
                {
                    NewItemCommandTitle = "New storage",
                    DefaultViewType = typeof (ServerStorageView)
                },
                
                new CsObjectUiInfo(CSObjectTypes.ExternalService)
                    {
                    DefaultViewType = typeof (ExternalServiceView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_external_service
                    },
                
                new CsObjectUiInfo(CSObjectTypes.ExternalServiceGroup) 
                    {
                        DefaultViewType = typeof (ExternalServiceGroupView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_external_service_group
                    },

                new CsObjectUiInfo(CSObjectTypes.SharedChannel)
                    {
                        DefaultViewType = typeof (SharedChannelView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_shared_channel
                    },
                     
                new CsObjectUiInfo(CSObjectTypes.DataSource)
                    {
                        DefaultViewType = typeof (DataSourceView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_data_source
                    },

                new CsObjectUiInfo(CSObjectTypes.DataSourceProfile)
                    {
                        DefaultViewType = typeof (DataSourceProfileView),
                        NewItemCommandTitle = Resources.ServerModelHelpers_CsObjectInfos_New_data_source_profile
                    },
                     
                #endregion
            };

        /// <summary>
        /// Backs every lookup keyed by CSObjectTypes. The indexer throws KeyNotFoundException for a
        /// type that has no entry in the table.
        /// </summary>
        private static readonly Dictionary<CSObjectTypes, CsObjectUiInfo> CsObjectInfosByCsObjectType =
            CsObjectInfos.ToDictionary(x => x.CsObjectType);

        /// <summary>
        /// Entries whose base Type is null are filtered out before the dictionary is built. Those
        /// object types therefore cannot be found by CLR type, only by CSObjectTypes.
        /// </summary>
        private static readonly Dictionary<Type, CsObjectUiInfo> CsObjectInfosByObjectType =
            CsObjectInfos.Where(x => x.Type != null).ToDictionary(x => x.Type);

        /// <summary>
        /// Lists the resource types paired with each action type. Most actions have exactly one.
        /// DisplayOnVideowall has three: DeviceChannel, Map and Layout. An action type missing from
        /// this map has no key, so code that uses the indexer on it gets KeyNotFoundException.
        /// </summary>
        public static readonly IDictionary<ActionTypes, IList<ResourceType>> ActionTypeMap =
            new Dictionary<ActionTypes, IList<ResourceType>>
                {
                    {ActionTypes.FireUserEvent, new List<ResourceType> {ResourceType.GlobalEvent}},
                    {ActionTypes.SnoozeActiveForAWhile, new List<ResourceType> {ResourceType.EventCondition}},
                    {ActionTypes.ResumeActive, new List<ResourceType> {ResourceType.EventCondition}},
                    {ActionTypes.StartPtz, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.StopPtz, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.MoveToPreset, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.CameraRecord, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.MovePtz, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.PlaySound, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.OpenRelay, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.CloseRelay, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.SendEmail, new List<ResourceType> {ResourceType.MailServer}},
                    {ActionTypes.SendEmailWithSnapshot, new List<ResourceType> {ResourceType.MailServer}},
                    {ActionTypes.OpenDoor, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.FreezeMotion, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.DisplayOnVideowall, new List<ResourceType> {ResourceType.DeviceChannel, ResourceType.Map, ResourceType.Layout}},
                    {ActionTypes.ResumeMotion, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {ActionTypes.PlayRepeatedSound, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.CloseDoor, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.ToggleRelay, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.SnmpSet, new List<ResourceType> {ResourceType.Server}},
                    {ActionTypes.ControlDigitalOutput, new List<ResourceType> {ResourceType.DeviceChannel}},
                };

        /// <summary>
        /// Same shape as ActionTypeMap, but keyed by event type. For example, UserDefined pairs
        /// with UserButton and MotionStart pairs with DeviceChannel.
        /// </summary>
        public static readonly IDictionary<EventTypes, IList<ResourceType>> EventTypeMap =
            new Dictionary<EventTypes, IList<ResourceType>>
                {
                    {EventTypes.RecordingSchedule, new List<ResourceType> {ResourceType.GlobalEvent}},
                    {EventTypes.MotionDetection, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.MotionIdle, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.MotionStart, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.MotionEnd, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.Emergency, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.DeviceHealthDegraded, new List<ResourceType> {ResourceType.Server}},
                    {EventTypes.DeviceHealthNotDegraded, new List<ResourceType> {ResourceType.Server}},
                    {EventTypes.Cosec, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.MediaDatabaseMounted, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.UserDefined, new List<ResourceType> {ResourceType.UserButton}},
                    {EventTypes.SpecificRecordingSchedule, new List<ResourceType> {ResourceType.DeviceChannel}},
                    {EventTypes.MediaDatabaseFull, new List<ResourceType> {ResourceType.Server}},
                    {EventTypes.MediaDatabasePathMissing, new List<ResourceType> {ResourceType.Server}},
                };

        #endregion

        #region Public Properties

        /// <summary>
        /// The parent/child pairs of resource types that the membership methods filter. It stays
        /// null until some caller assigns it, and while it is null both methods return null.
        /// </summary>
        public static IList<RelationType> RelationTypes { get; set; }

        #endregion

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Reverse lookup from a CLR type to its entry. It throws KeyNotFoundException for a type
        /// that is not registered, including types whose entry has a null Type.
        /// </summary>
        public static CsObjectUiInfo GetCsObjectInfo(Type objectType)
        {
            return CsObjectInfosByObjectType[objectType];
        }

        /// <summary>
        /// An extension method, so it can be called as CSObjectTypes.X.GetCsObjectInfo(). It throws
        /// if the value has no entry in the table.
        /// </summary>
        public static CsObjectUiInfo GetCsObjectInfo(this CSObjectTypes csObjectTypes)
        {
            return CsObjectInfosByCsObjectType[csObjectTypes];
        }

        /// <summary>
        /// Converts the ResourceType to CSObjectTypes with ToCSObjectTypes and then looks up the
        /// table. The converted value must have an entry, or the lookup throws.
        /// </summary>
        public static CsObjectUiInfo GetCsObjectInfo(this ResourceType resourceType)
        {
            return CsObjectInfosByCsObjectType[resourceType.ToCSObjectTypes()];
        }

        /// <summary>
        /// Builds a predicate that is true for resources whose Type is a parent of the given type
        /// in RelationTypes. For example, if RelationTypes holds one pair with Parent UserGroup and
        /// Child User, then passing User gives a predicate that is true only for resources of type
        /// UserGroup.
        /// </summary>
        public static Func<IResource, bool> GetMembershipFunction(CSObjectTypes resourceType)
        {
            if (RelationTypes == null)
                return null;

            // The cast to ResourceType keeps the numeric value of the enum, so a child matches
            // only where the two enums share that value. ToList takes a snapshot, so the returned
            // closure is not affected if RelationTypes is later replaced or resized.
            var parentResourceTypes = RelationTypes
                .Where(x => (x.Child == (ResourceType) resourceType))
                .Select(x => x.Parent)
                .ToList();

            // Returns null rather than a predicate that is always false. Callers can then tell "no
            // relation exists" apart from "nothing matches".
            if (!parentResourceTypes.Any())
                return null;

            // The lambda captures the list snapshot and scans it on every call. Resources with any
            // other Type give false.
            return (x => parentResourceTypes.Any(t => t == x.Type));
        }

        /// <summary>
        /// The mirror image of GetMembershipFunction: the predicate accepts resources whose Type is
        /// a child of the given type. The rules are the same: null if RelationTypes is unset, and
        /// null if the type has no children.
        /// </summary>
        public static Func<IResource, bool> GetMemberFunction(CSObjectTypes resourceType)
        {
            if (RelationTypes == null)
                return null;

            var childResourceTypes = RelationTypes
                .Where(x => (x.Parent == (ResourceType)resourceType))
                .Select(x => x.Child)
                .ToList();

            if (!childResourceTypes.Any())
                return null;

            // This lookup is only reached once at least one child type exists. A parent type that
            // has no entry in the table would throw here.
            var predicate = CsObjectInfosByCsObjectType[resourceType].MemberPredicate;
            // For UserGroup and UserGroupLdap, the table predicate is checked first. The built-in
            // administrator account is therefore rejected even when its Type is one of the listed
            // child types.
            if (predicate != null)
                return (x => predicate(x) && (childResourceTypes.Any(t => t == x.Type)));

            // The path taken when the type's entry has no MemberPredicate: membership is decided
            // by the relation types alone.
            return (x => childResourceTypes.Any(t => t == x.Type));
        }

        /// <summary>
        /// Read from the table after converting the ResourceType to CSObjectTypes. Entries that
        /// never set IsGroup return false.
        /// </summary>
        public static bool GetIsGroup(this ResourceType resourceType)
        {
            return CsObjectInfosByCsObjectType[resourceType.ToCSObjectTypes()].IsGroup;
        }

        /// <summary>
        /// Treats an Id of 0 as "none", the same as a null reference. As an extension method it can
        /// be called on a null variable without throwing.
        /// </summary>
        public static bool IsNullOrNone(this ICSObject resource)
        {
            return (resource == null || (resource.Id == 0));
        }

        /// <summary>
        /// Returns the Name that the base info provides for the entry. It throws if the type has no
        /// entry in the table.
        /// </summary>
        public static string GetCsObjectName(this CSObjectTypes type)
        {
            return CsObjectInfosByCsObjectType[type].Name;
        }

        /// <summary>
        /// Finds the server that owns the resource with the given id, by looking at the resource's
        /// Type in entitySet. The entity set must already contain maps for Resource and for
        /// whichever concrete type applies. serverId is assigned on every path, and it is 0 when
        /// the method returns false.
        /// </summary>
        public static bool TryGetServerId(EntitySet entitySet, int id, out int serverId)
        {
            // The resource is looked up first to learn its Type. The Type then decides which typed
            // map holds the ServerId.
            var resource = entitySet.GetEntityMap<Resource>()[id];
            switch (resource.Type)
            {
                // A server resource is its own owner, so the id is returned unchanged. For
                // example, id 7 of type Server gives serverId 7.
                case ResourceType.Server:
                    serverId = id;
                    return true;

                // Channels record their owning server in ServerId on the DeviceChannel entity that
                // has the same id.
                case ResourceType.DeviceChannel:
                    serverId = entitySet.GetEntityMap<DeviceChannel>()[id].ServerId;
                    return true;
                
                // The braces give the local condition a scope of its own inside the switch
                // section. The ServerId is read the same way as for channels.
                case ResourceType.EventCondition:
                    {
                        var condition = entitySet.GetEntityMap<EventCondition>()[id];
                        serverId = condition.ServerId;
                    }
                    return true;
                
                // Any other resource type has no server found here. The method reports false with
                // serverId 0, and callers can check the result with IsNullOrNone-style zero tests.
                default:
                    serverId = 0;
                    return false;
            }
        }

        /// <summary>
        /// Lets callers write CreateEntitySet(CSObjectTypes.User, CSObjectTypes.UserGroup) without
        /// building a collection themselves.
        /// </summary>
        public static EntitySet CreateEntitySet(params CSObjectTypes[] objectTypeses)
        {
            // The cast makes overload resolution pick the IEnumerable overload. Without it, the
            // array would bind to this params method in its normal form, and the method would call
            // itself forever.
            return CreateEntitySet((IEnumerable<CSObjectTypes>)objectTypeses);
        }

        /// <summary>
        /// Creates an EntitySet holding one entity map for each table entry whose CsObjectType is
        /// among the requested types. An empty input gives an empty set. Requested types with no
        /// table entry are skipped without an error.
        /// </summary>
        public static EntitySet CreateEntitySet(IEnumerable<CSObjectTypes> objectTypeses)
        {
            var entitySet = new EntitySet();
            // The loop runs over the table, not over the input. So maps are added in table order,
            // and a type listed twice in the input is still added once. Contains is called once
            // per table entry, so a lazy input sequence is enumerated again on each of those
            // calls.
            foreach (var csObjectInfo in CsObjectInfos.Where(x => objectTypeses.Contains(x.CsObjectType)))
                entitySet.Add(csObjectInfo.Type, csObjectInfo.CreateEntityMap());
            return entitySet;
        }

        #endregion
    }
}

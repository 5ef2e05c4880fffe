/*
 * Holds the console's static helpers for selecting, creating, editing and batch-updating
 * central-server objects through modal dialogs. Most selection helpers build a resource source,
 * which is a predicate, a delegate or a data-set query, and pass it to one of three
 * SelectAddableResource overloads. Those overloads show a resource list, may add a none entry and
 * create actions, and write the choice back through a ref parameter. Batch helpers first change
 * the local objects, then collect them into one UpdateRequest and send it through UpdateObjects.
 * UpdateObjects reports any server error to the operator and returns null after a caught
 * GarvanexException. Shared state lives in Globals.CurrentSession: its data reader supplies cached
 * and fetched objects, and its data manager sends requests.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Exceptions;
using static Garvanex.Infrastructure.Utililities.CollectionHelpers;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.MainView.About;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.EventActionRules;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery;
using Garvanex.Views;
using CentralServer;
using Quanelin.DomainResources;
using Garvanex.Maps;
using Garvanex.Shell.Views.Login;

using Action = CentralServer.Action;
using Resource = CentralServer.Resource;
using ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Provides utility methods for the console.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Assigns a server to one or more devices
        /// </summary>
        /// <param name="devices">Devices to Asssign Server to</param>
        /// <returns>True if changes are saved, false otherwise</returns>
        public static bool AssignServer(IEnumerable<Device> devices)
        {
            // SelectServerForDevice is called with allowNone and refresh both true, so the list
            // includes a none entry and servers are read with GetData instead of the cached set. A
            // false return leaves the devices untouched and sends nothing.
            IResource resource = null;
            if (!SelectServerForDevice(ref resource, true, true))
            {
                return false;
            }

            var request = new UpdateRequest();

            // ParentId is set on the caller's own Device objects before anything is sent, so they
            // keep the new value even if the update fails. The Id is copied from whichever entry
            // was chosen, including the none entry. Each device adds one Update entry to a single
            // batch request.
            foreach (Device device in devices)
            {
                device.ParentId = resource.Id;
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, device));
            }

            // Success needs a non-null result, meaning no GarvanexException was caught, and an
            // ErrorCode of zero. Any failure has already been shown to the operator inside
            // UpdateObjects.
            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Enables events
        /// </summary>
        /// <param name="rules">The rules.</param>
        /// <returns>True if changes are saved, false otherwise</returns>
        public static bool EnableEvents(IList<EventActionRule> rules)
        {
            // All rules go into one batch request. An empty list still produces an empty request,
            // and it is still sent to the server.
            var request = new UpdateRequest();

            foreach (EventActionRule rule in rules)
            {
                // Enabled is changed on the passed objects before the request is built, and it is
                // not restored if saving fails.
                rule.Enabled = true;
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, rule));
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Disables events
        /// </summary>
        /// <param name="rules">The rules.</param>
        /// <returns>True if changes are saved, false otherwise</returns>
        public static bool DisableEvents(IList<EventActionRule> rules)
        {
            // Counterpart of EnableEvents that clears Enabled. The same batching and the same
            // success rule apply.
            var request = new UpdateRequest();

            foreach (EventActionRule rule in rules)
            {
                rule.Enabled = false;
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, rule));
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Sends the request to the central server and shows the operator any failure. It returns
        /// null when the call threw a GarvanexException. Otherwise it returns the result, which may
        /// carry a nonzero ErrorCode.
        /// </summary>
        public static UpdateResult UpdateObjects(this UpdateRequest request)
        {
            try
            {
                // The whole request is sent as one batch. Only GarvanexException is caught below,
                // so any other exception from the data manager reaches the caller.
                var updateResult = Globals.CurrentSession.DataManager.UpdateObjects(request);
                if (updateResult.ErrorCode != 0)
                {
                    // operationText stays empty when no request entry matches the failing cookie.
                    // In that case the error text carries only the numeric code and the server's
                    // message.
                    string operationText = string.Empty;
                    var errorMessage = CSException.GetErrorMessage(updateResult.ErrorCode);

                    // The result's Cookie identifies which entry in the batch failed. Example: for
                    // entries with cookies 5 and 6 and a result cookie of 6, the message names the
                    // second entry's object. FirstOrDefault yields null when no entry matches.
                    int cookie = updateResult.Cookie;
                    var requestObject = request.UpdateRequestObjects.FirstOrDefault(x => x.Cookie == cookie);
                    if (requestObject != null)
                    {
                        var targetObject = requestObject.CSObject;
                        // A target that is an IResource is named by its Type and Title, plus its
                        // Id unless the operation is New. Any other object falls back to its
                        // ObjectType and Id.
                        var resource = targetObject as IResource;

                        string name;
                        // New entries use formats without an Id. Delete and every other operation
                        // type share the same format, which includes the Id.
                        switch (requestObject.OperationType)
                        {
                            case RequestOperationType.New:
                                name = resource != null ? 
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_Resource_Format, resource.Type, resource.Title) :
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_NoResource_Format, targetObject.ObjectType);
                                break;

                            case RequestOperationType.Delete:
                                name = resource != null ? 
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format, resource.Type, resource.Id, resource.Title):
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format, targetObject.ObjectType, targetObject.Id);
                                break;

                            default:
                                name = resource != null ? 
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format, resource.Type, resource.Id, resource.Title) :
                                    string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format, targetObject.ObjectType, targetObject.Id);
                                break;
                        }

                        // A second switch wraps that name in a sentence for the operation.
                        // Operation types other than Update, Delete and New use the default
                        // format.
                        switch (requestObject.OperationType)
                        {
                            case RequestOperationType.Update:
                                operationText = string.Format(Resources.Utils_UpdateObjects_OperationType_Update, name);
                                break;

                            case RequestOperationType.Delete:
                                operationText = string.Format(Resources.Utils_UpdateObjects_OperationType_Delete, name);
                                break;

                            case RequestOperationType.New:
                                operationText = string.Format(Resources.Utils_UpdateObjects_OperationType_New, name);
                                break;

                            default:
                                operationText = string.Format(Resources.Utils_UpdateObjects_OperationType_Default, name);
                                break;
                        }
                    }

                    // The same error text format is used here and in the catch block, so both
                    // paths show an operation text, a numeric code and a message.
                    var text = string.Format(Resources.Utils_UpdateObjects_Error_Text, operationText, updateResult.ErrorCode, errorMessage);
                    DialogUtils.ShowError(text, caption: Resources.Utils_UpdateObjects_Server_Error, title: Resources.Utils_UpdateObjects_Error);
                }

                return updateResult;
            }
            catch (GarvanexException exception)
            {
                var operationText = string.Empty;
                // The numeric code comes from an inner CSException when there is one, and is 0
                // otherwise. The exception's own Message takes the place of the server error
                // message.
                var csException = exception.InnerException as CSException;
                var text = string.Format(Resources.Utils_UpdateObjects_Error_Text, operationText, csException != null ? csException.ErrorCode : 0, exception.Message);
                DialogUtils.ShowError(text, caption: Resources.Utils_UpdateObjects_Server_Error, title: Resources.Utils_UpdateObjects_Error);
            }

            // Reached only after a caught GarvanexException. Every caller in this class treats
            // null as a failure.
            return null;
        }

        /// <summary>
        /// Shows the add-to-group selector for the given resources. It returns the view model's
        /// Result converted to bool, not the value returned by ShowDialogView.
        /// </summary>
        public static bool AssignGroup(CSObjectTypes resourceType, IList<IResource> resources)
        {
            var viewModel = new AddToGroupSelectorViewModel(resourceType, resources);
            
            var view = new ResourceView() {ViewModel = viewModel, TableCaption = Resources.Utils_AssignGroup_TableCaption};
            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };
            DialogUtils.ShowDialogView(viewWrapper);
            return (bool)viewModel.Result;
        }

        /// <summary>
        /// Loads the group's Relation objects from the server and deletes every relation whose
        /// ChildId equals the Id of any given member, all in one batch. Members with no matching
        /// relation are skipped. If none match, an empty request is still sent.
        /// </summary>
        public static bool RemoveFromGroup(IResource group, IList<IResource> members)
        {
            var request = new ObjectRequestEx();
            request.Resources.Add(group);
            request.ObjectTypes.Add(CSObjectTypes.Relation);
            // GetObjects asks the server for Relation objects of the group. The relations are then
            // taken from the result with GetCsObjects<Relation>.
            var result = Globals.CurrentSession.DataManager.GetObjects(request);

            var updateRequest = new UpdateRequest();
            // Matching is by Id only. Each relation is compared against every member, so the cost
            // grows with relations times members.
            var relationsToDelete = result.GetCsObjects<Relation>().Where(relation => members.Any(x => x.Id == relation.ChildId));
            foreach (var updateRequestObject in relationsToDelete.Select(relation => new UpdateRequestObject(RequestOperationType.Delete, relation)))
            {
                updateRequest.UpdateRequestObjects.Add(updateRequestObject);
            }

            var updateResult = UpdateObjects(updateRequest);
            return result != null && updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Generic shortcut that passes typeof(T) to CreateCSObject. T only has to implement
        /// ICSObject.
        /// </summary>
        public static CsObjectViewDialogResult CreateResource<T>(ResourceContext context) where T : ICSObject
        {
            return CreateCSObject(typeof(T), context);
        }

        /// <summary>
        /// Creates a new object through the type's default editor view, shown modally. It returns
        /// null when the type has no DefaultViewType, so callers must handle null as well as a
        /// declined dialog.
        /// </summary>
        public static CsObjectViewDialogResult CreateCSObject(Type objectType, ResourceContext context)
        {
            ServerModelHelpers.CsObjectUiInfo info = ServerModelHelpers.GetCsObjectInfo(objectType);
            if (info.DefaultViewType != null)
            {
                IView view = (IView)Activator.CreateInstance(info.DefaultViewType);
                // The view's ViewModel must implement ICsObjectEditorProvider, or the explicit
                // cast throws InvalidCastException.
                var csObjectEditorProvider = (ICsObjectEditorProvider)view.ViewModel;
                ICsObjectEditor editor = csObjectEditorProvider.CsObjectEditor;
                // Context is assigned before CreateObject, so the editor already holds it when the
                // new object is made.
                editor.Context = context;
                editor.CreateObject();
                // The modal result is cast to CsObjectViewDialogResult. The selector helpers read
                // the created object's Id from this result.
                return (CsObjectViewDialogResult)DialogUtils.ShowDialogView(view);
            }

            return null;
        }

        /// <summary>
        /// Extension method that opens the default editor view for the object's runtime type, loads
        /// the existing object into it, and shows it with the given taskbar, position and screen
        /// options. It returns null when that type has no default view.
        /// </summary>
        public static CsObjectViewDialogResult EditCSObject(this ICSObject csObject, bool showInTaskbar = false, FormStartPosition formStartPosition = FormStartPosition.CenterParent, Screen screen = null)
        {
            ServerModelHelpers.CsObjectUiInfo info = ServerModelHelpers.GetCsObjectInfo(csObject.GetType());
            if (info.DefaultViewType != null)
            {
                IView view = (IView)Activator.CreateInstance(info.DefaultViewType);
                var csObjectEditorProvider = (ICsObjectEditorProvider)view.ViewModel;
                ICsObjectEditor editor = csObjectEditorProvider.CsObjectEditor;
                // This path uses LoadObject where CreateCSObject uses CreateObject, and it passes
                // no ResourceContext to the editor.
                editor.LoadObject(csObject);
                return (CsObjectViewDialogResult)DialogUtils.ShowDialogView(view, showInTaskbar, formStartPosition, screen);
            }

            return null;
        }

        /// <summary>
        /// Creates multiple IP devices.
        /// </summary>
        /// <returns>A ViewDialogResult instance.</returns>
        public static ViewDialogResult CreateMultipleIpDevices()
        {
            var view = new Garvanex.Shell.Views.Wizards.MultipleDevices.MultipleDeviceView();
            // A null dialog result is replaced by a ViewDialogResult built with false, so callers
            // never receive null.
            var dialogResult = DialogUtils.ShowDialogView(view) ?? new ViewDialogResult(false);

            return dialogResult;
        }

        /// <summary>
        /// Performs the device auto discovery.
        /// </summary>
        /// <returns>A DeviceAutoDiscoveryResult instance.</returns>
        public static DeviceAutoDiscoveryResult PerformDeviceAutodiscovery()
        {
            var view = new DeviceAutoDiscoveryView();
            DeviceAutoDiscoveryViewModel viewModel = view.ViewModel;
            // The scan is started before any dialog appears. If the view model is no longer
            // searching right after the command runs, its Result is returned directly and the
            // wizard is never shown.
            viewModel.StartScanCommand.Execute(null);
            if (!viewModel.IsSearching)
            {
                return (DeviceAutoDiscoveryResult)viewModel.Result;
            }

            // Otherwise the wizard is shown modally. A null result becomes an empty
            // DeviceAutoDiscoveryResult, so this branch never returns null.
            var dialogResult = (DeviceAutoDiscoveryResult)DialogUtils.ShowDialogView(view) ?? new DeviceAutoDiscoveryResult();
            return dialogResult;
        }

        /// <summary>
        /// Performs the server search.
        /// </summary>
        /// <returns>A ServerAutoDiscoveryResult instance.</returns>
        public static ServerAutoDiscoveryResult PerformServerSearch()
        {
            // A null dialog result is replaced by an empty ServerAutoDiscoveryResult, so callers
            // always get an object.
            var dialogResult = (ServerAutoDiscoveryResult)DialogUtils.ShowDialogView(new Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.ServerAutoDiscoveryView()) ?? new ServerAutoDiscoveryResult();
            return dialogResult;
        }

        /// <summary>
        /// Offers every cached DeviceChannel, with no none entry and no create actions. An
        /// eight-argument call with a parameterless delegate resolves to the private delegate-based
        /// overload.
        /// </summary>
        public static bool SelectChannel(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectChannel_Caption,
                                         Resources.Utils_SelectChannel_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetCachedData<DeviceChannel>().Values,
                                         null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Shows the same list as the simpler overload, narrowed to one server when serverId has a
        /// value; a null serverId keeps every channel. With allowNone, a none entry is placed ahead
        /// of the channels. A null caption falls back to the standard channel caption.
        /// </summary>
        public static bool SelectChannel(ref IResource resource, int? serverId, bool allowNone, string caption = null)
        {
            if (caption == null)
            {
                caption = Resources.Utils_SelectChannel_Caption;
            }
            return SelectAddableResource(ref resource,
                                         caption,
                                         Resources.Utils_SelectChannel_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetCachedData<DeviceChannel>().Values.Where(x => serverId.HasValue ? x.ServerId == serverId : true),
                                         allowNone ? new DefaultResource(CSObjectTypes.DeviceChannel, ResourceType.DeviceChannel, Resources.Utils_SelectChannel_Title_None, 0) : null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Selects from cached DataSourceProfile objects, with an optional none entry and no
        /// creation.
        /// </summary>
        public static bool SelectDataSourceProfile(ref IResource resource, bool allowNone)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectDataSourceProfile_Caption,
                                         Resources.Utils_SelectDataSourceProfile_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetCachedData<DataSourceProfile>().Values,
                                         allowNone ? new DefaultResource(CSObjectTypes.DataSourceProfile, ResourceType.DataSourceProfile, Resources.Utils_SelectDataSourceProfile_Title_None, 0) : null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Selects from cached DataSource objects, with an optional none entry and no create
        /// actions.
        /// </summary>
        public static bool SelectDataSource(ref IResource resource, bool allowNone)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectDataSource_Caption,
                                         Resources.Utils_SelectDataSource_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetCachedData<DataSource>().Values,
                                         allowNone ? new DefaultResource(CSObjectTypes.DataSource, ResourceType.DataSource, Resources.Utils_SelectDataSource_Title_None, 0) : null,
                                         null,
                                         false,
                                         null);
        }

        // Returns the main stream channels of a server, but not the targetChannel itself, nor any audio sources.
        public static bool SelectChannelAudioSource(ref IResource resource, DeviceChannel targetChannel, bool allowNone = true, string caption = null)
        {

            // Runs each time the selector asks for items, so it reads the cache at that moment. A
            // channel qualifies when it is not the target, has the target's nonzero ServerId and
            // AudioSourceId 0, has a device, and that device's model lacks StreamingSupported.
            // Example: if targetChannel.ServerId is 0, no channel can qualify, and the list holds
            // only the optional none entry.
            IEnumerable<IResource> GetAudioSourceCandidates()
            {
                var result = new List<IResource>();
                var data = Globals.CurrentSession.DataReader.GetCachedData<DeviceChannel>();
                foreach (DeviceChannel channel in data.Values)
                {
                    if (channel.Id != targetChannel.Id && channel.ServerId != 0 && channel.ServerId == targetChannel.ServerId && channel.AudioSourceId == 0)
                    {
                        // A channel whose GetDevice returns null is skipped instead of causing a
                        // failure.
                        var device = channel.GetDevice();
                        if (device != null)
                        {
                            var model = device.GetDeviceModel();
                            if (!model.Capabilities.HasFlag(DeviceModelCapabilities.StreamingSupported))
                            {
                                result.Add(channel);
                            }
                        }
                    }
                }
                return result;
            }
            if (caption == null)
            {
                caption = Resources.Utils_SelectChannel_Caption;
            }
            return SelectAddableResource(ref resource,
                                         caption,
                                         Resources.Utils_SelectChannel_TableCaption,
                                         GetAudioSourceCandidates,
                                         allowNone ? new DefaultResource(CSObjectTypes.DeviceChannel, ResourceType.DeviceChannel, Resources.Utils_SelectChannel_Title_None, 0) : null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Lists cached channels whose ParentId is 0, minus those in taken. Except compares through
        /// ResourceEqualityComparer instead of by reference, and it also drops duplicate items.
        /// </summary>
        public static bool SelectDetachedChannel(ref IResource resource, IEnumerable<IResource> taken)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectDetachedChannel_Caption,
                                         Resources.Utils_SelectDetachedChannel_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetCachedData<DeviceChannel>().Values.Where(x => x.ParentId == 0).Except(taken, new ResourceEqualityComparer()),
                                         null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Predicate-based calls pass nine arguments and reach the public overload. That overload
        /// reads GetData&lt;Resource&gt; each time the list is built and keeps only the matching
        /// types. This selector always offers a none entry but no create action, because
        /// isNewAvailable is false.
        /// </summary>
        public static bool SelectOrganization(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectOrganization_Caption,
                                         Resources.Utils_SelectOrganization_TableCaption,
                                         x => x.Type == ResourceType.Organization,
                                         new DefaultResource(CSObjectTypes.Organization, ResourceType.Organization, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.Organization },
                                         false,
                                         null,
                                         null);
        }

        /// <summary>
        /// Offers create actions for both RecordingProfile and RecordingSchedule; each type is kept
        /// only if its UI info allows new objects. There is no none entry.
        /// </summary>
        public static bool SelectRecordingProfileOrSchedule(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectRecordingProfileOrSchedule_Caption,
                                         Resources.Utils_SelectRecordingProfileOrSchedule_TableCaption,
                                         x => x.Type == ResourceType.RecordingProfile || x.Type == ResourceType.RecordingSchedule,
                                         null,
                                         new List<ResourceType> { ResourceType.RecordingProfile, ResourceType.RecordingSchedule },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// With allowNone, a DefaultResource is put ahead of the list as the none choice. Both User
        /// and UserGroup may be created from the dialog where their type info allows it.
        /// </summary>
        public static bool SelectUserOrUserGroup(ref IResource resource, bool allowNone)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectUserOrUserGroup_Caption,
                                         Resources.Utils_SelectUserOrUserGroup_TableCaption,
                                         x => x.Type == ResourceType.User || x.Type == ResourceType.UserGroup,
                                         allowNone ? new DefaultResource(CSObjectTypes.ScriptParameter, ResourceType.ScriptParameter, Resources.Utils_SelectUserOrUserGroup_Title_None, 0) : null,
                                         new List<ResourceType> { ResourceType.User, ResourceType.UserGroup },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Shows recording configs only, with creation offered and no none entry.
        /// </summary>
        public static bool SelectRecordingConfig(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectRecordingConfig_Caption,
                                         Resources.Utils_SelectRecordingConfig_TableCaption,
                                         x => x.Type == ResourceType.RecordingConfig,
                                         null,
                                         new List<ResourceType> { ResourceType.RecordingConfig },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Shows recording profiles only, with creation offered and no none entry.
        /// </summary>
        public static bool SelectRecordingProfile(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectRecordingProfile_Caption,
                                         Resources.Utils_SelectRecordingProfile_TableCaption,
                                         x => x.Type == ResourceType.RecordingProfile,
                                         null,
                                         new List<ResourceType> { ResourceType.RecordingProfile },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Offers exactly the caller's list, read through the delegate when the selector requests
        /// items. There is no none entry and no creation.
        /// </summary>
        public static bool SelectExternalServiceGroup(ref IResource resource, IList<IResource> resources)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectExternalServiceGroup_Caption,
                                         Resources.Utils_SelectExternalServiceGroup_TableCaption,
                                         () => resources,
                                         null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Passing getTypes makes the public overload refresh ScriptParameter and ExternalService
        /// in the cache before it filters cached resources. Without getTypes it would call
        /// GetData&lt;Resource&gt; instead.
        /// </summary>
        public static bool SelectExternalService(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectExternalService_Caption,
                                         Resources.Utils_SelectExternalService_TableCaption,
                                         x => x.Type == ResourceType.ExternalService,
                                         null,
                                         null,
                                         false,
                                         new[] { CSObjectTypes.ExternalService },
                                         null);
        }

        /// <summary>
        /// Shows video walls only; creation is offered and there is no none entry.
        /// </summary>
        public static bool SelectVideoWallForPopupObjectAction(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectVideoWallForPopupObjectAction_Select_videowall,
                                         Resources.Utils_SelectVideoWallForPopupObjectAction_Available_videowalls,
                                         x => x.Type == ResourceType.VideoWall,
                                         null,
                                         new List<ResourceType> { ResourceType.VideoWall },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// The caller supplies the default entry, which may be null to leave out a none choice.
        /// Maps can be created from the dialog.
        /// </summary>
        public static bool SelectMapForHighlighOnMapAction(ref IResource resource, IResource defaultResource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectMapForHighlighOnMapAction_Select_map,
                                         Resources.Utils_SelectMapForHighlighOnMapAction_Available_maps,
                                         x => x.Type == ResourceType.Map,
                                         defaultResource,
                                         new List<ResourceType> { ResourceType.Map },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Shows any server, with a none entry and no creation. SelectServerNoNone shows the same
        /// list without the none entry.
        /// </summary>
        public static bool SelectServer(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectServer_Caption,
                                         Resources.Utils_AssignServer_TableCaption,
                                         x => x.Type == ResourceType.Server,
                                         new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.Server },
                                         false,
                                         null,
                                         null);
        }

        /// <summary>
        /// For places where a server is mandatory: the list has no none entry and creation is not
        /// offered.
        /// </summary>
        public static bool SelectServerNoNone(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectServer_Caption,
                                         Resources.Utils_AssignServer_TableCaption,
                                         x => x.Type == ResourceType.Server,
                                         null,
                                         new List<ResourceType> { ResourceType.Server },
                                         false,
                                         null,
                                         null);
        }

        /// <summary>
        /// Shows networks with a default entry and creation allowed. Because getTypes is given,
        /// Network and ScriptParameter are refreshed before each listing.
        /// </summary>
        public static bool SelectNetwork(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectNetwork_Caption,
                                         Resources.Utils_SelectNetwork_TableCaption,
                                         x => x.Type == ResourceType.Network,
                                         new DefaultResource(CSObjectTypes.Network, ResourceType.Network, Resources.Utils_SelectNetwork_ResourceType_Network_Title, 0),
                                         new List<ResourceType> { ResourceType.Network },
                                         true,
                                         new List<CSObjectTypes> { CSObjectTypes.Network },
                                         null);
        }

        /// <summary>
        /// Parameterless overload that reads external service groups from the resources instead of
        /// a caller list. It adds an empty-group default entry and allows creation.
        /// </summary>
        public static bool SelectExternalServiceGroup(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectExternalServiceGroup_Caption,
                                         Resources.Utils_SelectExternalServiceGroup_TableCaption,
                                         x => x.Type == ResourceType.ExternalServiceGroup,
                                         new DefaultResource(CSObjectTypes.ExternalServiceGroup, ResourceType.ExternalServiceGroup, Resources.ExternalServiceDetailViewModel_GroupTitle_Empty, 0),
                                         new List<ResourceType> { ResourceType.ExternalServiceGroup },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Shows event schedules with a none entry and creation allowed.
        /// </summary>
        public static bool SelectEventSchedule(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectEventSchedule_Caption,
                                         Resources.Utils_SelectEventSchedule_TableCaption,
                                         x => x.Type == ResourceType.EventSchedule,
                                         new DefaultResource(CSObjectTypes.EventSchedule, ResourceType.EventSchedule, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.EventSchedule },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Condition ids are collected once, at call time, from GetData&lt;EventCondition&gt; for
        /// the given server. The SortedSet drops duplicates and answers Contains quickly. The
        /// resource list itself is read lazily and filtered to those ids. The context carrying the
        /// server is passed on, so it reaches CreateCSObject when a new object is requested.
        /// </summary>
        public static bool SelectEventCondition(ref IResource resource, IResource server)
        {
            var conditionIds = new SortedSet<int>();

            var data = Globals.CurrentSession.DataReader.GetData<EventCondition>();
            // server must not be null, because its Id is read for every condition.
            foreach (EventCondition resource1 in data.Values.Where(x => x.ServerId == server.Id))
            {
                conditionIds.Add(resource1.Id);
            }

            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectEventCondition_Caption,
                                         Resources.Utils_SelectEventCondition_TableCaption,
                                         () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => conditionIds.Contains(x.Id)),
                                         new DefaultResource(CSObjectTypes.EventAction, ResourceType.EventAction, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.EventAction },
                                         true,
                                         new ResourceContext {Server = server});
        }

        /// <summary>
        /// When ActionTypeMap does not contain the action type, the method returns false without
        /// showing a dialog, and resource is unchanged. Otherwise the mapped resource types decide
        /// both which resources are listed and which types may be created. A none entry is offered
        /// unless targetUse is MustHaveOne.
        /// </summary>
        public static bool SelectActionTarget(ref IResource resource, ActionTypes actionType, UseOption targetUse)
        {

            if (ServerModelHelpers.ActionTypeMap.ContainsKey(actionType))
            {
                var resourceTypes = ServerModelHelpers.ActionTypeMap[actionType];

                return SelectAddableResource(ref resource,
                                             Resources.Utils_SelectFailoverServer_Caption,
                                             Resources.Utils_TableCaption_AvailableResources,
                                             () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => resourceTypes.Contains(x.Type)),
                                             targetUse != UseOption.MustHaveOne ? ServerModelHelpers.NoneResource : null,
                                             resourceTypes.ToList(),
                                             true,
                                             null);
            }

            return false;
        }

        /// <summary>
        /// Variant that lists candidates from context.DataSet instead of the server. The data-set
        /// lambda selects the private overload that reads context.DataSet, so context and its
        /// DataSet must both be set.
        /// </summary>
        public static bool SelectActionTarget2(ref IResource resource, ActionTypes actionType, UseOption targetUse, ResourceContext context)
        {

            if (ServerModelHelpers.ActionTypeMap.ContainsKey(actionType))
            {
                var resourceTypes = ServerModelHelpers.ActionTypeMap[actionType];

                return SelectAddableResource(ref resource,
                    Resources.Utils_SelectFailoverServer_Caption,
                    Resources.Utils_TableCaption_AvailableResources,
                    d => d.Resources.Where(x => resourceTypes.Contains(x.CsObject.Type)).Select(x => x.CsObject),
                    targetUse != UseOption.MustHaveOne ? ServerModelHelpers.NoneResource : null,
                    resourceTypes.ToList(),
                    true,
                    context);
            }

            return false;
        }

        /// <summary>
        /// Same shape as SelectActionTarget, but keyed by EventTypeMap and sourceUse. Unmapped
        /// event types return false, and MustHaveOne suppresses the none entry.
        /// </summary>
        public static bool SelectEventSource(ref IResource resource, EventTypes eventType, UseOption sourceUse)
        {

            if (ServerModelHelpers.EventTypeMap.ContainsKey(eventType))
            {
                var resourceTypes = ServerModelHelpers.EventTypeMap[eventType];

                return SelectAddableResource(ref resource,
                                             Resources.Utils_SelectEventSource_Caption,
                                             Resources.Utils_TableCaption_AvailableResources,
                                             () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => resourceTypes.Contains(x.Type)),
                                             sourceUse != UseOption.MustHaveOne ? ServerModelHelpers.NoneResource : null,
                                             resourceTypes.ToList(),
                                             true,
                                             null);
            }

            return false;
        }

        /// <summary>
        /// Shows failover clusters with a none entry and creation allowed.
        /// </summary>
        public static bool SelectFailoverCluster(ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectFailoverCluster_Caption,
                                         Resources.Utils_SelectFailoverCluster_TableCaption,
                                         x => x.Type == ResourceType.FailoverCluster,
                                         new DefaultResource(CSObjectTypes.FailoverCluster, ResourceType.FailoverCluster, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.FailoverCluster },
                                         true,
                                         null,
                                         null);
        }

        /// <summary>
        /// Lists servers that are not failover nodes and lack the RedundantArchive role. refresh
        /// chooses GetData over GetCachedData when the list is built, and allowNone adds the none
        /// entry. No create actions are offered.
        /// </summary>
        public static bool SelectServerForDevice(ref IResource resource, bool allowNone = true, bool refresh = false)
        {
            Func<Server, bool> predicate = s => !s.IsFailoverNode() && !ServerHelpers.HasRole(s, ServerRoles.RedundantArchive);

            // The source is evaluated only when the selector asks for items. It is wrapped in
            // another lambda below to match the delegate parameter.
            Func<IEnumerable<IResource>> source = () =>
                {
                    var servers = refresh ? Globals.CurrentSession.DataReader.GetData<Server>() : Globals.CurrentSession.DataReader.GetCachedData<Server>();
                    var items = servers.Values.Where(predicate);
                    return items;
                };

            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectServer_Caption,
                                         Resources.Utils_AssignServer_TableCaption,
                                         () => source(),
                                         allowNone ? new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.Utils_AssignServer_Title_None, 0) : null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Candidates exclude the central server, servers with the RedundantArchive role, and any
        /// server with a nonzero FailoverClusterId. Data is fetched with GetData, and there is no
        /// none entry.
        /// </summary>
        public static bool SelectServerNoFailoverCluster(ref IResource resource)
        {
            Func<Server, bool> predicate = x => !x.IsCentral() && !ServerHelpers.HasRole(x, ServerRoles.RedundantArchive) && x.FailoverClusterId == 0;

            Func<IEnumerable<IResource>> source = () =>
                {
                    var data = Globals.CurrentSession.DataReader.GetData<Server>();
                    var items = data.Values.Where(predicate);
                    return items;
                };

            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectServer_Caption,
                                         Resources.Utils_AssignServer_TableCaption,
                                         () => source(),
                                         null,
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Lists non-central failover nodes whose FailoverClusterId equals the given id, with a
        /// none entry. Unlike the other selectors, the ref parameter comes second here.
        /// </summary>
        public static bool SelectFailoverServer(int failoverClusterId, ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectServer_Caption,
                                         Resources.Utils_TableCaption_AvailableResources,
                                         () => Globals.CurrentSession.DataReader.GetData<Server>().Values.Where( x => !x.IsCentral() && x.FailoverClusterId == failoverClusterId && x.IsFailoverNode()),
                                         new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.Utils_AssignServer_Title_None, 0),
                                         null,
                                         false,
                                         null);
        }

        /// <summary>
        /// Lists the data set's actions of the given type. The context reuses dataSet, passes an
        /// Action of that type as CopyFrom, and sets IsActionTypeFixed. The data-set overload then
        /// looks up a newly created action in that same dataSet.
        /// </summary>
        public static bool SelectAction(ActionTypes actionType, CsObjectDataSet dataSet, ref IResource resource)
        {
            return SelectAddableResource(ref resource,
                                         Resources.Utils_SelectAction_Caption,
                                         Resources.Utils_SelectAction_TableCaption,
                                         d => d.Actions.Where( x => x.CsObject.ActionType == actionType).Select(x=> x.CsObject),
                                         new DefaultResource(CSObjectTypes.Action, ResourceType.Action, Resources.Utils_AssignServer_Title_None, 0),
                                         new List<ResourceType> { ResourceType.Action },
                                         true,
                                         new ResourceContext{ DataSet = dataSet, CopyFrom = new Action{ActionType = actionType}, IsActionTypeFixed = true} );
        }

        public static bool CreateReplications(IList<DeviceChannel> channels)
        {
            // First throws InvalidOperationException when no cached DeviceModel has
            // StreamingSupported. The model it finds supplies the ModelId and ConfigFlags of every
            // new device.
            DeviceModel replicator = Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().Values.First(x => x.Capabilities.HasFlag(DeviceModelCapabilities.StreamingSupported));
            // dataSet is a copy of the cached devices and channels. dataSet1 starts empty and
            // collects the objects created in this call. Indices are built on both before any
            // title lookup runs.
            EntitySet dataSet = Globals.CurrentSession.DataReader.CopyFromCache(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
            foreach (var entityMap in dataSet.Values)
            {
                entityMap.CreateIndices();
            }

            var dataSet1 = ServerModelHelpers.CreateEntitySet(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
            foreach (var entityMap in dataSet1.Values)
            {
                entityMap.CreateIndices();
            }

            // One manager and one naming strategy serve the whole batch, so every generated title
            // is checked against the same two data sets.
            ResourceUniqueStringsManager uniqueStringManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };

            var request = new UpdateRequest();

            foreach (var channel in channels)
            {
                // Titles must be unique across existing and newly created objects, so both sets
                // are searched. Each new object is added to dataSet1 right after it is built.
                // Example: for two channels with the same title, the second device receives a
                // different title from the naming strategy, because the first one is already in
                // dataSet1.
                string deviceTitle = uniqueStringManager.GetUniqueValue<Device, string>(new[] { dataSet1, dataSet }, "Title", string.Format(Resources.Utils_CreateReplications_DeviceTitle_Format, channel.Title), uniqueStringManager.ResourceTitleUniquenssStrategy);
                Device device = new Device
                    {
                        Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                        ModelId = replicator.Id,
                        ConfigFlags = replicator.Capabilities,
                        Title = deviceTitle
                    };
                dataSet1[typeof(Device)].AddObject(device.Id, device);
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.New, device));

                // The channel title is derived from the device title just chosen, then made unique
                // among channels in the same way.
                string channelTitle = uniqueStringManager.GetUniqueValue<DeviceChannel, string>(new[] { dataSet1, dataSet }, "Title", deviceTitle, uniqueStringManager.ResourceTitleUniquenssStrategy);
                // The new channel points back to its source through ReplicationChannelId, sits
                // under the new device via ParentId, and keeps the source channel's
                // OrganizationId.
                DeviceChannel chan = new DeviceChannel
                    {
                        Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                        ParentId = device.Id,
                        ReplicationChannelId = channel.Id,
                        Title = channelTitle,
                        OrganizationId = channel.OrganizationId
                    };
                dataSet1[typeof(DeviceChannel)].AddObject(chan.Id, chan);
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.New, chan));
            }

            // All devices and channels are sent in one batch of New operations. If the loop
            // throws, nothing reaches the server.
            var result = UpdateObjects(request);
            return result != null && result.ErrorCode == 0;
        }

        /// <summary>
        /// Sets FailoverClusterId on the given servers in place, then saves them in one batch. The
        /// local objects keep the new value even if saving fails.
        /// </summary>
        public static bool AssignFailoverClusterId(IList<Server> servers, int failoverClusterId)
        {
            var request = new UpdateRequest();

            foreach (var server in servers)
            {
                server.FailoverClusterId = failoverClusterId;
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, server));
            }


            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Decides which channels should alert on motion, given their main-stream and/or substream
        /// recording configs. It asks once whether to enable motion detection on those whose MDMode
        /// is Disabled. It returns false only when the operator cancels, and true otherwise,
        /// including when neither check is requested. devices must contain the ParentId of every
        /// channel that gets updated.
        /// </summary>
        public static bool CheckMotionDetection(IList<DeviceChannel> channels, IDictionary<int, Device> devices, bool checkMainSteam, bool checkSubstream)
        {
            if (!checkMainSteam && !checkSubstream)
            {
                return true;
            }

            // One flag per channel, indexed like channels. A flag is set to true when any checked
            // config leads to a profile with AlertOnMotion.
            var proposedAlerts = new List<bool>(Enumerable.Repeat(false, channels.Count));

            var objectRequest = new ObjectRequestEx();
            objectRequest.ObjectTypes.Add(CSObjectTypes.RecordingScheduleItem);

            // First pass: collects each distinct schedule referenced by the checked configs, so
            // their RecordingScheduleItem objects come back in a single server request. Channels
            // with ParentId 0 are skipped in both passes.
            for (int i = 0; i < channels.Count; i++)
            {
                DeviceChannel channel = channels[i];
                if (channel.ParentId != 0)
                {
                    if (checkMainSteam)
                    {
                        RecordingConfig recordingConfig = Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(channel.RecordingGroupId);
                        if (recordingConfig.ScheduleId != 0)
                        {
                            RecordingSchedule schedule = Globals.CurrentSession.DataReader.GetCachedItem<RecordingSchedule>(recordingConfig.ScheduleId);
                            // Contains on the request's resource list keeps a schedule from being
                            // added twice when several channels share it.
                            if (!objectRequest.Resources.Contains(schedule))
                            {
                                objectRequest.Resources.Add(schedule);
                            }
                        }
                    }

                    if (checkSubstream)
                    {
                        RecordingConfig recordingConfig = Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(channel.SubstreamRecordingGroupId);
                        if (recordingConfig.ScheduleId != 0)
                        {
                            RecordingSchedule schedule = Globals.CurrentSession.DataReader.GetCachedItem<RecordingSchedule>(recordingConfig.ScheduleId);
                            if (!objectRequest.Resources.Contains(schedule))
                            {
                                objectRequest.Resources.Add(schedule);
                            }
                        }
                    }
                }
            }

            ObjectResult result = null;
            // The request is sent only when at least one schedule was collected; otherwise result
            // stays null.
            if (objectRequest.Resources.Any())
            {
                result = Globals.CurrentSession.DataManager.GetObjects(objectRequest);
            }

            // Second pass: a config's own RecordingProfileId takes precedence. The schedule items'
            // profiles are consulted only when RecordingProfileId is 0 and a schedule is set.
            for (int i = 0; i < channels.Count; i++)
            {
                DeviceChannel channel = channels[i];
                if (channel.ParentId != 0)
                {
                    if (checkMainSteam)
                    {
                        var recordingConfig = Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(channel.RecordingGroupId);
                        if (recordingConfig.RecordingProfileId != 0)
                        {
                            var recordingProfile = Globals.CurrentSession.DataReader.GetCachedItem<RecordingProfile>(recordingConfig.RecordingProfileId);
                            if (recordingProfile.AlertOnMotion)
                            {
                                proposedAlerts[i] = true;
                            }
                        }
                        else if (recordingConfig.ScheduleId != 0)
                        {
                            // Profiles and ScriptParameter are refreshed before the cached profile
                            // is read for each schedule item.
                            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.RecordingProfile, CSObjectTypes.ScriptParameter });
                            var recordingScheduleItems = result.GetCsObjects<RecordingScheduleItem>();

                            // Any schedule item whose profile has AlertOnMotion marks the channel.
                            if (recordingScheduleItems.Select(recordingScheduleItem => Globals.CurrentSession.DataReader.GetCachedItem<RecordingProfile>(recordingScheduleItem.RecordingProfileResourceId)).Any(profile => profile.AlertOnMotion))
                            {
                                proposedAlerts[i] = true;
                            }
                        }
                    }

                    // The substream check repeats the main-stream rules using
                    // SubstreamRecordingGroupId. Either stream can set the channel's flag.
                    if (checkSubstream)
                    {
                        var recordingConfig = Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(channel.SubstreamRecordingGroupId);
                        if (recordingConfig.RecordingProfileId != 0)
                        {
                            var recordingProfile = Globals.CurrentSession.DataReader.GetCachedItem<RecordingProfile>(recordingConfig.RecordingProfileId);
                            if (recordingProfile.AlertOnMotion)
                            {
                                proposedAlerts[i] = true;
                            }
                        }
                        else if (recordingConfig.ScheduleId != 0)
                        {
                            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.RecordingProfile, CSObjectTypes.ScriptParameter });
                            var recordingScheduleItems = result.GetCsObjects<RecordingScheduleItem>();

                            if (recordingScheduleItems.Select(recordingScheduleItem => Globals.CurrentSession.DataReader.GetCachedItem<RecordingProfile>(recordingScheduleItem.RecordingProfileResourceId)).Any(profile => profile.AlertOnMotion))
                            {
                                proposedAlerts[i] = true;
                            }
                        }
                    }
                }
            }

            // Example: with three channels where only the second has an alerting profile and
            // MDMode Disabled, proposedAlerts is [false, true, false], and the question is shown
            // once.
            var replacementAvailable = channels.Where((t, i) => proposedAlerts[i] && t.MDMode == MotionDetectorModes.Disabled).Any();
            if (replacementAvailable)
            {
                var dialogResult = DialogUtils.ShowMessageBox(Resources.Utils_AssignRecordingConfigId_Question_Caption, Resources.Utils_AssignRecordingConfigId_Question_Header, Resources.Utils_AssignRecordingConfigId_Question_Text);
                // Cancel aborts the caller's operation. No leaves MDMode unchanged but still
                // returns true.
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }

                if (dialogResult == DialogResult.Yes)
                {
                    for (int i = 0; i < channels.Count; i++)
                    {
                        var channel = channels[i];
                        // Only the channels that led to the question are changed. If the parent
                        // device has the Analytics flag, the mode is CameraAnalyticsAlert;
                        // otherwise it is ServerDetectsMotionAlert. The minimal frame interval is
                        // then reset to that mode's default.
                        if (channel.ParentId != 0 && channel.MDMode == MotionDetectorModes.Disabled && proposedAlerts[i])
                        {
                            // devices is indexed by the channel's ParentId. A missing key makes
                            // the dictionary indexer throw KeyNotFoundException.
                            var device = devices[channel.ParentId];
                            channel.MDMode = device.ConfigFlags.HasFlag(DeviceModelCapabilities.Analytics) ? MotionDetectorModes.CameraAnalyticsAlert : MotionDetectorModes.ServerDetectsMotionAlert;
                            channel.MDMinimalFrameInterval = channel.MDMode.GetDefaultMDMinimalFrameInterval();
                        }
                    }
                }
            }

            return true;
        }

        public static bool AssignRecordingConfigId(this IList<DeviceChannel> channels, int recordingConfigId)
        {
            // The config is assigned before CheckMotionDetection, because that check reads
            // channel.RecordingGroupId. If the operator cancels, the channels keep the new id
            // locally but nothing is sent.
            foreach (DeviceChannel channel in channels)
            {
                channel.RecordingGroupId = recordingConfigId;
            }

            // The cached devices serve as the parent lookup that CheckMotionDetection uses when it
            // changes MDMode.
            var devices = Globals.CurrentSession.DataReader.GetCachedData<Device>();

            // Only the main-stream check runs here.
            var checkMotion = CheckMotionDetection(channels, devices, true, false);
            if(!checkMotion)
            {
                return false;
            }

            var request = new UpdateRequest();

            foreach (var channel in channels)
            {
                request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        public static bool AssignSubstreamRecordingConfigId(this IList<DeviceChannel> channels, int recordingConfigId)
        {
            // Substream counterpart of AssignRecordingConfigId. It follows the same order and
            // rules but checks only the substream config.
            foreach (DeviceChannel channel in channels)
            {
                channel.SubstreamRecordingGroupId = recordingConfigId;
            }

            var devices = Globals.CurrentSession.DataReader.GetCachedData<Device>();

            var checkMotion = CheckMotionDetection(channels, devices, false, true);
            if (!checkMotion)
            {
                return false;
            }

            var request = new UpdateRequest();

            foreach (var channel in channels)
            {
                request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Sets Enabled on every channel, then saves them together. ToUpdateRequestObject builds
        /// each batch entry.
        /// </summary>
        public static bool UpdateEnabled(this IList<DeviceChannel> channels, bool enabled)
        {
            foreach (DeviceChannel channel in channels)
            {
                channel.Enabled = enabled;
            }

            var request = new UpdateRequest();

            foreach (var channel in channels)
            {
                request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Same pattern as the channel overload, applied to data sources.
        /// </summary>
        public static bool UpdateEnabled(IList<DataSource> dataSources, bool enabled)
        {
            foreach (DataSource dataSource in dataSources)
            {
                dataSource.Enabled = enabled;
            }

            var request = new UpdateRequest();

            foreach (var dataSource in dataSources)
            {
                request.UpdateRequestObjects.Add(dataSource.ToUpdateRequestObject());
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }

        /// <summary>
        /// Same pattern, applied to shared channels.
        /// </summary>
        public static bool UpdateEnabled(IList<SharedChannel> channels, bool enabled)
        {
            foreach (SharedChannel channel in channels)
            {
                channel.Enabled = enabled;
            }

            var request = new UpdateRequest();

            foreach (var channel in channels)
            {
                request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            }

            var updateResult = UpdateObjects(request);
            return updateResult != null && updateResult.ErrorCode == 0;
        }


        /// <summary>
        /// Shows the model selector filtered by modelSelector. selectedModel is preselected when
        /// given, and it is replaced only when the dialog result converts to true.
        /// </summary>
        public static bool SelectDeviceModel(Func<DeviceModel, bool> modelSelector, ref DeviceModel selectedModel)
        {
            var modelSelectorViewModel = new ModelSelectorViewModel(modelSelector);

            var view = new ModelSelectorView() { ViewModel = modelSelectorViewModel, TableCaption = Resources.Utils_DeviceModel_TableCaption };
            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };
            if (selectedModel != null)
            {
                modelSelectorViewModel.Current = selectedModel;
            }

            // The dialog result is converted to bool. Only true copies the selection back to the
            // ref parameter.
            if ((bool)DialogUtils.ShowDialogView(viewWrapper))
            {
                selectedModel = modelSelectorViewModel.Current;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like SelectDeviceModel, but over a prepared categorized list. The incoming model
        /// is matched by DeviceModel.Id, and an unmatched model leaves nothing preselected.
        /// </summary>
        public static bool SelectCategorizedModel(IList<CategorizedDeviceModel> items, ref DeviceModel selectedModel)
        {
            var modelSelectorViewModel = new CategorizedModelSelectorViewModel(items);

            var view = new CategorizedModelSelectorView() { ViewModel = modelSelectorViewModel, TableCaption = Resources.Utils_CategorizedModel_TableCaption };
            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };
            if (selectedModel != null)
            {
                // Copied to a local, because a C# lambda cannot capture a ref parameter.
                var model = selectedModel;
                CategorizedDeviceModel selected = items.FirstOrDefault(x => x.DeviceModel.Id == model.Id);
                if (selected != null)
                {
                    modelSelectorViewModel.Current = selected;
                }
            }

            if ((bool)DialogUtils.ShowDialogView(viewWrapper))
            {
                // The wrapped DeviceModel is returned, not the categorized item.
                selectedModel = modelSelectorViewModel.Current.DeviceModel;
                return true;
            }

            return false;
        }

        public static ViewDialogResult EditAuditFilter(CentralServer.Audit.AuditJournalFilter filter, DateTime firstEventDateTime)
        {
            // FirstEventDateTime is set before LoadObject loads the filter. The dialog result is
            // returned unchanged.
            var view = new FilterView { ViewModel = new FilterViewModel() };
            view.FilterViewModel.FirstEventDateTime = firstEventDateTime;
            var viewModel = view.GarvanexObjectViewModel;
            viewModel.LoadObject(filter);

            return DialogUtils.ShowDialogView(view);
        }

        public static bool SetDelayTimer(ref DateTime pauseTime, ref EventActionRulePauseMode pauseMode)
        {
            // pauseTime and pauseMode are written back only when the dialog result converts to
            // true. Otherwise both refs keep their values and false is returned.
            var result = false;

            var view = new PauseTimerView();
            view.ViewModel.PauseTime = pauseTime;
            view.ViewModel.PauseMode = pauseMode;

            if ((bool)DialogUtils.ShowDialogView(view))
            {
                pauseTime = view.ViewModel.PauseTime;
                pauseMode = view.ViewModel.PauseMode;
                result = true;
            }

            return result;
        }

        public static LoginViewDialogResult GetLoginData(string host, string username, string password)
        {
            // Host, user name and password prefill the view model. The result is read from the
            // ViewDialog after it closes.
            var vm = new LoginViewModel();
            var view = new LoginView() { ViewModel = vm };
            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelectorNoHeader /* hide everything but the buttons */, Caption = Resources.Utils_GetLoginData_Caption};

            vm.Host = host;
            vm.Username = username;
            vm.Password = password;

            var viewDialog = new ViewDialog
                {
                    Control = viewWrapper, 
                    ShowInTaskbar = true, 
                    AutoSize = true,
                    TargetScreen = GetMainFormScreen(), //center the login prompt form on the main form
                    StartPosition = FormStartPosition.CenterScreen //when on the main screen the center of the main form is in the center of this form...
                };

            // The finally block disposes the dialog even if showing it or casting its Result
            // throws.
            try
            {
                DialogUtils.ShowDialog(viewDialog);
                return (LoginViewDialogResult)viewDialog.Result;
            }
            finally
            {
                viewDialog?.Dispose();
            }
        }



        /// <summary>
        /// Public overload for predicate-based selection. Without getTypes, the list comes from
        /// GetData&lt;Resource&gt; filtered by resourcePredicate. With getTypes, the cache is first
        /// refreshed for ScriptParameter plus those types and then read. Both delegates run when
        /// the selector requests items, not when this method is called.
        /// </summary>
        public static bool SelectAddableResource(ref IResource resource, string caption, string tableCaption, Func<IResource, bool> resourcePredicate, IResource defaultResource, List<ResourceType> newResourceTypes = null, bool isNewAvailable = false, IList<CSObjectTypes> getTypes = null, ResourceContext context = null)
        {
            if (getTypes != null)
            {
                Func<IEnumerable<IResource>> getResourcesDelegate = () =>
                    {
                        Globals.CurrentSession.DataReader.Refresh(new CSObjectTypes[] { CSObjectTypes.ScriptParameter }.Concat(getTypes).ToArray());
                        return Globals.CurrentSession.DataReader.GetCachedData<Resource>().Values.Where(resourcePredicate);
                    };

                return SelectAddableResource(ref resource, caption, tableCaption, getResourcesDelegate, defaultResource, newResourceTypes, isNewAvailable, context);
            }

            return SelectAddableResource(ref resource, caption, tableCaption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(resourcePredicate), defaultResource, newResourceTypes, isNewAvailable, context);
        }

        /// <summary>
        /// Core dialog flow. It builds the list lazily, preselects the current resource by Id, adds
        /// create actions and shows the dialog. It then returns either the newly created resource
        /// or the view model's Current. When no new object was requested, resource is overwritten
        /// with Current, whatever the view model's Result is.
        /// </summary>
        private static bool SelectAddableResource(ref IResource resource,
                                                  string caption,
                                                  string tableCaption,
                                                  Func<IEnumerable<IResource>> getResourcesDelegate,
                                                  IResource defaultResource,
                                                  List<ResourceType> newResourceTypes,
                                                  bool isNewAvailable,
                                                  ResourceContext context)
        {
            // When defaultResource is given, its sequence comes first, so that entry heads the
            // list. getResourcesDelegate is called each time this lambda is evaluated.
            SelectSingleResourceSelectorViewModel viewModel = new SelectSingleResourceSelectorViewModel(() => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate()) : getResourcesDelegate());
            viewModel.Caption = caption;
            if (resource != null)
            {
                // Copied because a lambda cannot capture a ref parameter. If no item has the same
                // Id, FirstOrDefault sets Current to null.
                var target = resource;
                viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == target.Id);
            }

            // Create actions need both isNewAvailable and a type list. Each type is kept only when
            // its UI info allows new objects.
            if (isNewAvailable && newResourceTypes != null)
            {
                foreach (ResourceType resourceType in newResourceTypes.Where(x => ServerModelHelpers.GetCsObjectInfo(x).IsNewAllowed))
                {
                    viewModel.AddCreateAction((resourceType).ToCSObjectTypes());
                }
            }

            var view = new ResourceView() {ViewModel = viewModel, TableCaption = tableCaption};

            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };
            var dialogResult = (CsObjectViewDialogResult)DialogUtils.ShowDialogView(viewWrapper);
            // Choosing to create leaves the selector. If the editor's result converts to true, the
            // cache is refreshed for that type and ScriptParameter. Otherwise false is returned
            // and resource is left unchanged.
            if (dialogResult.IsNewRequested)
            {
                var objectType = dialogResult.NewObjectType;
                var result = CreateCSObject(objectType.GetObjectType(), context);
                if ((ViewDialogResult) result)
                {
                    Globals.CurrentSession.DataReader.Refresh(new List<CSObjectTypes> { objectType, CSObjectTypes.ScriptParameter });
                    // The new resource is read from the refreshed cache, using the Id carried in
                    // the editor's dialog result.
                    resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(result.Id);
                    return true; 
                }

                return false;
            }

            resource = viewModel.Current;
            return (bool)viewModel.Result;
        }

        private static bool SelectAddableResource(ref IResource resource,
                                                  string caption,
                                                  string tableCaption,
                                                  Func<CsObjectDataSet, IEnumerable<IResource>> getResourcesDelegate,
                                                  IResource defaultResource,
                                                  List<ResourceType> newResourceTypes,
                                                  bool isNewAvailable,
                                                  ResourceContext context)
        {
            // Same flow as the delegate overload, but the candidates come from context.DataSet.
            // context must therefore be non-null, since the lambda dereferences it whenever items
            // are requested.
            SelectSingleResourceSelectorViewModel viewModel = new SelectSingleResourceSelectorViewModel(() => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate(context.DataSet)) : getResourcesDelegate(context.DataSet));
            viewModel.Caption = caption;
            if (resource != null)
            {
                var target = resource;
                viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == target.Id);
            }

            if (isNewAvailable && newResourceTypes != null)
            {
                foreach (ResourceType resourceType in newResourceTypes.Where(x => ServerModelHelpers.GetCsObjectInfo(x).IsNewAllowed))
                {
                    viewModel.AddCreateAction(resourceType.ToCSObjectTypes());
                }
            }

            var view = new ResourceView {ViewModel = viewModel, TableCaption = tableCaption};

            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };
            var dialogResult = (CsObjectViewDialogResult)DialogUtils.ShowDialogView(viewWrapper);
            if (dialogResult.IsNewRequested)
            {
                var objectType = dialogResult.NewObjectType;
                var result = CreateCSObject(objectType.GetObjectType(), context);
                // The created object is looked up in context.DataSet, not in the server cache.
                // First throws InvalidOperationException if it is not there.
                if (result)
                {
                    resource = context.DataSet.GetCollection<ICsObjectRow<IResource>>().First(x => x.CsObject.Id == result.Id).CsObject;
                    return true;
                }

                return false;
            }

            resource = viewModel.Current;
            return (bool)viewModel.Result;
        }

        /// <summary>
        /// Selects a storage for context.Server and returns its Id through storageId. isEditable is
        /// passed to the selector view model.
        /// </summary>
        public static bool SelectServerStorageId(ref int storageId, ResourceContext context, bool isEditable, bool allowDisabled)
        {
            IEnumerable<ServerStorage> GetItems()
            {
                var cachedData = Globals.CurrentSession.DataReader.GetData<ServerStorage>();
                // The item with Id 0 is always kept. System storages appear only when
                // allowDisabled is true. Other storages must have the context server's ServerId,
                // so context.Server is read only for those.
                return cachedData.Select(x => x.Value).Where(x => x.Id == 0 || (x.IsSystemObject ? allowDisabled : x.ServerId == context.Server.Id));
            }

            var viewModel = new ServerStorageSelectorViewModel(isEditable, GetItems) { Caption = Resources.Utils_SelectServerStorageId_ViewCaption };
            ServerStorage item;
            // Preselection uses the cached set. An unknown storageId leaves Current unset.
            if (Globals.CurrentSession.DataReader.GetCachedData<ServerStorage>().TryGetValue(storageId, out item))
            {
                viewModel.Current = item;
            }

            var view = new ServerStorageSelectorView() { ViewModel = viewModel, TableCaption = Resources.Utils_SelectServerStorageId_TableCaption };
            var viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.NoSelector };

            var dialogResult = DialogUtils.ShowDialogView(viewWrapper);
            var dialogResult1 = (CsObjectViewDialogResult)dialogResult;
            // When a new storage was requested, a successful creation refreshes ServerStorage and
            // returns the new Id. A failed creation returns false without touching storageId.
            if (dialogResult1.IsNewRequested)
            {
                var objectType = dialogResult1.NewObjectType;
                var result = CreateCSObject(objectType.GetObjectType(), context);
                if (!result)
                {
                    return false;
                }

                Globals.CurrentSession.DataReader.Refresh<ServerStorage>();
                storageId = result.Id;
                return true;
            }


            // storageId changes only when Result is a success and a current item exists. The
            // return value is Result converted to bool.
            if (viewModel.Result.IsSuccess)
            {
                if (viewModel.Current != null)
                {
                    storageId = viewModel.Current.Id;
                }
            }

            return (bool)viewModel.Result;
        }

        // Edits the recording storage configuration of a server
        public static void EditStorageProperties(int serverId)
        {
            // The current session's connection is reused for its own server. Any other server gets
            // a connection opened just for this edit.
            var server = Globals.CurrentSession.DataReader.GetCachedItem<Server>(serverId);

            if (Globals.CurrentSession.Server.Id == serverId)
            {
                EditStoragePropertiesInternal(Globals.CurrentSession.Connection, server);
                return;
            }

            // using disposes that extra connection after the dialog, whether it ends normally or
            // throws.
            using (var connection = Globals.OpenConnection(serverId))
            {
                EditStoragePropertiesInternal(connection, server);
            }
        }

        private static void EditStoragePropertiesInternal(GarvanexConnection connection, Server server)
        {
            // ServerStorage is refreshed before the recording storage config is read through this
            // connection's data manager.
            Globals.CurrentSession.DataReader.Refresh<ServerStorage>();
            var dataManager = connection.DataManager;

            // Do wraps the data-manager call. A null config ends the method without showing
            // anything.
            var config = dataManager.Do(x => x.GetRecordingStorageConfig());
            if (config == null)
            {
                return;
            }

            // Without an eraser interval, default it to 18:00 - 20:00
            if (!config.IsEraserTimeIntervalAvailable)
            {
                // Set only when the server reports no interval. They stay in the config object
                // that is saved if the dialog is accepted.
                config.EraserTimeIntervalFromTime = 0.75;
                config.EraserTimeIntervalToTime = 0.8333333333333333;
            }

            // The view model receives the connection, the server in its context, and the config.
            // Load runs before the dialog is shown.
            var viewModel = new Garvanex.Shell.Views.DetailViews.Storage.StorageDialogViewModel()
            {
                MultiPageViewModel = new Garvanex.Shell.Views.DetailViews.Storage.StorageViewModel(new ResourceContext { Server = server })
                {
                    Connection = connection,
                    RecordingStorageConfig = config
                }
            };

            viewModel.MultiPageViewModel.Load();
            var view = new Garvanex.Shell.Views.DetailViews.Storage.StorageDialogView { ViewModel = viewModel };
            var dialogResult = DialogUtils.ShowDialogView(view);
            if (dialogResult)
            {
                // Only an accepted dialog writes the config back, through the same data manager
                // that read it.
                dataManager.Do(x => x.SetRecordingStorageConfig(config));
            }
        }

        public static bool OpenRuleConfigurator(IResource server)
        {
            // Loads the rule configurator for the given server before showing it maximized, with
            // no taskbar entry. The ViewDialogResult is converted to bool on return.
            EventsActionRulesConfiguratorView view = new EventsActionRulesConfiguratorView();
            ViewWrapper viewWrapper = new ViewWrapper { View = view, ViewHeaderControlMode = ViewHeaderControlMode.Normal, Caption = Resources.Utils_OpenRuleConfigurator_Caption };
            EventsActionRulesConfiguratorViewModel viewModel = view.ViewModel;
            viewModel.Load(server);
            ViewDialogResult result = DialogUtils.ShowDialogView(viewWrapper, false, FormStartPosition.CenterParent, null, FormWindowState.Maximized);
            return result;
        }

        /// <summary>
        /// Shows the confirmation dialog for editing multiple objects.
        /// </summary>
        /// <returns>The dialog result of the form.</returns>
        public static DialogResult ShowMultipleEditConfirmationDialog(string label, IEnumerable<string> fields, string id = "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}")
        {
            // Creates the confirmation form with the label, field names and id string, shows it
            // modally, and returns its DialogResult after it closes.
            Form form = MultipleEditConfirmationDialog.CreateForm(label, fields, id);
            DialogUtils.ShowDialog(form);
            return form.DialogResult;
        }

        public static void ShowAboutDialog()
        {
            // The about view is shown modally, and its result is ignored.
            var view = new AboutView() { ViewModel = new AboutViewModel() };
            DialogUtils.ShowDialogView(view);
        }

        public static Screen GetMainFormScreen()
        {
            Screen screen;

            // Reads the saved restore state of the main window. Returns null when none has been
            // saved, otherwise the screen that holds the saved bounds.
            var p = Settings.Default.MainFormRestoreWindowState;
            screen = p.IsSet ? ViewDialog.GetScreen(p.Bounds) : null;
            return screen;
        }

        public static bool SelectBuiltInIcon(ref string iconId)
        {
            // iconId is overwritten with the view model's Current even when the dialog result
            // converts to false. The return value tells whether the choice was accepted.
            var vm = new IconSelectorViewModel() {Current = iconId};
            var view = new IconSelectorView{ViewModel = vm};
            var result = DialogUtils.ShowDialogView(view);
            iconId = vm.Current;

            return result;
        }

    }
}

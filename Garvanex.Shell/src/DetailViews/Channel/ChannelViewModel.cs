/*
 * View model for a device channel: it decides which detail pages are listed and loads the
 * channel's parent device. Details, Membership and ResourceUsers are added without a visibility
 * condition, while five other pages need ReplicationChannelId to be 0, and the data source page
 * also needs the session's ExternalData feature. Before a read, ReadFromDataBase refreshes server
 * storage outside organization mode, and the request asks for four extra object types. Load then
 * takes the parent device from the cached data or uses an empty Device.
 * RecordingConfigurationChanging lets subscribers react before the recording configuration
 * changes.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// ViewModel for <see cref="ChannelView"/>
    /// </summary>
    public class ChannelViewModel : ResourceViewModel<DeviceChannel>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ChannelViewModel()
        {
            // Adding only the page type attaches no IsVisibleDelegate to this page.
            PageViewModelInfos.Add(PageViewType.Details);
            // The delegate reads CsObject each time it is evaluated, not at construction, so it
            // follows whichever channel is loaded; any nonzero ReplicationChannelId hides this
            // page.
            PageViewModelInfos.Add(
                PageViewType.MotionDetector,
                new PageViewModelInfo(PageViewType.MotionDetector)
                    {
                        IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
                    });
            PageViewModelInfos.Add(PageViewType.Membership);
            PageViewModelInfos.Add(PageViewType.ResourceUsers);
            PageViewModelInfos.Add(
                PageViewType.ChannelAudio,
                new PageViewModelInfo(PageViewType.ChannelAudio)
                    {
                        IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
                    });
            // Both conditions must hold: a channel with ReplicationChannelId 0 in a session
            // without Feature.ExternalData still hides this page.
            PageViewModelInfos.Add(
                PageViewType.DataSourceConfiguration,
                new PageViewModelInfo(PageViewType.DataSourceConfiguration)
                    {
                        IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 &&
                            Globals.CurrentSession.Features.Contains(Feature.ExternalData)
                    });
            PageViewModelInfos.Add(
                PageViewType.ChannelConfiguration,
                new PageViewModelInfo(PageViewType.ChannelConfiguration)
                    {
                        IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
                    });
            PageViewModelInfos.Add(
                PageViewType.DewarpConfiguration,
                new PageViewModelInfo(PageViewType.DewarpConfiguration)
                    {
                        IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
                    });

            // Add apply command
            RegisterCommand(ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand));

            RegisterProperty<ChannelViewModel, global::CentralServer.Device>(x => x.Device);
        }

        /// <summary>
        /// Gets Parent device of the Channel
        /// </summary>
        public global::CentralServer.Device Device { get; private set; }

        /// <summary>
        /// Configure default requests
        /// </summary>
        /// <param name="request"></param>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            // The base request's object types are kept, and recording configuration, trigger
            // options, replay stream and notification configuration are appended to them.
            base.FillObjectRequestEx(request);
            request.ObjectTypes.Add(CSObjectTypes.RecordingConfiguration);
            request.ObjectTypes.Add(CSObjectTypes.TriggerOptions);
            request.ObjectTypes.Add(CSObjectTypes.ReplayStream);
            request.ObjectTypes.Add(CSObjectTypes.NotificationConfiguration);
        }

        /// <summary>
        /// Event for Resource is going to be changing 
        /// </summary>
        public event EventHandler<ResourceChangingEventArgs> RecordingConfigurationChanging;

        /// <summary>
        /// Raises the <see cref="RecordingConfigurationChanging"/> event
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnRecordingConfigurationChanging(ResourceChangingEventArgs e)
        {
            // Copying the delegate to a local before the null check means that if the last handler
            // is removed on another thread between the check and the call, no
            // NullReferenceException occurs.
            EventHandler<ResourceChangingEventArgs> handler = RecordingConfigurationChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Load item data from the specified resource into viewmodel
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="response"></param>
        protected override void Load(DeviceChannel resource, ObjectResult response)
        {
            // If ParentId is 0 or the session is in organization mode, a new empty Device is used
            // instead of a cache lookup; for example, a channel with ParentId 12 outside
            // organization mode gets the cached Device looked up by key 12.
            Device = (resource.ParentId == 0 || Globals.CurrentSession.IsOrganizationMode) ? 
                           new global::CentralServer.Device() : 
                           Globals.CurrentSession.DataReader.GetCachedEntity<global::CentralServer.Device>(resource.ParentId);
            
            // This runs after Device is assigned, so UpdateState sees the parent device for the
            // channel just loaded.
            UpdateState();
        }

        /// <summary>
        /// Read item data from CentralServer
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        protected override ObjectResult ReadFromDataBase(DeviceChannel resource)
        {
            // The storage refresh runs before the base read and is skipped in organization mode,
            // the same mode in which Load skips the cached device lookup.
            if (!Globals.CurrentSession.IsOrganizationMode)
                Globals.CurrentSession.DataReader.Refresh<global::CentralServer.ServerStorage>();
            return base.ReadFromDataBase(resource);
        }
    }
}

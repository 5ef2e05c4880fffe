/*
 * Builds the page list for a device's detail dialog and decides which optional pages are shown.
 * The Details page is registered first, and the visibility delegates for the network and channel
 * pages read that page's view model each time they run, so those pages depend on a loaded
 * DeviceDetailViewModel. Load does not read the device; it only refreshes channel data in the
 * session's data reader. GetNewItem produces a device with a fresh id placed under the current
 * session's server.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// ViewModel for <see cref="CentralServer.Device"/>.
    /// </summary>
    public class DeviceViewModel : ResourceViewModel<CentralServer.Device>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceViewModel"/> class.
        /// </summary>
        public DeviceViewModel()
        {
            // Details must be in PageViewModelInfos before the lambdas below run, because they
            // index it by PageViewType.Details and cast the result to DeviceDetailViewModel; a
            // view model of any other type there would throw InvalidCastException.
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.Membership);
            PageViewModelInfos.Add(PageViewType.ResourceUsers);
            // The network page is visible only when the details model has a device model whose
            // Capabilities include NetworkUtility.
            PageViewModelInfos.Add(PageViewType.DeviceNetwork, new PageViewModelInfo(PageViewType.DeviceNetwork)
                                                                                            {
                                                                                                IsVisibleDelegate = () =>
                                                                                                                    {
                                                                                                                        // The lambda runs each time visibility is asked for,
                                                                                                                        // so it sees the device model the details page holds
                                                                                                                        // at that moment, not the one at construction.
                                                                                                                        var detailsModel = (DeviceDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

                                                                                                                        // The && short-circuits, so Capabilities is never
                                                                                                                        // read when DeviceModel is null; a null model hides
                                                                                                                        // the page instead of throwing. HasFlag is true only
                                                                                                                        // when every bit of NetworkUtility is set.
                                                                                                                        return detailsModel.DeviceModel != null && detailsModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NetworkUtility);
                                                                                                                    }
                                                                                            });
            // The channels page needs only a known device model, whatever its capabilities.
            PageViewModelInfos.Add(PageViewType.DeviceChannels, new PageViewModelInfo(PageViewType.DeviceChannels)
                                                                                                        {
                                                                                                            IsVisibleDelegate = () =>
                                                                                                                {
                                                                                                                    var detailsModel = (DeviceDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

                                                                                                                    // A null DeviceModel hides the channels page.
                                                                                                                    return detailsModel.DeviceModel != null;
                                                                                                                }
                                                                                                        });
        }


        /// <summary>
        /// Gets the device detail view model.
        /// </summary>
        public DeviceDetailViewModel DeviceDetailViewModel
        {
            get
            {
                // Same lookup and cast as the visibility delegates, so it shares their dependency
                // on the Details entry holding a DeviceDetailViewModel.
                return (DeviceDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
            }
        }

        /// <summary>
        /// Loads the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="response">The response.</param>
        protected override void Load(CentralServer.Device resource, ObjectResult response)
        {
            // The resource and response arguments are not used; the only effect is asking the
            // current session's data reader to refresh its DeviceChannel data.
            Globals.CurrentSession.DataReader.Refresh<DeviceChannel>();
        }

        /// <summary>
        /// Gets the new item.
        /// </summary>
        protected override CentralServer.Device GetNewItem()
        {
            // A new device takes the next id from the session's object factory and gets the
            // current server's id as ParentId.
            return new CentralServer.Device
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                ParentId = Globals.CurrentSession.Server.Id,
            };
        }
    }
}

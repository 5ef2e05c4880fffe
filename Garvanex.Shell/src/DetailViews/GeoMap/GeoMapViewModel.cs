/*
 * Lists the pages a map object offers. It also extends the object request so the response includes
 * the two marking-option object types. Load and Save are empty, so this view model copies no
 * object data.
 */
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapViewModel : ResourceViewModel<CentralServer.GeoMap>
    {
        public GeoMapViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.GeoMapMarking);
            PageViewModelInfos.Add(PageViewType.Membership);
            PageViewModelInfos.Add(PageViewType.ResourceUsers);
        }

        /// <summary>
        /// The base fills the request first, and the two marking-option types are then added on top
        /// of it.
        /// </summary>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);
            request.ObjectTypes.Add(CSObjectTypes.GeoMapMarkingOption);
            request.ObjectTypes.Add(CSObjectTypes.GeoPhotoMarkingOption);
        }

        /// <summary>
        /// The bodies are empty, so neither loading nor saving touches the map object here.
        /// </summary>
        protected override void Load(CentralServer.GeoMap resource, ObjectResult response)
        {
        }

        protected override void Save(CentralServer.GeoMap resource, UpdateRequest request)
        {
        }
    }
}

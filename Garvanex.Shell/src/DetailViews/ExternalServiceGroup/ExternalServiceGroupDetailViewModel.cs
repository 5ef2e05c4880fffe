/*
 * Page model holding an external service group's title. Load copies the title from the group and
 * starts tracking changes to it, and Save writes it back into the group passed in. A rule rejects
 * a blank or whitespace-only title. The parent dialog calls Load when it reads the object and Save
 * while it builds its update request.
 */
using System.Linq.Expressions;
using Garvanex.Infrastructure.Annotations;
using CentralServer;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup
{
    public class ExternalServiceGroupDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;

        private string _title;

        public ExternalServiceGroupDetailViewModel()
        {
            {
                AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                    x => Resources.ExternalServiceGroupDetailViewModel_TitleField_Error);
            }
        }

        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var tmpResource = (CentralServer.ExternalServiceGroup)_resource;

            // Set through the field, not the property, before change tracking begins.
            _title = tmpResource.Title;

            TrackChanges(() => _title);

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var tmpResource = (CentralServer.ExternalServiceGroup)resource;
            tmpResource.Title = _title;
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}

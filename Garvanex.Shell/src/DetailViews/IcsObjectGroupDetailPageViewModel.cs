/*
 * Edits the title of a group object of type T. Load casts the object to T, copies its title into a
 * change-tracked field and makes the page read-only for system objects. Save writes the edited
 * title back onto the object stored by Load, and a validation rule rejects blank titles.
 */
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews
{
    public class IcsObjectGroupDetailPageViewModel<T>
        : GarvanexPageViewModel,
          ICSObjectPageViewModel,
          ITitleProvider
        where T : IResource
    {
        public IcsObjectGroupDetailPageViewModel()
        {
            // Blank or whitespace-only titles fail validation and show the resource-group title
            // error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.ResourceGroupDetailPageViewModel_TitleField_Error);
        }

        private ICSObject _resource;

        private string _title;

        public bool IsEditable { get; protected set; }

        public string Title
        {
            get
            {
                return _title;
            }
            [UsedImplicitly]
            set
            {
                SetProperty2(ref _title, value, "Title");
            }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            // Throws InvalidCastException if the loaded object is not a T.
            var dbResource = (T)_resource;

            // Assigns the field directly, bypassing the Title setter, and only then registers it
            // for change tracking.
            _title = dbResource.Title;

            TrackChanges(() => _title);

            IsEditable = !dbResource.IsSystemObject;

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writes to the object kept by Load rather than the resource argument, so Load must
            // have run first.
            var dbResource = (T)_resource;

            dbResource.Title = _title;
        }
    }
}

/*
 * Edits an organization's title. Load copies it from the server object, marks the page new when
 * the Id is negative, registers change tracking and refreshes state, and Save writes the title
 * back. Validation requires a non-blank title.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Organization
{
    public class OrganizationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;
        private string _title;

        public OrganizationDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title),
                x => Resources.OrganizationDetailViewModel_TitleField_Error);
        }

        public bool IsNew { get; set; }

        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, "Title"); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var org = (CentralServer.Organization) _resource;
            _title = org.Title;
            IsNew = org.Id < 0;

            // Registered here rather than in the constructor, after _title already holds the
            // loaded value.
            TrackChanges(() => _title);

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var org = (CentralServer.Organization) resource;
            org.Title = _title;
        }

        /// <summary>
        /// Explicit interface member that forwards to the base IsValid.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}

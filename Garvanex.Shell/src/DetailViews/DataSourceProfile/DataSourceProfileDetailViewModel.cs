/*
 * Backs the details page of a data source profile, where only the title is edited. Load(resource,
 * response) just stores the profile, and the parameterless Load then copies its title, marks it
 * new when its id is negative, and resets change tracking. Save writes the title back onto the
 * profile it is given, and a validation rule rejects an empty or whitespace title.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using Garvanex.Views;

    using CentralServer;

    [View(typeof(DataSourceProfileDetailPageView))]
    public class DataSourceProfileDetailViewModel : PageViewModel, ISaveLoadUpdateRequest, ITitleProvider
    {
        [TrackChanges]
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                SetProperty2(ref _title, value, "Title");
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public DataSourceProfileDetailViewModel(DataSourceProfileViewModel parent)
        {
            _parent = parent;

            AddValidationRule(() => Title,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Title),
                              x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            RegisterGetIsChangedDelegate(() => IsNew);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // This only stores the profile; the fields are filled from it when the parameterless
            // Load runs afterwards.
            _resource = (DataSourceProfile)resource;
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var dataSourceProfile = (DataSourceProfile)resource;
            dataSourceProfile.Title = Title;
        }

        public override void Load()
        {
            IsNew = _resource.Id < 0;
            Title = _resource.Title;
            // Resetting after Title is assigned makes the loaded title the baseline instead of
            // counting as an edit.
            ResetChanges();
            UpdateState();
        }

        private DataSourceProfileViewModel _parent;

        private string _title;

        private DataSourceProfile _resource;
    }
}

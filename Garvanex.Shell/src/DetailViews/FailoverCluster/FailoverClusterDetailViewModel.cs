/*
 * Holds the editable title of a failover cluster for the detail page. Load reads the title and the
 * new-object flag from the server object, the Title property and its validation rule drive the
 * bound text box, and Save copies the edited title back onto the object it receives.
 */
using CentralServer;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public class FailoverClusterDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private ICSObject _resource;
        private string _title;

        public FailoverClusterDetailViewModel()
        {
            // A title that is empty or only whitespace, such as "  ", fails validation and shows
            // the resource error text.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.FailoverClusterDetailViewModel__TitleField_Error);
        }

        public bool IsNew { get; set; }

        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value); }
        }


        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var failoverCluster = (CentralServer.FailoverCluster) _resource;
            _title = failoverCluster.Title;
            // An Id below zero is what marks the cluster as new.
            IsNew = failoverCluster.Id < 0;
            TrackChanges(() => _title);
            
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var failoverCluster = (CentralServer.FailoverCluster)resource;
            failoverCluster.Title = _title;
        }
    }
}

/*
 * Page view model that holds a global event's title. Load copies the title from the resource and
 * starts change tracking, the UI edits Title, and Save writes the title back into a resource. A
 * validation rule marks Title invalid when it is empty or whitespace.
 */
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Services;
using Garvanex.Shell.Models;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Fields
       
        private ICSObject _resource;
        private string _title;
        
        #endregion

        #region Constructor

        public GlobalEventDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Properties.Resources.GlobalEventDetailViewModel_TitleField_Error);
        }
        #endregion

        #region Properties

        public string Title
        {
            get { return _title; }
            [UsedImplicitlyAttribute]
            set
            {
                SetProperty2(ref _title, value, "Title");
            }
        }
        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var resource1 = (CentralServer.GlobalEvent)_resource;
            // Throws InvalidCastException if the resource is not a GlobalEvent. The field is set
            // directly instead of through the Title setter, so SetProperty2 is not called.
            _title = resource1.Title;

            TrackChanges(() => _title);
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var resource1 = (CentralServer.GlobalEvent)resource;
            // Only the title is copied; the request argument is not used here.
            resource1.Title = _title;
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
        #endregion

    }
}

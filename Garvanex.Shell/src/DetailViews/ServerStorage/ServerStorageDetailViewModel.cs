/*
 * Page view model that holds an editable title for a server storage. Load copies the title from
 * the storage, and Save writes it back onto the resource it is given.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	// View model for ServerStorageDetailView
	public class ServerStorageDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
	{
		private object _object;
		private string _title;

		public ServerStorageDetailViewModel()
		{
			// A title that is null, empty or only whitespace, such as "  ", fails validation with
			// the resource error text.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.ServerStorageDetailViewModel__TitleField_Error);
		}

		// Flag for creating new item.
		public bool IsNew { get; set; }
		
		// Gets or sets title.
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, "Title"); }
        }

		public void Load(ICSObject csObject, ObjectResult response)
		{
			_object = csObject;
			CentralServer.ServerStorage storage = (CentralServer.ServerStorage)_object;

			// Sets the field directly, not through the Title setter, before change tracking starts
			// on it.
			_title = storage.Title;
			// Ids below zero mark a new storage: Id -1 gives true, and 0 gives false.
			IsNew = storage.Id<0;
			TrackChanges(() => _title);
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var storage = (CentralServer.ServerStorage)resource;
			storage.Title = _title;
		}

		bool IGarvanexPageViewModel.IsValid { get { return IsValid; } }
	}
}

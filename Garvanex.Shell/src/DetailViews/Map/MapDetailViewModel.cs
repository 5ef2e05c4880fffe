/*
 * Backs the detail page for a map. Load copies the title and organization id from a map, and Save
 * writes them back. The user can pick an organization or an image file, and the image bytes are
 * passed to the parent MapViewModel. OnParent must run before Load, because Load reads the image
 * from that parent. The parent's ImageChanged event sets a flag that Load registers for change
 * tracking, alongside the title and organization id.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CentralServer;
using CentralServer.LanguageServices;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Data;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	public class MapDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, ITitleProvider
	{
		#region Instance Fields

		private Image _image;
		private bool _isImageChanged;
		private IResource _organization;
		private int _organizationId;
		private MapViewModel _parent;
		private ICSObject _resource;
		private string _title;

		#endregion Instance Fields

		#region Construction and Destruction

		public MapDetailViewModel()
		{
			// A title that is empty or only whitespace fails validation and shows the resource
			// error message.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
				x => Properties.Resources.MapDetailViewModel_TitleField_Error);
			ChangeOrganizationCommand = new HardCommand(ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand);
			RegisterCommand(ChangeOrganizationCommand);
			SelectImageCommand = new HardCommand(ExecuteSelectImageCommand, CanExecuteSelectImageCommand);
			RegisterCommand(SelectImageCommand);
			// These two properties have no setters and are computed from _organization on each
			// read.
			RegisterProperty<MapDetailViewModel, string>(x => OrganizationName);
			RegisterProperty<MapDetailViewModel, Image>(x => OrganizationImage);
		}

		#endregion Construction and Destruction

		#region Public Properties

		public ICommand SelectImageCommand { get; private set; }

		public ICommand ChangeOrganizationCommand { get; private set; }

		public Image Image
		{
			get { return _image; }
			[UsedImplicitly]
			set { SetProperty2(ref _image, value); }
		}

		public bool IsNew { get; private set; }

		public string Title
		{
			get { return _title; }
			[UsedImplicitly]
			set { SetProperty2(ref _title, value); }
		}

		#endregion Public Properties

		#region Public methods

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var map = (CentralServer.Map)_resource;
			// The backing fields are assigned directly, not through the Title setter, before
			// TrackChanges registers them.
			_title = map.Title;
			_organizationId = map.OrganizationId;
			// A negative id marks a map that has not been stored yet. For example, Id -1 makes
			// IsNew true, which is needed to change the organization.
			IsNew = map.Id < 0;
			TrackChanges(() => _title);
			TrackChanges(() => _organizationId);
			TrackChanges(() => _isImageChanged);
			// Organization id 0 means none, so _organization stays null and OrganizationName falls
			// back to the empty-organization text.
			_organization = _organizationId == 0 ? null : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>( _organizationId );
			// This dereferences _parent, so OnParent must already have been called.
			Image = _parent.Image;
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			// Only the title and organization are written here. Image data goes to the parent
			// through SetImageData.
			var map = (CentralServer.Map)resource;
			map.Title = _title;
			map.OrganizationId = _organizationId;
		}

		#endregion Public methods

		#region Nonpublic methods

		bool IGarvanexPageViewModel.IsValid
		{
			get { return IsValid; }
		}

		private bool CanExecuteSelectImageCommand()
		{
			return true;
		}

		private void ExecuteSelectImageCommand()
		{
			var fileName = string.Empty;
			if (!SelectImageFilename(ref fileName))
			{
				return;
			}
			byte[] data;
			// The whole file is read into memory, and the stream is closed before the parent sees
			// the bytes. Only GarvanexException from SetImageData is turned into a warning.
			using (var imageStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				data = imageStream.CopyToArray();
			}
			try
			{
				_parent.SetImageData(data);
			}
			catch (GarvanexException e)
			{
				DialogUtils.ShowWarning(e.Message);
			}
		}

		private bool CanExecuteChangeOrganizationCommand()
		{
			// The organization can be changed only for a new map, and only when the session has no
			// current organization (id 0).
			return Globals.CurrentSession.CurrentOrganizationId == 0 &&  IsNew;
		}

		private void ExecuteChangeOrganizationCommand()
		{
			IResource resource = null;
			if ( Common.Utils.SelectOrganization( ref resource ) )
			{
				// Id 0 means the user chose no organization. A placeholder DefaultResource stands
				// in, so OrganizationImage yields null for it.
				if ( resource.Id == 0 )
				{
					IResource empty = new DefaultResource( CSObjectTypes.Organization, ResourceType.Empty, Properties.Resources.MapDetailViewModel_Organization_Title_Empty );
					_organization = empty;
				}
				else
				{
					_organization = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>( resource.Id );
				}
				_organizationId = resource.Id;
				UpdateState();
			}
		}

		public string OrganizationName
		{
			get { return _organization == null ? Properties.Resources.MapDetailViewModel_Organization_Title_Empty : _organization.GetDisplayTitle(); }
		}

		public Image OrganizationImage
		{
			get { return _organization == null || _organization.Id == 0 ? null : _organization.GetImage16(); }
		}

		private static bool SelectImageFilename(ref string fileName)
		{
			var dialog = new OpenFileDialog
			{
				Filter = Properties.Resources.MapDetailViewModel_ImageFilename_Filter,
				Multiselect = false,
				Title = Properties.Resources.MapDetailViewModel_ImageFilename_Title,
				CheckFileExists = true
			};
			// Cancelling returns false and leaves fileName unchanged.
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			fileName = dialog.FileName;
			return true;
		}

		#endregion Nonpublic methods

		protected override void OnParent(IGarvanexObjectViewModel viewModel)
		{
			_parent = (MapViewModel)viewModel;
			// Each call adds another handler to the parent's event.
			_parent.ImageChanged += _parent_ImageChanged;
		}

		void _parent_ImageChanged(object sender, EventArgs e)
		{
			// Sets the flag that Load registered with TrackChanges, even though Save writes
			// nothing for the image.
			_isImageChanged = true;
			Image = _parent.Image;
		}
	}
}

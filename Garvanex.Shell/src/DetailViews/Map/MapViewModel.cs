/*
 * Loads and saves a map resource together with its background image, which is kept as a BinaryData
 * record named BackgroundImage. Load finds or creates that record and decodes its bytes.
 * SetImageData checks new bytes, stores them and marks the record as changed. Save then sends a
 * create or update for the record only if it changed. The MapMarking page is visible only while
 * the details page's view model has an image.
 */
using System;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	public class MapViewModel : ResourceViewModel<CentralServer.Map>
	{
		/// <summary>
		/// Caps width times height: a 4000×3000 image has 12,000,000 pixels and is rejected.
		/// </summary>
		private const long MAX_IMAGE_RESOLUTION = 8648640;
		/// <summary>
		/// 5,242,880 bytes; SetImageData rejects any longer array before decoding it.
		/// </summary>
		private const long MAX_IMAGE_SIZE_ON_DISK = 5*1024*1024;
		private BinaryData _imageData;
		private Image _image;
		private bool _isImageChanged;

		public MapViewModel()
		{
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.MapMarking, new PageViewModelInfo(PageViewType.MapMarking)
            {
                IsVisibleDelegate = () => ((MapDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel).Image != null
            });
			PageViewModelInfos.Add(PageViewType.Membership);
			PageViewModelInfos.Add(PageViewType.ResourceUsers);
		}

		#region Protected Methods

		/// <summary>
		/// Asks for the map's BinaryData and MapItem records in the same request, so Load can read
		/// them from the response.
		/// </summary>
		protected override void FillObjectRequestEx(ObjectRequestEx request)
		{
			base.FillObjectRequestEx(request);
			request.ObjectTypes.Add(CSObjectTypes.BinaryData);
			request.ObjectTypes.Add(CSObjectTypes.MapItem);
		}

		protected override void Load(CentralServer.Map resource, ObjectResult response)
		{
			if (response != null)
			{
				_imageData = response.GetCsObjects<BinaryData>().FirstOrDefault(x => x.Name == "BackgroundImage");
				if (_imageData != null && _imageData.Data.Length > 0)
				{
					// Going through the Image setter leaves _isImageChanged false, so a loaded
					// image is not saved back.
					Image = Image.FromStream(new System.IO.MemoryStream(ImageData));
				}
			}

			// When no stored record was found, a new one is prepared with a fresh Id and tied to
			// this map, so SetImageData and Save have a record to work with after Load.
			if (_imageData == null)
			{
				_imageData = new BinaryData { Id = Globals.CurrentSession.ObjectFactory.GetNextId(), ResourceId = resource.Id, Name = "BackgroundImage" };
			}
		}

		protected override void Save(CentralServer.Map resource, UpdateRequest request)
		{
			if (_isImageChanged)
			{
                // IsNew chooses between creating the record prepared in Load and updating the
                // stored one.
                request.UpdateRequestObjects.Add(new UpdateRequestObject(_imageData.IsNew() ? RequestOperationType.Create : RequestOperationType.Update, _imageData));
			}
		}

		#endregion

		public byte[] ImageData
		{
			get { return _imageData.Data; }
		}

		public Image Image
		{
			get { return _image; }
			set
			{
				var oldImage = _image;
				// The previous image is disposed only when SetProperty reports that a different
				// one replaced it.
				if (SetProperty(ref _image, value))
				{
					if (oldImage != null)
						oldImage.Dispose();
				}
			}
		}

		public void SetImageData(byte[] data)
		{
			if (data.Length > MAX_IMAGE_SIZE_ON_DISK)
			{
				throw new GarvanexException(string.Format("Image size exceeds {0}", MAX_IMAGE_SIZE_ON_DISK.FormatWith(Globals.Formatters.BytesFormatter)));
			}
			
			var image = Image.FromStream(new System.IO.MemoryStream(data));
			// If either check throws, nothing is stored. The bytes, the change flag and Image are
			// updated only after both checks pass, and then ImageChanged is raised.
			if (image.Size.Width * image.Size.Height > MAX_IMAGE_RESOLUTION)
			{
				throw new GarvanexException(string.Format("Image resolution exceeds {0} MPixels", Conversion.BinaryToString(MAX_IMAGE_RESOLUTION, 1024*1024)));
			}
			_imageData.Data = data;
			_isImageChanged = true;
			Image = image;

			OnImageChanged();
		}

		public event EventHandler ImageChanged;
		protected virtual void OnImageChanged()
		{
			EventHandler handler = ImageChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}

/*
 * Builds the storage settings view: one navigation group holding four items (directories, duration
 * quota, retention quota and fallback), each paired with a page that receives this view model as
 * its parent. The storage config and the connection are assigned from outside after construction.
 * StoragesChanged fires whenever RaiseStoragesChanged is called, letting pages and other listeners
 * react.
 */
using System;
using CentralServer;
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	public class StorageViewModel : MultiPageViewModel
   {
      public StorageViewModel(ResourceContext resourceContext)
      {
         Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.Servers), Text = Resources.StorageDialogViewModel_Text });

         Items.Add(new NavBarItemViewModel
                   {
                      Text = Resources.DirectoriesPageViewModel_Text,
                      Image = ImageHelper.GetImage16(ImageType.Storage),
                      Group = Groups[0],
                      Value = PageKey.Directories
                   });

         // Items[n] is taken by position, so each item must be added right before its page;
         // reordering the Add calls pairs pages with the wrong items.
         Pages.Add(new DirectoriesPageViewModel(this) { NavBarItem = Items[0] });

         Items.Add(new NavBarItemViewModel
                   {
                      Text = Resources.DurationQuotaPageViewModel_DurationQuotaPageViewModel_Text,
                      Image = ImageHelper.GetImage16(ImageType.Storage2),
                      Group = Groups[0],
                      Value = PageKey.DurationQuota
                   });

         Pages.Add(new DurationQuotaPageViewModel(this) { NavBarItem = Items[1] });

         Items.Add(new NavBarItemViewModel
         {
            Text = Resources.RetentionPageViewModel_Text,
            Image = ImageHelper.GetImage16(ImageType.Archive),
            Group = Groups[0],
            Value = PageKey.RetentionQuota
         });

         Pages.Add(new RetentionQuotaPageViewModel(this) { NavBarItem = Items[2] });

         Items.Add(new NavBarItemViewModel
         {
            Text = Resources.FallbackPageViewModel_Text,
            Image = ImageHelper.GetImage16(ImageType.Refresh),
            Group = Groups[0],
            Value = PageKey.Fallback
         });

         Pages.Add(new FallbackPageViewModel(this) { NavBarItem = Items[3] });


         // This is set only after the pages are created, so ResourceContext is still null inside
         // their constructors.
         ResourceContext = resourceContext;

         // Raised once here, so handlers attached during page construction run once with the
         // initial setup.
         RaiseStoragesChanged();

         // The registered IsChanged delegate ignores all state and returns true.
         RegisterGetIsChangedDelegate(() => true);
      }

		public ResourceContext ResourceContext { get; private set; }
		public RecordingStorageConfig RecordingStorageConfig { get; set; }

		public GarvanexConnection Connection { get; set; }

		public event EventHandler StoragesChanged;
		protected virtual void OnStoragesChanged()
		{
		   var handler = StoragesChanged;

			if (handler != null) handler(this, EventArgs.Empty);
		}

		public void RaiseStoragesChanged()
		{
			OnStoragesChanged();
		}
	}
}

/*
 * Exposes the fallback storage activation timeout of the parent's recording storage config as
 * whole seconds, validated against the range 60 to 300.
 */
using System.Windows;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	[View(typeof(FallbackPageView))]
	public class FallbackPageViewModel : PageViewModel
   {
      public FallbackPageViewModel(StorageViewModel parent)
      {
         Parent = parent;

         AddValidationRule(() => FallbackStorageActivationTimeout, () => this, x => x.FallbackStorageActivationTimeout.IsInRange(60, 300), 
            x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 60, 300));
      }

	   public StorageViewModel Parent { get; private set; }

      public int FallbackStorageActivationTimeout
      {
         // The config holds milliseconds, and integer division truncates, so 90500 ms reads as 90.
         // Parent.RecordingStorageConfig must be set before this is read.
         get { return Parent.RecordingStorageConfig.FallbackStorageActivationTimeout / 1000; }
         [UsedImplicitly]
         set
         {
            SetProperty2(() =>  Parent.RecordingStorageConfig.FallbackStorageActivationTimeout / 1000,
                       x =>  Parent.RecordingStorageConfig.FallbackStorageActivationTimeout = x * 1000,
                       value, "FallbackStorageActivationTimeout");
         }
      }
	}
}

/*
 * Hosts an editable view model in a dialog with OK, Cancel and Apply, where the wrapped model's
 * IsChanged decides what Apply and OK do. The wrapped model's StateChanged is forwarded to
 * UpdateState, so command availability follows the edits. Two concrete dialogs reuse this: one for
 * the motion exclusion grid, with its own caption and icon, and one for the data overlay, with the
 * defaults.
 */
using System.Drawing;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;


namespace Garvanex.Shell.Views.DetailViews.Channel
{
   public class WrappedDialogViewModel<T>:DialogViewModel where T:ChangeableViewModel, IApplyChanges
   {
      private readonly T _viewModel;

      public WrappedDialogViewModel(T viewModel)
      {
         _viewModel = viewModel;
         _viewModel.StateChanged += ViewModelStateChanged;

         RegisterCommand(OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));
         RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));
         RegisterCommand(ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand));
      }


      private bool CanExecuteApplyCommand()
      {
         return _viewModel.IsChanged;
      }

      /// <summary>
      /// Apply keeps the dialog open. Changes applied here stay applied even if the dialog is then
      /// cancelled, because Cancel only closes.
      /// </summary>
      private void ExecuteApplyCommand()
      {
         _viewModel.ApplyChanges();
      }

      public ICommand OkCommand { get; private set; }
      public ICommand CancelCommand { get; private set; }
      public ICommand ApplyCommand { get; private set; }

      public T ViewModel { get { return _viewModel; } }

      private void ViewModelStateChanged(object sender, System.EventArgs e)
      {
         UpdateState();
      }

      /// <summary>
      /// With pending changes, OK applies them and closes as accepted, but if ApplyChanges returns
      /// false the dialog stays open with the edits still on screen. Without changes, OK closes as
      /// not accepted.
      /// </summary>
      protected virtual void ExecuteOkCommand()
      {
         if (_viewModel.IsChanged)
         {
            if (!_viewModel.ApplyChanges())
            {
               return;
            }

            Close(true);
         }
         else
         {
            Close(false);
         }
      }

      protected virtual bool CanExecuteOkCommand()
      {
         return true;
      }

      protected virtual void ExecuteCancelCommand()
      {
         Close(false);
      }

      protected virtual bool CanExecuteCancelCommand()
      {
         return true;
      }
   }

   public class MotionExclusionGridDialogViewModel : WrappedDialogViewModel<MotionExclusionGridViewModel>
   {
      public MotionExclusionGridDialogViewModel(MotionExclusionGridViewModel viewModel)
         : base(viewModel)
      {
         Caption = Resources.MotionExclusionGridDialogViewModel_Caption;
      }

      public override Bitmap IconBitmap
      {
         get
         {
            return Shell.Images.icon_16_motion_detector;
         }
      }
   }
   public class DataOverlayDialogViewModel : WrappedDialogViewModel<DataOverlayViewModel>
   {
      public DataOverlayDialogViewModel(DataOverlayViewModel viewModel)
         : base(viewModel)
      {
      }
   }

}

/*
 * Hosts the migrate-archives wizard in a dialog and shows one step view at a time, picked by the
 * view model's StepKind. When bound, it subscribes to PropertyChanged and shows the view for the
 * current step. Each later StepKind change builds a fresh step view through GetView and swaps it
 * in through DisplayView, which tracks the shown view in _view. Unbinding clears bindings,
 * unsubscribes and displays null, which disposes the last step view. InitializeView sets the
 * dialog's starting and minimum size from the edit step's preferred size.
 */
namespace Garvanex.Wizards.MigrateArchivesWizard
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Garvanex.Controls.Controls;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Utililities;

	public class MigrateArchivesDialogView : GarvanexXtraView, IDialogView, IInitializeView
	{
		private System.Drawing.Size _initialSize;
		private MigrateArchivesWizardStepView _view;
		private System.ComponentModel.IContainer components;

		public MigrateArchivesDialogView()
		{
			this.InitializeComponent();
		}

		public MigrateArchivesViewModel MigrateArchivesWizardViewModel
		{
			get { return (MigrateArchivesViewModel)this.ViewModel; }
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return (IDialogViewModel)this.ViewModel; }
		}

		public IButtonControl AcceptButton
		{
			get { return null; }
		}

		public IButtonControl CancelButton
		{
			get { return null; }
		}

		void IInitializeView.InitializeView(System.Drawing.Size proposedSize, System.Drawing.Size maximumSize)
		{
			var editView = new MigrateArchivesEditView();
			// A throwaway edit view is measured with a zero proposed size, not with the passed
			// sizes; the result becomes both the starting and the minimum size, so the dialog
			// cannot be shrunk below the first step's layout.
			System.Drawing.Size initialSize = editView.GetPreferredSize(new System.Drawing.Size(0, 0));
			_initialSize = initialSize;
			this.Size = _initialSize;
			this.MinimumSize = _initialSize;
		}

		System.Drawing.Size IInitializeView.InitialSize
		{
			get { return _initialSize; }
		}

		#region Overrides of GarvanexView
		protected override void BindViewModel()
		{
			// The handler is attached before the first view is shown; UnbindViewModel detaches
			// this same handler.
			this.MigrateArchivesWizardViewModel.PropertyChanged += this.WizardDialogViewModel_PropertyChanged;
			this.DisplayView(this.GetView(this.MigrateArchivesWizardViewModel.StepKind));
		}

		protected override void UnbindViewModel()
		{
			this.ControlBindings.Clear();

			this.MigrateArchivesWizardViewModel.PropertyChanged -= this.WizardDialogViewModel_PropertyChanged;
			this.DisplayView(null);
		}

		#endregion

		private void WizardDialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ReflectionHelpers.GetPropertyName<MigrateArchivesViewModel, MigrateArchivesWizardStepViewKind>(x => x.StepKind))
			{
				this.DisplayView(this.GetView(this.MigrateArchivesWizardViewModel.StepKind));
			}
		}

		/// <summary>
		/// The new view is added and docked before the old one is removed, then the using block
		/// disposes the old view and _view keeps the new one; passing null only removes and
		/// disposes the current view.
		/// </summary>
		private void DisplayView(MigrateArchivesWizardStepView view)
		{
			if (view != null)
			{
				view.ViewModel = this.MigrateArchivesWizardViewModel;
				this.Controls.Add(view);
				view.Dock = DockStyle.Fill;
			}

			if (_view != null)
			{
				using (_view)
				{
					this.Controls.Remove(_view);
				}
			}

			_view = view;
		}

		private MigrateArchivesWizardStepView GetView(MigrateArchivesWizardStepViewKind stepViewKind)
		{
			switch (stepViewKind)
			{
				case MigrateArchivesWizardStepViewKind.MigrateArchives:
					return new MigrateArchivesEditView();
				case MigrateArchivesWizardStepViewKind.MigrateArchivesCompleting:
					return new MigrateArchivesCompletingView();
				case MigrateArchivesWizardStepViewKind.MigrateArchivesCompleted:
					return new MigrateArchivesCompletedView();
				case MigrateArchivesWizardStepViewKind.MigrateArchivesFailed:
					return new MigrateArchivesFailedView();
				default:
					// Any StepKind without a case here throws, so each new step kind needs a
					// matching view.
					throw new Exception("Unsupported ViewModel");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MigrateArchivesDialogView));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MigrateArchivesWizardDialogView";
			this.ResumeLayout(false);

		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// The setup wizard's dialog content: it shows the page of the current step (the View
	/// attribute of the step's kind) and swaps it whenever the step changes.
	/// </summary>
	public class SetupWizardDialogView : GarvanexXtraView, IDialogView, IInitializeView
	{
		private Size _initialSize;
		private SetupWizardPageView _view;
		private SetupWizardStepViewKind? _viewKind;

		public SetupWizardDialogView()
		{
			Name = "SetupWizardDialogView";
		}

		public SetupWizardViewModel ViewModelTyped
		{
			get { return (SetupWizardViewModel)ViewModel; }
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return (IDialogViewModel)ViewModel; }
		}

		public IButtonControl AcceptButton
		{
			get { return null; }
		}

		public IButtonControl CancelButton
		{
			get { return null; }
		}

		void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
		{
			// Every page has the base page's size, so the dialog is sized once from it.
			using (var page = new SetupWizardPageView())
				_initialSize = page.Size;
			Size = _initialSize;
			MinimumSize = _initialSize;
		}

		Size IInitializeView.InitialSize
		{
			get { return _initialSize; }
		}

		protected override void BindViewModel()
		{
			ViewModelTyped.PropertyChanged += ViewModel_PropertyChanged;
			DisplayCurrentStep();
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
			ViewModelTyped.PropertyChanged -= ViewModel_PropertyChanged;
			DisplayView(null, null);
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ReflectionHelpers.GetPropertyName((SetupWizardViewModel x) => x.CurrentStep)
				|| e.PropertyName == ReflectionHelpers.GetPropertyName((SetupWizardViewModel x) => x.DisplayStep))
			{
				DisplayCurrentStep();
			}
		}

		/// <summary>
		/// A new page is created only when the step kind changes; the same kind keeps its page.
		/// </summary>
		private void DisplayCurrentStep()
		{
			var step = ViewModelTyped.CurrentStep as SetupWizardStep;
			var kind = step == null ? (SetupWizardStepViewKind?)null : (SetupWizardStepViewKind)step.ViewKind;
			if (kind == _viewKind && (_view != null || kind == null))
				return;

			DisplayView(kind, kind == null ? null : GetView(kind.Value));
		}

		private void DisplayView(SetupWizardStepViewKind? kind, SetupWizardPageView view)
		{
			// The new page is added before the old one is removed, so the dialog always holds a
			// page during the swap.
			if (view != null)
			{
				view.ViewModel = ViewModelTyped;
				Controls.Add(view);
				view.Dock = DockStyle.Fill;
			}
			if (_view != null)
			{
				using (_view)
				{
					Controls.Remove(_view);
				}
			}
			_view = view;
			_viewKind = kind;
		}

		/// <summary>
		/// A kind without a View attribute throws.
		/// </summary>
		private static SetupWizardPageView GetView(SetupWizardStepViewKind kind)
		{
			var field = typeof(SetupWizardStepViewKind).GetField(kind.ToString());
			var attribute = field.GetCustomAttribute<ViewAttribute>();
			if (attribute == null)
				throw new Exception("Unsupported step " + kind);
			return (SetupWizardPageView)Activator.CreateInstance(attribute.ViewType);
		}
	}
}

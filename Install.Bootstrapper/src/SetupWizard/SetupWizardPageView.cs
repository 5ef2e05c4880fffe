using System.ComponentModel;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views.Wizards;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// Base of the setup wizard pages: a header with the numbered step caption and the help
	/// button, the page panel, and a footer with Previous, Next, Cancel and Exit. Each page binds
	/// the buttons it shows.
	/// </summary>
	public partial class SetupWizardPageView : GarvanexXtraView
	{
		private string _caption;

		public SetupWizardPageView()
		{
			InitializeComponent();
			ViewModelType = typeof(WizardViewModelBase);
		}

		#region Properties

		/// <summary>
		/// The page is only ever bound to the setup wizard's view model.
		/// </summary>
		public SetupWizardViewModel SetupWizardViewModel
		{
			get { return (SetupWizardViewModel)ViewModel; }
		}

		[Localizable(true), Category("Appearance")]
		public string HeaderCaption
		{
			get { return _caption; }
			set
			{
				_caption = value;
				_header.Text = _caption;
			}
		}

		[Category("Behavior")]
		public bool IsNextVisible
		{
			get { return _next.Visible; }
			set { _next.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsPreviousVisible
		{
			get { return _previous.Visible; }
			set { _previous.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsCancelVisible
		{
			get { return _cancel.Visible; }
			set { _cancel.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsExitVisible
		{
			get { return _exit.Visible; }
			set { _exit.Visible = value; }
		}

		#endregion

		protected override void BindViewModel()
		{
			// The numbered caption follows the current step, and the wizard caption (which can
			// change with the language) is shown above it.
			ControlBindings.AddActionBinding(this, SetupWizardViewModel, x => x.DisplayStep, (view, model) =>
			{
				_header.Text = GetIndexedCaption(model, _caption);
			});

			if (SetupWizardViewModel.HelpCommand != null)
				ControlBindings.AddCommandBinding(_help, SetupWizardViewModel.HelpCommand, BindingOptions.Default);
			else
				_help.Hide();
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
			_header.Text = _caption;
		}

		/// <summary>
		/// Steps sharing an IndexGroup share one number; a step that is not indexed shows the plain
		/// caption.
		/// </summary>
		private static string GetIndexedCaption(SetupWizardViewModel model, string caption)
		{
			var current = model.CurrentStep;
			if (current == null || !current.IsIndexed)
				return (caption ?? string.Empty).ToUi();

			var index = model.Steps.Take(model.CurrentStepIndex + 1).Where(x => x.IsIndexed).Select(x => x.IndexGroup).Distinct().Count();
			var total = model.Steps.Where(x => x.IsIndexed).Select(x => x.IndexGroup).Distinct().Count();
			return string.Format(Resources.SetupWizardPageView_GetIndexedCaption_Format, index, total, (caption ?? string.Empty).ToUi());
		}
	}
}

/*
 * Wizard page that lets the user keep or drop an existing configuration. The two check boxes form
 * one group whose bool? value is bound to IgnoreExistingConfiguration, and each box's Enabled
 * state follows a wrapper around UseExistingConfigurationCommand. The caption, the read-only
 * configuration text and the navigation buttons are bound to the view model in BindViewModel.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.XtraEditors;

namespace Install.Bootstrapper.SetupWizard.Pages {
	public partial class ExistingConfDetectedPageView : SetupWizardPageView {
		private readonly CheckEditGroup<bool?> _radioEditGroup;

		public ExistingConfDetectedPageView() {
			InitializeComponent();
			// This must come after InitializeComponent, which creates _use and _ignore.
			_radioEditGroup = new CheckEditGroup<bool?>();
			// Checking _use sets the value to false and _ignore sets it to true, so the value
			// means "ignore the existing configuration".
			_radioEditGroup.Add(_use.CheckEdit, false);
			_radioEditGroup.Add(_ignore.CheckEdit, true);
		}

		protected override void BindViewModel() {
			base.BindViewModel();

			ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value, SetupWizardViewModel,
				x => x.IgnoreExistingConfiguration);

			// Both wrappers wrap the same command, one with true and one with false. Each box's
			// Enabled follows the wrapper for its own argument.
			var commandOptions = new CommandToPropertyWrapper(SetupWizardViewModel.UseExistingConfigurationCommand, true);

			ControlBindings.Register(commandOptions);
			ControlBindings.AddNotifyPropertyChangedBinding(_use, x => x.Enabled, commandOptions, x => x.Value);

			var commandIgnore = new CommandToPropertyWrapper(SetupWizardViewModel.UseExistingConfigurationCommand, false);

			ControlBindings.Register(commandIgnore);
			ControlBindings.AddNotifyPropertyChangedBinding(_ignore, x => x.Enabled, commandIgnore, x => x.Value);

			// The caption and configuration text bindings update on each property change.
			ControlBindings.AddBinding(_caption, x => x.Text, SetupWizardViewModel, x => x.StepCaption, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_configuration, x => x.EditValue, SetupWizardViewModel, x => x.ExistingConfigurationInformation, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddCommandBinding(_previous, SetupWizardViewModel.PreviousCommand);
			ControlBindings.AddCommandBinding(_next, SetupWizardViewModel.NextCommand);
			ControlBindings.AddCommandBinding(_cancel, SetupWizardViewModel.CancelCommand);
		}
	}
}

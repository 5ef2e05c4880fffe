using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Wizards.ServerSetupWizard
{
    public partial class ServerSetupWizardStepView : GarvanexXtraView
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerSetupWizardStepView()
        {
            InitializeComponent();
            // Every step view expects a ServerSetupWizardViewModel; the ServerSetupWizardViewModel
            // getter casts ViewModel to that type.
            ViewModelType = typeof(ServerSetupWizardViewModel);
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public ServerSetupWizardViewModel ServerSetupWizardViewModel
        {
            get { return (ServerSetupWizardViewModel) ViewModel; }
        }

        /// <summary>
        /// Implementation of UnbindViewModel.
        /// </summary>
        protected override void UnbindViewModel()
        {
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Gets the step name.
        /// </summary>
        protected virtual string GetStepName()
        {
            // Returns null unless a step page overrides it with its own name.
            return null;
        }
    }
}

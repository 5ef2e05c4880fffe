/*
 * Detail page for an event condition. On load it binds the title box and the default-state lookup
 * two ways, shows the chosen server's name and icon one way, wires the server button to the view
 * model's select command, and hooks validation errors to the title and server fields. ViewModel
 * must be set before the page loads, because OnLoad reads it.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public partial class EventConditionDetailView : DetailPageView
    {
        private EventConditionDetailViewModel _viewModel;

        #region Overrides of DetailPageView

        public EventConditionDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // This is a cast, so assigning any object of another type throws InvalidCastException
            // at once.
            set { _viewModel = (EventConditionDetailViewModel) value; }
        }

        #endregion
        #region Overrides of DynamicPageView

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are made after base.OnLoad and before the error manager, which then reads
            // errors from the same view model.
            BindViewModel();

            var binding = new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };

            _titleDetailedTextbox.TextEdit.SetupErrorProvider(binding);
            _serverEdit.GarvanexIconTextEditButton.IconTextEdit.SetupErrorProvider(binding);
        }

        #endregion

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
            // Name and image are bound one way because the server only changes through the button
            // command; the Server setter raises change notices for both.
            ControlBindings.AddOneWayBinding(_serverEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.ServerName);
            ControlBindings.AddOneWayBinding(_serverEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.ServerImage);
            ControlBindings.AddCommandBinding(_serverEdit.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectServerCommand);

            ControlBindings.AddBinding(_defaultState.LookUpEdit, x => x.EditValue, _viewModel, x => x.DefaultState);

            // The lookup's items come from the shared on/off lookup and are bound into the edit's
            // properties.
            Globals.Lookups.BoolOnOffLookup.BindLookupEditSource(_defaultState.LookUpEdit.Properties).HandleEmpty(0);
        }
    }
}

/*
 * Edit page for a map's title and owning organization, bound to a MapDetailViewModel on load
 * outside the designer. Title edits reach the view model on every change. The organization box is
 * enabled only for new maps, shows the organization's text and image, and runs the
 * change-organization command from its button. It is hidden unless the Organizations feature is
 * present.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public partial class MapDetailView : DetailPageView
    {
        private MapDetailViewModel _viewModel;

        public MapDetailView()
        {
            InitializeComponent();
        }

        #region Public methods

        public override object ViewModel
        {
            get { return this._viewModel; }
            // A value of any other type throws InvalidCastException.
            set { this._viewModel = (MapDetailViewModel)value; }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }            

            base.OnLoad(e);
        
            this.BindViewModel();
        }

        private void BindViewModel()
        {
            // OnPropertyChanged pushes each text change into Title at once, rather than waiting
            // until the editor is left.
            this.ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, 
                y => y.Title, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            #region Organization editor

            // The organization can only be chosen while the map is new, since this box is enabled
            // only when IsNew is true.
            this.ControlBindings.AddBinding(_organizationEdit, x => x.Enabled, _viewModel, y => y.IsNew);

            this.ControlBindings.AddBinding(_organizationEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, _viewModel,
                y => y.OrganizationId.Text);

            this.ControlBindings.AddBinding(_organizationEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel,
                y => y.OrganizationId.Image);

            this.ControlBindings.AddCommandBinding(_organizationEdit.GarvanexIconTextEditButton.SimpleButton,
                _viewModel.ChangeOrganizationCommand);

            // Visibility is decided once, at binding time, from the global feature set.
            _organizationEdit.Visible = Globals.Features.Contains(Feature.Organizations);            

            #endregion
        }
    }
}

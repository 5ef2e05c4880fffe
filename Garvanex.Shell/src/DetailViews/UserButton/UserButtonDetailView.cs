/*
 * Edits a user button. On load it binds the title box two-way and the organization box one-way,
 * for name and image, to UserButtonDetailViewModel, wires the box's button to the
 * change-organization command and shows the title's validation errors.
 */
using System;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
    public partial class UserButtonDetailView : DetailPageView
    {
        #region Fields

        private UserButtonDetailViewModel _viewModel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     The constructor
        /// </summary>
        public UserButtonDetailView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override object ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                // The cast throws if any object other than a UserButtonDetailViewModel is
                // assigned.
                _viewModel = (UserButtonDetailViewModel)value;
            }
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, loading and binding are skipped.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();

            // The error manager reads the view model's validation rules, so a blank title is
            // flagged on the title editor.
            var propertyDoctor = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            _title.TextEdit.SetupErrorProvider(propertyDoctor);
        }

        #endregion

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.OrganizationName);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.OrganizationImage);
            ControlBindings.AddCommandBinding(_organization.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeOrganizationCommand);
            // The organization box is shown only when the Organizations feature is enabled.
            _organization.Visible = Globals.Features.Contains(Feature.Organizations);
        }
    }
}

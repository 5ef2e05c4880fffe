/*
 * Edits a failover cluster's title in one text box. Once the control loads outside the designer,
 * it binds the box's text to the view model's Title and attaches an error provider that shows that
 * model's validation errors on the box.
 */
using System;

using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public partial class FailoverClusterDetailView : DetailPageView
    {
        private FailoverClusterDetailViewModel _viewModel;

        public FailoverClusterDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // Any view model of another type throws InvalidCastException here, and null is stored
            // as is; binding in OnLoad needs a valid model already assigned.
            set { _viewModel = (FailoverClusterDetailViewModel) value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode) return;
            base.OnLoad(e);
            BindViewModel();
            var errorManager = new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };

            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, errorManager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
        }
    }
}

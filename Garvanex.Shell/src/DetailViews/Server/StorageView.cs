/*
 * Detail page whose single button is bound, when the control loads, to the open-storage-properties
 * command of the assigned view model.
 */
using System;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class StorageView : DetailPageView
    {
        private StorageViewModel _viewModel;

        public StorageView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = (StorageViewModel)value;
            }
        }

        /// <summary>
        /// ViewModel must be set before this runs, because the binding below reads the command from
        /// _viewModel and fails on null.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_openStorageProperties, _viewModel.OpenStoragePropertiesCommand,BindingOptions.SupportDeleted);
        }
    }
}

/*
 * Details page for an external service group. Once loaded at run time, it binds its title text box
 * to the view model's Title, pushing each edit as it is typed, and shows that property's
 * validation error next to the box. The view model arrives through the ViewModel property, which
 * must be set before loading, since the binding and the error manager use it.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup
{
    public partial class ExternalServiceGroupDetailView : DetailPageView
    {
        private ExternalServiceGroupDetailViewModel _viewModel;

        public ExternalServiceGroupDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (ExternalServiceGroupDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode) return;
            base.OnLoad(e);
            BindViewModel();
            var propertyErrorManager = new DxPropertyErrorManager(this) {DataSource = _viewModel};
            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, propertyErrorManager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}

/*
 * Gives a detail page for one data source profile, with a single title field. The constructor
 * builds the controls, names the view model type the page expects, and subscribes to
 * ViewModelBinding, so binding setup waits until a view model is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile {
    public partial class DataSourceProfileDetailPageView : DetailPageView {
        public DataSourceProfileDetailPageView() {
            InitializeComponent();
            ViewModelType = typeof(DataSourceProfileDetailViewModel);
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
        }

        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e) {
            // The cast requires ViewModel to be a DataSourceProfileDetailViewModel. The handler
            // then binds the title editor's EditValue to Title, updating on each change, maps the
            // Title property name to the editor's caption, and registers an error manager over the
            // view model.
            var viewmodel = (DataSourceProfileDetailViewModel) ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewmodel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            viewmodel.FieldNames = new Dictionary<string, string> {
                {ReflectionHelpers.GetPropertyName<DataSourceProfileDetailViewModel, string>(x => x.Title), _title.Caption},
            };
            ControlBindings.Register(new DxPropertyErrorManager(this)
                                                         {DataSource = ViewModel});
        }
        
    }
}

/*
 * Adds validation-error display to the multi-page dialog view: each bind registers an informer for
 * the bound view model, each unbind clears control bindings.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views
{
    public partial class MultiDetailPageView : MultipPageView
    {
        public MultiDetailPageView()

        {
            InitializeComponent();
            // Attached once here, the handlers run on every later bind and unbind of this view.
            ViewModelBinding += MultiDetailPageView_ViewModelBinding;
            ViewModelUnbinding += MultiDetailPageView_ViewModelUnbinding;
        }

        private void MultiDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void MultiDetailPageView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel });
        }
    }
}

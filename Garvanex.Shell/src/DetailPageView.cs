/*
 * Sets up the designer layout, a header docked at the top, and clears the view's control bindings
 * each time its view model is unbound.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views
{
    public partial class DetailPageView : global::Garvanex.Controls.Controls.GarvanexXtraView
    {
        public DetailPageView()
        {
            InitializeComponent();
            ViewModelUnbound += DetailPageView_ViewModelUnbinding;
        }

        private void DetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((ComponentBindings)ControlBindings).Clear();
        }
    }
}

/*
 * Details page that edits a global event's title. A GlobalEventDetailViewModel is assigned through
 * ViewModel. On load, the title text box is bound to the model's Title, and an error manager is
 * attached so that validation failures on Title show on that text box.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Models;
using Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail;
using GlobalEvent = CentralServer.GlobalEvent;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public partial class GlobalEventDetailView : DetailPageView
    {
        private GlobalEventDetailViewModel _viewModel;

        public GlobalEventDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // A value of any other type throws InvalidCastException.
            set { _viewModel = (GlobalEventDetailViewModel) value; }
        }

        #region Events handling

        protected override void OnLoad(EventArgs e)
        {
            // Design-time loads skip the binding and error wiring, which depend on an assigned
            // view model.
            if (DesignMode)
            {
                return;
            }
            base.OnLoad(e);

            BindViewModel();

            var errorManager = new DxPropertyErrorManager(this) {DataSource = _viewModel};
            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, errorManager);
        }

        #endregion

        #region Private methods

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
        }

        #endregion
    }
}

/*
 * Generic details page for a resource type T that edits only a title. The constructor creates a
 * DefaultDetailPageViewModel<T>, which can be replaced through ViewModel. On load, the title text
 * box is bound to the model's Title, and an error manager shows Title's validation errors on that
 * box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail
{
    [UsedImplicitlyAttribute]
    public partial class DefaultDetailView<T> : DetailPageView where T : CentralServer.IResource
    {
        private DefaultDetailPageViewModel<T> _viewModel;

        public DefaultDetailView()
        {
            InitializeComponent();
            this.Description = Resources.DefaultDetailView_Description;
            // A later ViewModel assignment replaces this default model, so it must happen before
            // OnLoad binds.
            _viewModel = new DefaultDetailPageViewModel<T>();
        }

        [Localizable(true), UsedImplicitlyAttribute]
        public string Description { 
            // The description is stored on the text box, not in this class.
            get { return _titleDetailedTextbox.Description; }
            set { _titleDetailedTextbox.Description = value; } }
       

        public override object ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (DefaultDetailPageViewModel<T>)value; }
        }

        #region Events handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();

            // ViewModel returns the same _viewModel instance that BindViewModel just bound.
            var errorManager = new DxPropertyErrorManager(this) { DataSource = ViewModel };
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

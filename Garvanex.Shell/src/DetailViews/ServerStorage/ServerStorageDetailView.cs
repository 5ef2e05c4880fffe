/*
 * Detail page that shows a server storage's title in one text box. On load it binds the box's text
 * to the view model's Title. It also attaches an error manager fed by the view model, so a
 * validation error on the title shows on the box.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	// View class for ServerStorageDetailView
    public partial class ServerStorageDetailView : DetailPageView
	{
		private ServerStorageDetailViewModel _viewModel;

		public ServerStorageDetailView()
		{
			InitializeComponent();
		}

		// Gets or sets view model
		public override object ViewModel
		{
			get { return _viewModel; }
			// Throws for anything but a ServerStorageDetailViewModel, and must be set before
			// OnLoad runs.
			set { _viewModel = (ServerStorageDetailViewModel)value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			if (DesignMode) return;

			base.OnLoad(e);

			BindViewModel();

			DxPropertyErrorManager manager = new DxPropertyErrorManager(this)
				{
					DataSource = _viewModel
				};

			DxBiningUtils.SetupErrorProvider(_title.TextEdit, manager);
		}

        private void BindViewModel()
        {
            ControlBindings.AddBinding<GarvanexTextEdit, string, ServerStorageDetailViewModel, string>(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
        }
	}
}

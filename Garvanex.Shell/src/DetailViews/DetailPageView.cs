/*
 * Scrollable detail page whose panel docks to the top and grows with its content; replacing the
 * view model unbinds the previous instance before binding the new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
	public partial class DetailPageView : ScrollableView, IView
	{
		public DetailPageView()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Panel.Location = new Point(0, 0);
		}

		public virtual object ViewModel
		{
			get { return _viewModel; }
			set
			{
				// Reassigning the same instance skips both the unbind and the rebind.
				if (ReferenceEquals(_viewModel, value)) return;
				OnViewModelUnbinding(_viewModel);
				_viewModel = value;
				OnViewModelBinding(_viewModel);
			}
		}

		private object _viewModel;
	}
}

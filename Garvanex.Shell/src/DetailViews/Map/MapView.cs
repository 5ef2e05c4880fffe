/*
 * Shows a map as a paged object view. The constructor builds the layout, registers a Details page
 * whose activator creates a fresh MapDetailView with its own MapDetailViewModel, and then attaches
 * a MapViewModel that drives the view.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	public class MapView : CSGarvanexObjectView
	{
		private System.ComponentModel.IContainer components;

		public MapView()
		{
			InitializeComponent();

			// The details page is built through Activator, so each activation creates a new detail
			// view with its own view model.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Properties.Resources.MapView_Text,
				Image = ImageHelper.GetImage16(ImageType.Map),
				Activator = () => new ViewWrapper
				{
					View = new MapDetailView
					{
						ViewModel = new MapDetailViewModel(),
						Margin = new Padding(0)
					},
					Caption = Properties.Resources.MapView_Caption
				}
			});

			var vm = new MapViewModel();
			ViewModel = vm;
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates the components container, so it stays null and
			// only the base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "UserView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

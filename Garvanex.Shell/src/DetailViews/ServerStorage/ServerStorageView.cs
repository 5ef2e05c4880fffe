/*
 * Object view for a server storage, with a single Details page.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	// Main view class for ServerStorageView
	public partial class ServerStorageView : CSGarvanexObjectView
	{
		public ServerStorageView()
		{
			InitializeComponent();

			// Each time it is invoked, the Activator builds a new detail view with a new
			// ServerStorageDetailViewModel and wraps it with its caption.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
				{
					Text = Resources.ServerStorageView_Text,
					Image = ImageHelper.GetImage16(ImageType.ServerGroup),
					Activator = () => new ViewWrapper 
                    { 
                        View = new ServerStorageDetailView{ViewModel = new ServerStorageDetailViewModel()}, 
                        Caption = Resources.ServerStorageView_Caption
                    }
				});

			ViewModel = new ServerStorageViewModel();
		}
	}
}

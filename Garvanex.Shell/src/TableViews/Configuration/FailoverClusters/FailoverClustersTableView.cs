/*
 * Defines the grid columns and banner for the failover cluster table, whose rows are
 * FailoverClustersTableItem objects fed by FailoverClustersTableViewModel. The constructor adds
 * the id, title and image columns in that order. It then sets a banner factory that builds an
 * information panel and a limitation panel from resource text.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters
{
	public class FailoverClustersTableView : TableView<FailoverClustersTableItem, FailoverClustersTableViewModel>
	{
		public FailoverClustersTableView() : base()
		{
			// The id column shows only if the ShowIds setting is on when the view is built. The
			// image column sorts and groups by the item's ItemType property rather than by the
			// image, keeps a fixed width and is left out of search.
			GridViewBinder.AddColumn(c => c.NewColumn<FailoverClustersTableItem, int>(Resources.FailoverClustersTableView_IdColumn_Caption, 75, x => x.Id)
			.FormatWith(Globals.Formatters.IdFormatter).Do(x => ((GridColumn)x.GridColumn).Visible = Shell.Properties.Settings.Default.ShowIds))
			.AddColumn(c => c.NewColumn<FailoverClustersTableItem, string>(Resources.FailoverClustersTableView_TitleColumn_Caption, 200, x => x.Title)
			.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
			.AddColumn(c => c.NewColumn<FailoverClustersTableItem, ImageType>(GridColumnType.ImageCombox, null, 30, x => x.ImageType)
			.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
			.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false)
			.Do(x => ((GridColumn)x.GridColumn).FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType)));
			// The banner comes from a delegate, so each call builds a new banner view. Both panels
			// take the display name of the FailoverClusters view type as their title.
			BannerDelegate = () => new TableViewBannerView()
			{
				ViewModel = new TableViewBannerViewModel(
				new InformationViewModel(
				Garvanex.Infrastructure.Utililities.Controls.Extensions.GetEnumDisplayName(ViewType.FailoverClusters),
				UiGlobals.ToUi(Resources.FailoverClustersTableView_TableBanner_Infomration_Content)),
				new LimitiationViewModel(
				Garvanex.Infrastructure.Utililities.Controls.Extensions.GetEnumDisplayName(ViewType.FailoverClusters),
				UiGlobals.ToUi(Resources.FailoverClustersTableView_TableBanner_Limitiation_Content)))
			};
		}
	}
}

/*
 * Defines the grid for the global events table. It has an icon column that sorts and groups by
 * item type, a title column, and an id column that is visible only when Settings.Default.ShowIds
 * is set. Rows come from GlobalEventsTableViewModel. Unlike the events table, it has no event type
 * or source columns.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Shell.Views.Common;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
	public class GlobalEventsTableView : TableView<GlobalEventsTableItem, GlobalEventsTableViewModel>
	{
		public GlobalEventsTableView()
		{
			GridViewBinder
				.AddColumn(c => c.NewColumn<GlobalEventsTableItem, ImageType>(GridColumnType.Icon, null, 30, x => x.ImageType)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
				.AddColumn(c => c.NewColumn<GlobalEventsTableItem, string>(Resources.GlobalEventsTableView_TitleColumn_Caption, 200, x => x.Title)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewColumn<GlobalEventsTableItem, int>(Resources.GlobalEventsTableView_IdColumn_Caption, 75, x => x.Id)
					.FormatWith(Globals.Formatters.IdFormatter)
					.Do(x => x.GridColumn.Visible = Settings.Default.ShowIds));

			// Each call builds a new banner whose information and limitation panels are captioned
			// with the GlobalEvents view type's display name.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.GlobalEvents.GetEnumDisplayName(), Resources.GlobalEventsTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(ViewType.GlobalEvents.GetEnumDisplayName(), Resources.GlobalEventsTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
}

/*
 * Defines the grid columns and banner for the events table. The constructor chains column
 * definitions onto GridViewBinder, and each column reads one EventsTableItem property. It also
 * assigns a factory that builds the banner view on demand. Row data and actions come from
 * EventsTableViewModel, the base TableView's second type argument.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
	public class EventsTableView : TableView<EventsTableItem, EventsTableViewModel>
	{
        public EventsTableView()
        {
			// Columns appear in the order they are added: type icon, title, id, event type name,
			// source icon, source title. The first icon column sorts and groups by the ItemType
			// property name rather than by the image, so grouping follows resource type. The
			// source icon column allows neither search nor sort. The id column is visible only
			// when Settings.Default.ShowIds is set.
			GridViewBinder
				.AddColumn(c => c.NewColumn<EventsTableItem, ImageType>(GridColumnType.Icon, null, 30, x => x.ImageType)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
				.AddColumn(c => c.NewColumn<EventsTableItem, string>(Resources.EventsTableView_TitleColumn_Caption, 200, x => x.Title)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewColumn<EventsTableItem, int>(Resources.EventsTableView_IdColumn_Caption, 75, x => x.Id)
					.FormatWith(Globals.Formatters.IdFormatter)
					.Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
				.AddColumn(c => c.NewColumn<EventsTableItem, string>(Resources.EventsTableView_EventTypeDisplayNameColumn_Caption, 200, x => x.EventTypeDisplayName)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<EventsTableItem, ImageType>(GridColumnType.Icon, null, 30, x => x.SourceImageType)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Sort(false))
				.AddColumn(c => c.NewColumn<EventsTableItem, string>(Resources.EventsTableView_SourceTitleColumn_Caption, 200, x => x.SourceTitle)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer));

			// This is a delegate, so each call builds a fresh banner whose information and
			// limitation panels are captioned with the Events view type's display name.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.Events.GetEnumDisplayName(), Resources.EventsTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(ViewType.Events.GetEnumDisplayName(), Resources.EventsTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
}

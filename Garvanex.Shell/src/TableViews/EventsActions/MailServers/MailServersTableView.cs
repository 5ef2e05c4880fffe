/*
 * Defines the grid for the mail servers table. The constructor registers five columns (image type,
 * id, title, host and port), each reading a property of MailServersTableItem. It also sets a
 * delegate that builds the view's banner. Titles sort with the default string comparer and hosts
 * with a natural string comparer, both comparing display text. The id column's visibility comes
 * from the ShowIds setting.
 */
#region Using Directives

using CentralServer;

using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;

#endregion

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
	/// <summary>
	/// Pairs the mail server row type with its view model through the generic base; the column
	/// setup in the constructor is all this class adds.
	/// </summary>
	public class MailServersTableView : TableView<MailServersTableItem, MailServersTableViewModel>
	{
		#region Construction

		/// <summary>
		/// Chained AddColumn calls set the column order; ShowIds is read only here, at
		/// construction.
		/// </summary>
		public MailServersTableView()
		{
			// The image column sorts and groups by ItemType, not by the image it shows, so rows
			// cluster by resource type.
			GridViewBinder.AddColumn(c => c.NewColumn<MailServersTableItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search().Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
				.AddColumn(c => c.NewColumn<MailServersTableItem, int>(Resources.MailServersTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
				.AddColumn(c => c.NewColumn<MailServersTableItem, string>(Resources.MailServersTableView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewColumn<MailServersTableItem, string>(Resources.MailServersTableView_HostColumn_Caption, 200, x => x.Host).CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewColumn(Resources.MailServersTableView_PortColumn_Caption, 100, (MailServersTableItem x) => x.Port).FormatWith(Globals.Formatters.PortFormater));

			// The banner is built lazily through a delegate, pairing an information panel with a
			// limitation panel for the mail servers view.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.MailServers.GetEnumDisplayName(), UiGlobals.ToUi(Resources.MailServersTableView_TableViewBanner_Infomration_Content)), new LimitiationViewModel(ViewType.MailServers.GetEnumDisplayName(), UiGlobals.ToUi(Resources.MailServersTableView_TableViewBanner_Limitiation_Content)))
			};
		}

		#endregion
	}
}

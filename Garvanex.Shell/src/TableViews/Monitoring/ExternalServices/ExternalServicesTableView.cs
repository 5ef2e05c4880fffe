/*
 * Builds the grid that lists external services by setting up columns on the inherited
 * GridViewBinder and supplying a banner factory. All of the setup runs once, in the constructor.
 * Each column is built by a chain of calls: a property selector, a caption and a width, then
 * optional formatting, comparison and alignment. The Id column's visibility comes from
 * Settings.Default.ShowIds when the column is built. BannerDelegate is a factory rather than a
 * ready-made banner view, so each call returns a new banner with its information and limitation
 * view models.
 */
#region

using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Linq.Expressions;
using Garvanex.Shell.Views.Common;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Bindings;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    /// <summary>
    /// Grid of external services: image, title, id, user and remote address columns, plus an
    /// information banner.
    /// </summary>
    public class ExternalServicesTableView : TableView<ExternalServicesResourceTableItem, ExternalServicesTableViewModel>
    {
        /// <summary>
        /// The image column is passed null as its caption and a fixed width of 30, and it is left
        /// out of search. Title, user and remote address sort by ColumnSortMode.DisplayText, which
        /// orders rows by the formatted text. For the user column, this means rows sort by the name
        /// from ResourceDisplayNameFormatter rather than by the raw UserId. Remote address uses the
        /// natural comparer, while title and user use the default string comparer.
        /// </summary>
        public ExternalServicesTableView()
        {
            // Columns appear in the order they are added.
            GridViewBinder
                .AddColumn(c => c.NewColumn((ExternalServicesResourceTableItem x) => x.ImageType, GridColumnType.Image, null, 30)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x =>
                    {
                        // The image column sorts and groups by item type, not by the image value,
                        // so rows of one type stay together.
                        x.GridColumn.FieldNameSortGroup =
                            ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType);
                    }))
                .AddColumn(c => c.NewColumn((ExternalServicesResourceTableItem x) => x.Title,
                    Resources.ExternalServicesTableView_Monitoring_TitleColumn_Caption,
                    200)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn((ExternalServicesResourceTableItem x) => x.Id, Resources.ExternalServicesTableView_Monitoring_IdColumn_Caption,
                    75)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn((ExternalServicesResourceTableItem x) => x.UserId,
                    Resources.ExternalServicesTableView_Monitoring_UserIdColumn_Caption,
                    200)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                    .AlignText(HorzAlignment.Near, true))
                .AddColumn(c => c.NewColumn((ExternalServicesResourceTableItem x) => x.RemoteAddress,
                    Resources.ExternalServicesTableView_Monitoring_RemoteAddressColumn_Caption,
                    200)
                    .CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText));

            // The banner is created each time the delegate runs, with information and limitation
            // texts for the external services view.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                        new InformationViewModel(ViewType.ExternalServices.GetEnumDisplayName(),
                            Resources.ExternalServicesTableView_TableBanner_Infomration_Content.ToUi()),
                        new LimitiationViewModel(ViewType.ExternalServices.GetEnumDisplayName(),
                            Resources.ExternalServicesTableView_TableBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

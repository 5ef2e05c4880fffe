/*
 * Defines the grid columns for the layout template table: id, title, matrix, viewport count and
 * image, in that order. Rows are LayoutTemplatesTableItem objects fed by
 * LayoutTemplatesTableViewModel. No banner is set for this table.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates
{
	public class LayoutTemplatesTableView : TableView<LayoutTemplatesTableItem, LayoutTemplatesTableViewModel>
	{
		public LayoutTemplatesTableView() : base()
		{
			// The id column shows only if the ShowIds setting is on when the view is built. Title
			// and matrix sort with the default string comparer, so the matrix sorts as text, not
			// by size. The viewport count keeps its default sorting. The image column sorts and
			// groups by ItemType, keeps a fixed width and is left out of search.
			GridViewBinder.AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, int>(Resources.LayoutTemplatesTableView_IdColumn_Caption, 75, x => x.Id)
			.FormatWith(Globals.Formatters.IdFormatter).Do(x => ((GridColumn)x.GridColumn).Visible = Shell.Properties.Settings.Default.ShowIds))
			.AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, string>(Resources.LayoutTemplatesTableView_TitleColumn_Caption, 200, x => x.Title)
			.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
			.AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, string>(Resources.LayoutTemplatesTableView_MatrixColumn_Caption, 100, x => x.Matrix)
			.CompareWith(UiGlobals.Comparers.DefaultStringComparer))
			.AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, int>(Resources.LayoutTemplatesTableView_ViewPortCountColumn_Caption, 100, x => x.ViewPortCount))
			.AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, ImageType>(GridColumnType.ImageCombox, null, 30, x => x.ImageType)
			.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
			.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false)
			.Do(x => ((GridColumn)x.GridColumn).FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType)));
		}
	}
}

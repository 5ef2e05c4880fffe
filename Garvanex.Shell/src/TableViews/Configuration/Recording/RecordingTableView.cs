/*
 * Sets up the grid columns for recording items once, when the view is constructed, by chaining
 * column definitions on the inherited grid binder. The status column draws each ImageType as HTML
 * with 16-pixel images, keeps a fixed width and is left out of search. The title column sorts by
 * its displayed text with the shared string comparer. The Id column is formatted and shown only
 * when the ShowIds setting is on. The type column shows the display type text.
 */
using System.Linq.Expressions;
using Garvanex.Controls.Grids.Heplers;
using CentralServer;
using Garvanex.Controls;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    /// <summary>
    /// Represents a controller which is used to manage table view 
    /// of <see cref="RecordingTableItem"/>.
    /// </summary>
    public class RecordingTableView : TableView<RecordingTableItem, RecordingTableViewModel>
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="RecordingTableView"/>.
        /// </summary>
        public RecordingTableView()
        {
            // Each AddColumn call takes the value getter from its lambda, and the chained calls
            // after NewColumn apply to that column only.
            this.GridViewBinder
                .AddColumn(c => c.NewColumn<RecordingTableItem, ImageType>(GridColumnType.StatusTranslatedTextColumn, null, 30, x => x.ImageType)
                                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter, null)
                                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                .SetFixedWidth()
                                .Search(false)
                                .Do(x =>
                                {
                                    // Sorting and grouping use the field named by the ItemType
                                    // lambda, not ImageType, and taking the name from an
                                    // expression keeps it correct if the property is renamed.
                                    x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType);
                                }))
                                .AddColumn(c => c.NewColumn<RecordingTableItem, string>(Resources.RecordingTableView_TitleColumn_Caption, 200, r => r.Title)
                                .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<RecordingTableItem, int>(Resources.RecordingTableView_IdColumn_Caption, 75, r => r.Id)
                                .FormatWith(Globals.Formatters.IdFormatter, null)
                                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn<RecordingTableItem, string>(Resources.RecordingTableView_TypeColumn_Caption, 200, x => x.ResourceDisplayType)
                                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<RecordingTableItem, ResourceType>(r => r.ItemType)));
        }
        #endregion
    }
}

/*
 * Sets up the grid for the servers of a failover cluster. It defines four columns: an icon, the
 * title, the id and the failover server title, each bound by a lambda to a Servers2TableItem
 * property. The columns are chained fluently in the constructor, so they are added in the order
 * written here.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2
{
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls;
    using Garvanex.Infrastructure.Utililities;

    //------------------------------------------------------------------------------
    public class Servers2TableView : TableView<Servers2TableItem, Servers2TableViewModel>
    {
        public Servers2TableView()
            : base()
        {
            // The icon column has no caption and a fixed width of 30. It is left out of search and
            // renders its formatted HTML string with images from the 16-pixel image store.
            GridViewBinder.AddColumn(c =>
                        c.NewColumn(
                            GridColumnType.Information,
                            null,
                            30,
                            (Servers2TableItem i) => i.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false).Do(x =>
                            {
                                // The icon column's sort/group field is set to the name of the
                                // ItemType property, taken from the expression. Rows therefore
                                // sort and group by resource type rather than by the image value.
                                x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType);
                            }))
                    .AddColumn(c =>
                        c.NewColumn(
                            Shell.Properties.Resources.Servers2TableView_TitleColumn_Caption,
                            200,
                            (Servers2TableItem i) => i.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                    .AddColumn(c =>
                        c.NewColumn(
                            Shell.Properties.Resources.Servers2TableView_IdColumn_Caption,
                            75,
                            (Servers2TableItem i) => i.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x =>
                            {
                                // Whether the id column is visible follows the ShowIds setting,
                                // read once when the view is constructed.
                                x.GridColumn.Visible = Shell.Properties.Settings.Default.ShowIds;
                            }))
                    .AddColumn(c =>
                        c.NewColumn(
                            Shell.Properties.Resources.Servers2TableView_FailoverServerTitleColumn_Caption,
                            200,
                            (Servers2TableItem x) => x.FailoverServerTitle));
        }
    }
}

/*
 * Shows servers in a grid with columns for image, title, id, failover cluster, network, and the
 * local and internet IP, Cynotec port and HTTP port. Whether the id, failover and network columns
 * are visible is fixed at construction from user settings and the enabled feature set. The binders
 * for the six address columns are kept in fields. The RowCellStyle handler compares each cell's
 * column with those binders and paints the cell text red when its row flags a local or internet
 * address warning.
 */
using System.Drawing;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
    public class ServersTableView : TableView<ServersTableItem, ServersTableViewModel>
    {
        /// <summary>
        /// Internet address column binders, set inside the AddColumn callbacks so the cell-style
        /// handler can find the cell's GridColumn.
        /// </summary>
        private GridColumnBinder _internetIpColumnBinder;
        private GridColumnBinder _internetCynotecPortColumnBinder;
        private GridColumnBinder _internetHttpPortColumnBinder;

        /// <summary>
        /// Local address column binders, used the same way as the internet ones.
        /// </summary>
        private GridColumnBinder _localIpColumnBinder;
        private GridColumnBinder _localCynotecPortColumnBinder;
        private GridColumnBinder _localHttpPortColumnBinder;

        public ServersTableView()
        {
            // Each AddColumn call adds one column, in the order listed. The image column has no
            // caption and is 30 wide at a fixed width. It renders ImageType as HTML through the
            // 16-pixel image store, is left out of search, and sorts and groups by ItemType rather
            // than by the image value.
            GridViewBinder
                .AddColumn(c => c.NewColumn(GridColumnType.Image, null, 30, (ServersTableItem x) => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType)))
                .AddColumn(c => c.NewColumn(Resources.ServersTableView_TitleColumn_Caption, 200, (ServersTableItem x) => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ServersTableView_IdColumn_Caption, 75, (ServersTableItem x) => x.Id)
                        .FormatWith(Globals.Formatters.IdFormatter)
                        .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(
                    c =>
                    c.NewColumn(Resources.ServersTableView_FailoverClusterColumn_Caption, 200, (ServersTableItem x) => x.FailoverCluserId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                        .Do(x => x.GridColumn.Visible = Globals.Features.Contains(Feature.Failovers)))
                .AddColumn(
                    c =>
                    c.NewTextColumn(Resources.ServersTableView_NetworkColumn_Caption, 200, (ServersTableItem x) => x.NetworkId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .Do(x => x.GridColumn.Visible = Globals.Features.Contains(Feature.Networks))
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => _localIpColumnBinder = c.NewTextColumn(Resources.ServersTableView_Local_IPColumn_Caption, 200, (ServersTableItem x) => x.LocalIp).CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => _localCynotecPortColumnBinder = c.NewTextColumn(Resources.ServersTableView_Local_CynotecColumn_Caption, 200, (ServersTableItem x) => x.LocalCynotecPort).FormatWith(Globals.Formatters.PortFormater))
                .AddColumn(c => _localHttpPortColumnBinder = c.NewTextColumn(Resources.ServersTableView_Local_HttpColumn_Caption, 200, (ServersTableItem x) => x.LocalHttpPort).FormatWith(Globals.Formatters.PortFormater))
                .AddColumn(c => _internetIpColumnBinder = c.NewTextColumn(Resources.ServersTableView_Internetl_IPColumn_Caption, 200, (ServersTableItem x) => x.InternetIp).CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => _internetCynotecPortColumnBinder = c.NewTextColumn(Resources.ServersTableView_Internet_CynotecColumn_Caption, 200, (ServersTableItem x) => x.InternetCynotecPort).FormatWith(Globals.Formatters.PortFormater))
                .AddColumn(c => _internetHttpPortColumnBinder = c.NewTextColumn(Resources.ServersTableView_Internet_HttpColumn_Caption, 200, (ServersTableItem x) => x.InternetHttpPort).FormatWith(Globals.Formatters.PortFormater));

            // Subscribed after all columns are built, so the binder fields are already set by the
            // time cells are styled.
            _gridView.RowCellStyle += _gridView_RowCellStyle;
        }

        /// <summary>
        /// Runs for every drawn cell. It only changes the text colour, and only for the six address
        /// columns, when the row's matching warning flag is set. For example, a row with
        /// HasLocalAddressWarning true and HasInternetAddressWarning false gets red LocalIp,
        /// LocalCynotecPort and LocalHttpPort cells, while its title and internet cells keep the
        /// default colour.
        /// </summary>
        private void _gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var item = _gridView.GetRow(e.RowHandle) as ServersTableItem;

            // Any row handle that yields no ServersTableItem keeps its default appearance.
            if (item == null) return;

            if (item.HasLocalAddressWarning == true)
            {
                if (e.Column == _localIpColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
                else if (e.Column == _localCynotecPortColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
                else if (_localHttpPortColumnBinder != null && e.Column == _localHttpPortColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
            }
            // This check is independent of the local one, so both address groups can be red in the
            // same row.
            if (item.HasInternetAddressWarning == true)
            {
                if (e.Column == _internetIpColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
                else if (e.Column == _internetCynotecPortColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
                else if (e.Column == _internetHttpPortColumnBinder.Get(x => x.GridColumn))
                    e.Appearance.ForeColor = Color.Red;
            }
        }
    }
}

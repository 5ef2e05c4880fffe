using System.Collections;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Common settings of lookup (drop-down) editors.
    /// </summary>
    public static class LookupHelpers
    {
        /// <summary>
        /// A plain list: no header, footer or grid lines, searching only inside the popup.
        /// </summary>
        public static void DefaultUi(RepositoryItemLookUpEdit properties)
        {
            properties.ShowHeader = false;
            properties.ShowFooter = false;
            properties.ShowLines = false;
            properties.SearchMode = SearchMode.OnlyInPopup;
        }

        /// <summary>
        /// Shows lookup entries (ILookupEntry): the list shows Text, the value is Key.
        /// </summary>
        public static void FormatForLookupEntry(RepositoryItemLookUpEdit properties)
        {
            DefaultUi(properties);
            properties.Columns.Clear();
            properties.Columns.Add(new LookUpColumnInfo("Text"));
            properties.DisplayMember = "Text";
            properties.ValueMember = "Key";
        }

        /// <summary>
        /// Lets the popup show all rows, up to <paramref name="maximum"/>.
        /// </summary>
        public static void UpdateRowCount(RepositoryItemLookUpEdit properties, int maximum)
        {
            var count = properties.GetRows().Count;
            properties.DropDownRows = System.Math.Max(1, System.Math.Min(count, maximum));
        }

        /// <summary>
        /// Binds the editor to <paramref name="source"/> through a new manager.
        /// </summary>
        public static RepositoryItemLookUpEditManager BindLookupEditSource(RepositoryItemLookUpEdit properties, IEnumerable source)
        {
            var manager = new RepositoryItemLookUpEditManager(properties);
            manager.BindLookupEditSource(source);
            return manager;
        }
    }
}

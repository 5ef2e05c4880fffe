using System;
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
        public static void DefaultUi(this RepositoryItemLookUpEdit properties)
        {
            properties.ShowHeader = false;
            properties.ShowFooter = false;
            properties.ShowLines = false;
            properties.SearchMode = SearchMode.OnlyInPopup;
        }

        /// <summary>
        /// Shows lookup entries (ILookupEntry): the list shows Text, the value is Key.
        /// </summary>
        public static void FormatForLookupEntry(this RepositoryItemLookUpEdit properties)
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
        public static void UpdateRowCount(this RepositoryItemLookUpEdit properties, int maximum = 10)
        {
            var count = properties.GetRows().Count;
            properties.DropDownRows = System.Math.Max(1, System.Math.Min(count, maximum));
        }

        /// <summary>
        /// Binds the editor to <paramref name="source"/> through a new manager.
        /// </summary>
        public static RepositoryItemLookUpEditManager BindLookupEditSource(this RepositoryItemLookUpEdit properties, IEnumerable source)
        {
            var manager = new RepositoryItemLookUpEditManager(properties);
            manager.BindLookupEditSource(source);
            return manager;
        }

        /// <summary>
        /// The same with the source first (a lookup list binding itself to an editor).
        /// </summary>
        public static RepositoryItemLookUpEditManager BindLookupEditSource(this IEnumerable source, RepositoryItemLookUpEdit properties)
        {
            return properties.BindLookupEditSource(source);
        }
    

        // Nested: callers name it LookupHelpers.RepositoryItemLookUpEditManager or import it with using static.
        /// <summary>
        /// Looks after a lookup editor's source and the text it shows for values that have no row:
        /// HandleEmpty names the text for the "nothing chosen" value, HandleNotInList the text for a
        /// value the list does not hold. Unsubscribe undoes both.
        /// </summary>
        public class RepositoryItemLookUpEditManager
        {
            private readonly RepositoryItemLookUpEdit _properties;
            private readonly string _originalNullText;
            private bool _emptyHandled;
            private object _emptyValue;
            private string _emptyText;
            private string _notInListText;
            private Func<object, string> _notInListTextOf;

            public RepositoryItemLookUpEditManager(RepositoryItemLookUpEdit properties)
            {
                if (properties == null) throw new ArgumentNullException("properties");
                _properties = properties;
                _originalNullText = properties.NullText;
            }

            public RepositoryItemLookUpEdit Properties
            {
                get { return _properties; }
            }

            /// <summary>Raised when the value to show is not in the list; the handler may set the text to show.</summary>
            public event EventHandler<NotInListEventArgs> NotInList;

            public class NotInListEventArgs : EventArgs
            {
                public NotInListEventArgs(object value)
                {
                    Value = value;
                }

                public object Value { get; private set; }

                public string DisplayText { get; set; }
            }

            public RepositoryItemLookUpEditManager HandleEmpty(object emptyValue = null, string text = "")
            {
                _emptyHandled = true;
                _emptyValue = emptyValue;
                _emptyText = text;
                Apply();
                return this;
            }

            public RepositoryItemLookUpEditManager HandleNotInList(string text)
            {
                _notInListText = text;
                Apply();
                return this;
            }

            /// <summary>A value the list does not hold shows the text <paramref name="textOf"/> makes of it.</summary>
            /// <remarks>The trailing optional parameter leaves HandleNotInList(null) to the text overload.</remarks>
            public RepositoryItemLookUpEditManager HandleNotInList(Func<object, string> textOf, bool perValue = true)
            {
                _notInListTextOf = textOf;
                Apply();
                return this;
            }

            public RepositoryItemLookUpEditManager BindLookupEditSource(IEnumerable source)
            {
                // The sources are lookup entries: an editor given no members shows their Text and keeps their Key.
                if (string.IsNullOrEmpty(_properties.ValueMember)) _properties.FormatForLookupEntry();
                _properties.DataSource = source;
                Apply();
                return this;
            }

            /// <summary>
            /// The text the editor shows for <paramref name="value"/>.
            /// </summary>
            public string GetDisplayText(object value)
            {
                if (_emptyHandled && (Equals(value, _emptyValue) || value == null || value == DBNull.Value))
                    return _emptyText ?? string.Empty;
                if (value != null && value != DBNull.Value && _properties.GetDataSourceRowByKeyValue(value) == null)
                {
                    // A handler may name the value itself; otherwise the not-in-list text is shown.
                    var handler = NotInList;
                    if (handler != null)
                    {
                        var e = new NotInListEventArgs(value) { DisplayText = _notInListText };
                        handler(this, e);
                        if (e.DisplayText != null) return e.DisplayText;
                    }
                    if (_notInListTextOf != null) return _notInListTextOf(value) ?? string.Empty;
                    return _notInListText ?? string.Empty;
                }
                return _properties.GetDisplayText(value);
            }

            public void Unsubscribe()
            {
                _emptyHandled = false;
                _notInListText = null;
                _notInListTextOf = null;
                _properties.NullText = _originalNullText;
            }

            private void Apply()
            {
                // The editor shows NullText for both an empty value and one the list does not hold.
                _properties.NullText = _emptyHandled ? (_emptyText ?? string.Empty) : (_notInListText ?? _originalNullText);
            }
        }
    }
}

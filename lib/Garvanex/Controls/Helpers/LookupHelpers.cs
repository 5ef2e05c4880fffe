using System;
using System.Collections;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Drop-down lists of lookup entries (Key, Text): the list shows the Text and the edit value is the Key.
    /// </summary>
    public static class LookupHelpers
    {
        /// <summary>Sets the list up for lookup entries: one Text column, no header or footer, Key as the value.</summary>
        public static RepositoryItemLookUpEdit FormatForLookupEntry(this RepositoryItemLookUpEdit properties)
        {
            properties.DisplayMember = "Text";
            properties.ValueMember = "Key";
            properties.Columns.Clear();
            properties.Columns.Add(new LookUpColumnInfo("Text"));
            properties.ShowHeader = false;
            properties.ShowFooter = false;
            return properties;
        }

        /// <summary>Shows source (lookup entries; null for none) in the list.</summary>
        public static RepositoryItemLookUpEdit BindLookupEditSource(this RepositoryItemLookUpEdit properties, IEnumerable source)
        {
            properties.FormatForLookupEntry();
            properties.DataSource = source;
            return properties;
        }

        /// <summary>
        /// Keeps one list's lookup set-up and its texts for an empty value and for a value the list does not hold;
        /// Unsubscribe lets the list go.
        /// </summary>
        public class RepositoryItemLookUpEditManager
        {
            private readonly RepositoryItemLookUpEdit _properties;
            private object _emptyValue;
            private string _emptyText;
            private string _notInListText;
            private bool _subscribed;

            public RepositoryItemLookUpEditManager(RepositoryItemLookUpEdit properties)
            {
                _properties = properties;
            }

            public void BindLookupEditSource(IEnumerable source)
            {
                _properties.BindLookupEditSource(source);
                Subscribe();
                Update();
            }

            /// <summary>The text shown while the edit value equals emptyValue (null counts as empty too).</summary>
            public void HandleEmpty(object emptyValue, string text)
            {
                _emptyValue = emptyValue;
                _emptyText = text;
                Subscribe();
                Update();
            }

            /// <summary>The text shown while the edit value is not one of the list's keys.</summary>
            public void HandleNotInList(string text)
            {
                _notInListText = text;
                Subscribe();
                Update();
            }

            public void Unsubscribe()
            {
                if (!_subscribed) return;
                _properties.EditValueChanged -= Properties_Changed;
                _properties.DataSourceChanged -= Properties_Changed;
                _subscribed = false;
            }

            private void Subscribe()
            {
                if (_subscribed) return;
                _properties.EditValueChanged += Properties_Changed;
                _properties.DataSourceChanged += Properties_Changed;
                _subscribed = true;
            }

            private void Properties_Changed(object sender, EventArgs e)
            {
                Update();
            }

            private void Update()
            {
                var value = _properties.OwnerEdit != null ? _properties.OwnerEdit.EditValue : null;
                if (value == null || value is DBNull || Equals(value, _emptyValue))
                    _properties.NullText = _emptyText ?? _notInListText ?? string.Empty;
                else if (_notInListText != null && _properties.GetDataSourceRowByKeyValue(value) == null)
                    _properties.NullText = _notInListText;
            }
        }
    }
}

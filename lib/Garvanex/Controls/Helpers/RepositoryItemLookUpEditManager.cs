using System;
using System.Collections;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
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

        public RepositoryItemLookUpEditManager HandleEmpty(object emptyValue, string text)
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

        public RepositoryItemLookUpEditManager BindLookupEditSource(IEnumerable source)
        {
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
                return _notInListText ?? string.Empty;
            return _properties.GetDisplayText(value);
        }

        public void Unsubscribe()
        {
            _emptyHandled = false;
            _notInListText = null;
            _properties.NullText = _originalNullText;
        }

        private void Apply()
        {
            // The editor shows NullText for both an empty value and one the list does not hold.
            _properties.NullText = _emptyHandled ? (_emptyText ?? string.Empty) : (_notInListText ?? _originalNullText);
        }
    }
}

using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A drop-down list with the product's style.</summary>
    public class GarvanexLookupEdit : LookUpEdit, IGarvanexControl
    {
        public GarvanexLookupEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private bool _isChanged;

        /// <summary>Whether the value differs from the stored one (the text is then shown in UiGlobals.UpdatedFieldColor).</summary>
        [Browsable(false), DefaultValue(false)]
        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                Helpers.ChangedFieldMarker.Apply(this, value);
            }
        }

        private LookupHelpers.RepositoryItemLookUpEditManager _manager;

        /// <summary>Shows the list's NullText while the value is empty.</summary>
        [DefaultValue(false)]
        public bool HandleEmptyText { get; set; }

        /// <summary>Shows the list's NullText while the value is not in the list.</summary>
        [DefaultValue(false)]
        public bool HandleNotInList { get; set; }

        /// <summary>Shows source (lookup entries) in the list, with the empty and not-in-list handling set.</summary>
        public LookupHelpers.RepositoryItemLookUpEditManager BindLookupEditSource(System.Collections.IEnumerable source)
        {
            if (_manager == null) _manager = new LookupHelpers.RepositoryItemLookUpEditManager(Properties);
            var text = Properties.NullText ?? string.Empty;
            if (HandleEmptyText) _manager.HandleEmpty(null, text);
            if (HandleNotInList) _manager.HandleNotInList(text);
            return _manager.BindLookupEditSource(source);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _manager != null) _manager.Unsubscribe();
            base.Dispose(disposing);
        }
    }
}

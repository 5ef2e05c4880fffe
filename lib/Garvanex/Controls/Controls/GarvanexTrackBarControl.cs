using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>A slider with the product's style.</summary>
    public class GarvanexTrackBarControl : TrackBarControl
    {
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
    }
}

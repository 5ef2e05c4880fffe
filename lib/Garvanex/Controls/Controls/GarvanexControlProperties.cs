using System;
using System.ComponentModel;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The style settings every Garvanex control carries: its role in the style sheet and the style controller it
    /// follows. A change is applied to the control at once.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GarvanexControlProperties
    {
        private ControlStyleKind _controlStyle;
        private Style _uiStyleConrtollerStyle;

        public GarvanexControlProperties()
        {
        }

        /// <summary>Settings applied to <paramref name="owner"/> whenever they change.</summary>
        public GarvanexControlProperties(System.Windows.Forms.Control owner)
        {
            if (owner != null)
                Changed += (s, e) => ControlStyles.Apply(owner, this);
        }

        public event EventHandler Changed;

        [DefaultValue(typeof(ControlStyleKind), "Auto")]
        public ControlStyleKind ControlStyle
        {
            get { return _controlStyle; }
            set
            {
                if (_controlStyle == value) return;
                _controlStyle = value;
                OnChanged();
            }
        }

        [DefaultValue(typeof(Style), "None")]
        public Style UiStyleConrtollerStyle
        {
            get { return _uiStyleConrtollerStyle; }
            set
            {
                if (_uiStyleConrtollerStyle == value) return;
                _uiStyleConrtollerStyle = value;
                OnChanged();
            }
        }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}

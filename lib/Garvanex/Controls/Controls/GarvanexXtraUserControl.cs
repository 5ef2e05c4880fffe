using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>A user control with the product's style.</summary>
    public class GarvanexXtraUserControl : XtraUserControl, IGarvanexControl
    {
        private readonly ControlBindings _controlBindings;

        public GarvanexXtraUserControl()
        {
            _controlBindings = new ControlBindings(this);
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>The bindings of this control to its view model; cleared when the control is disposed.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlBindings ControlBindings
        {
            get { return _controlBindings; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _controlBindings.Clear();
            base.Dispose(disposing);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A list box with the product's style.</summary>
    public class GarvanexListBox : ListBox, IGarvanexControl, ISupportInitialize
    {
        public GarvanexListBox()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>
        /// A list without selection (SelectionMode.None, a display-only list) may still be given a data source: the
        /// list box's own selection reset is done in single-selection mode.
        /// </summary>
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            if (SelectionMode != SelectionMode.None)
            {
                base.OnDataSourceChanged(e);
                return;
            }
            SelectionMode = SelectionMode.One;
            try
            {
                base.OnDataSourceChanged(e);
            }
            finally
            {
                SelectionMode = SelectionMode.None;
            }
        }

        /// <summary>Designers bracket their settings with BeginInit/EndInit (as for the other list controls); nothing is deferred.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

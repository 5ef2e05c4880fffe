/*
 * Makes a styled button editor that holds a decimal and steps it with the Up and Down keys.
 * CreateRepositoryItem supplies the RepositoryItemGarvanexSpinEdit settings, and Properties casts
 * them back. Value parses the edit value and writes through Properties.Limit, so every step is
 * rounded and clamped.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A number editor: Up/Down step the value by Properties.Increment within MinValue..MaxValue.</summary>
    public class GarvanexSpinEdit : ButtonEdit, IGarvanexControl
    {
        public GarvanexSpinEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            // Starting at decimal zero means Value reads 0 before any input.
            EditValue = 0m;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGarvanexSpinEdit Properties
        {
            // The cast holds because CreateRepositoryItem builds this type.
            get { return (RepositoryItemGarvanexSpinEdit)base.Properties; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Value
        {
            get
            {
                decimal value;
                // A null value, or text that is not a number in the current culture, reads as 0.
                return EditValue != null && decimal.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
            }
            set { EditValue = Properties.Limit(value); }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGarvanexSpinEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Example with Increment 1 and a range of 0 to 10: Up at 10 computes 11, and Limit
            // clamps it back to 10. Setting Handled stops further handling of the key.
            if (e.KeyCode == Keys.Up) { Value = Value + Properties.Increment; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value = Value - Properties.Increment; e.Handled = true; }
        }
    }
}

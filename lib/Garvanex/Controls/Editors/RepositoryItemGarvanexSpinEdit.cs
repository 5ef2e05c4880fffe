using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors
{
    /// <summary>The settings of a number editor with up/down buttons: its range and whether it takes fractions.</summary>
    public class RepositoryItemGarvanexSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Increment { get; set; } = 1;

        /// <summary>The value brought into the range (MinValue..MaxValue, when MaxValue is above MinValue) and rounded
        /// to a whole number unless IsFloatValue.</summary>
        public decimal Limit(decimal value)
        {
            if (!IsFloatValue) value = decimal.Round(value);
            if (MaxValue > MinValue)
            {
                if (value < MinValue) value = MinValue;
                if (value > MaxValue) value = MaxValue;
            }
            return value;
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>A date and time editor whose value is DateTime (DateTimeChanged tells a change).</summary>
    public class GarvanexDateTimeEdit : DateTimePicker
    {
        public GarvanexDateTimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "G";
        }

        public event EventHandler DateTimeChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTime
        {
            get { return Value; }
            set
            {
                if (value < MinDate) value = MinDate;
                if (value > MaxDate) value = MaxDate;
                Value = value;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            var handler = DateTimeChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}

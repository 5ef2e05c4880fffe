/*
 * Joins a DateTimePicker for the day with a TimeEdit for the time of day into one DateTime value.
 * The setter splits a value into both parts while _updating mutes the parts' own change events,
 * then raises DateTimeChanged once. An edit made in either part raises the event directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A date and time editor: a date picker (shown with IsDateVisible) beside a time editor (TimeEdit). Its value is
    /// DateTime; DateTimeChanged tells a change.
    /// </summary>
    public class GarvanexDateTimeEdit : UserControl
    {
        private readonly DateTimePicker _date;
        private readonly TimeEdit _time;
        private bool _updating;

        public GarvanexDateTimeEdit()
        {
            _date = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
            // The time editor is added after the picker, so it is docked first and takes the right
            // 90 pixels; the picker fills the rest.
            _time = new TimeEdit { Dock = DockStyle.Right, Width = 90 };
            Controls.Add(_date);
            Controls.Add(_time);
            Height = Math.Max(_date.PreferredHeight, _time.Height);
            _date.ValueChanged += (s, e) => OnPartChanged();
            _time.EditValueChanged += (s, e) => OnPartChanged();
            DateTime = DateTime.Now;
        }

        public event EventHandler DateTimeChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeEdit TimeEdit
        {
            get { return _time; }
        }

        /// <summary>Whether the date part is shown (else only the time is edited).</summary>
        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return _date.Visible; }
            set
            {
                _date.Visible = value;
                // With the date hidden, the time editor fills the whole width.
                _time.Dock = value ? DockStyle.Right : DockStyle.Fill;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTime
        {
            // Returns midnight of the picked day plus the time's TimeOfDay, so a time of 14:30
            // gives that day at 14:30:00.
            get { return _date.Value.Date + _time.Time.TimeOfDay; }
            set
            {
                _updating = true;
                try
                {
                    var date = value.Date;
                    // DateTimePicker.Value throws outside MinDate..MaxDate, so the day is clamped
                    // first; DateTime.MinValue, for instance, becomes MinDate's day.
                    if (date < _date.MinDate) date = _date.MinDate.Date;
                    if (date > _date.MaxDate) date = _date.MaxDate.Date;
                    _date.Value = date;
                    // Only the time of day is kept, placed on DateTime.MinValue's day, because the
                    // getter reads just TimeOfDay.
                    _time.Time = DateTime.MinValue.Date + value.TimeOfDay;
                }
                finally
                {
                    _updating = false;
                }
                // Raised even when the new value equals the old one.
                RaiseChanged();
            }
        }

        private void OnPartChanged()
        {
            if (!_updating) RaiseChanged();
        }

        private void RaiseChanged()
        {
            var handler = DateTimeChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}

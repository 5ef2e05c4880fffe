using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A search box: an icon text editor that reports its text (SearchTextChanged) a short moment after the user stops
    /// typing, at once on Enter, and clears it on Escape.
    /// </summary>
    public class GarvanexSearchControl : GarvanexIconTextEdit
    {
        private readonly Timer _delay;
        private string _lastSearch = string.Empty;

        public GarvanexSearchControl()
        {
            ImageInactive = CreateMagnifier(Color.Gray);
            _delay = new Timer { Interval = 300 };
            _delay.Tick += (s, e) => RaiseSearch();
            EditValueChanged += (s, e) => { _delay.Stop(); _delay.Start(); };
        }

        /// <summary>The magnifier icon the box shows while it is not searching.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image ImageInactive { get; set; }

        /// <summary>How long typing must pause before the search is reported (ms).</summary>
        [DefaultValue(300)]
        public int SearchDelay
        {
            get { return _delay.Interval; }
            set { _delay.Interval = value; }
        }

        public event EventHandler<SearchTextChangedEventArgs> SearchTextChanged;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                RaiseSearch();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EditValue = string.Empty;
                RaiseSearch();
                e.Handled = true;
            }
        }

        private void RaiseSearch()
        {
            _delay.Stop();
            var text = Convert.ToString(EditValue) ?? string.Empty;
            if (text == _lastSearch) return;
            _lastSearch = text;
            var handler = SearchTextChanged;
            if (handler != null) handler(this, new SearchTextChangedEventArgs(text));
        }

        private static Image CreateMagnifier(Color color)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            using (var pen = new Pen(color, 2))
            {
                g.DrawEllipse(pen, 2, 2, 8, 8);
                g.DrawLine(pen, 9, 9, 14, 14);
            }
            return bitmap;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _delay.Dispose();
            base.Dispose(disposing);
        }
    }
}

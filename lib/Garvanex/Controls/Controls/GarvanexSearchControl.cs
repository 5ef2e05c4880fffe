using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A search box: SearchTextChanged is raised once typing pauses (SearchDelay), or at once on Enter, and Escape
    /// clears it.
    /// </summary>
    public class GarvanexSearchControl : TextEdit, IGarvanexControl
    {
        private readonly Timer _timer;
        private string _lastSearch = string.Empty;

        public GarvanexSearchControl()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            _timer = new Timer { Interval = 400 };
            _timer.Tick += (s, e) => RaiseSearch();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>The icon shown while the box is empty and not focused.</summary>
        public Image ImageInactive { get; set; }

        [DefaultValue(400)]
        public int SearchDelay
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        public event EventHandler<SearchTextChangedEventArgs> SearchTextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _timer.Stop();
            _timer.Start();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                RaiseSearch();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && !string.IsNullOrEmpty(Text))
            {
                Text = string.Empty;
                RaiseSearch();
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        private void RaiseSearch()
        {
            _timer.Stop();
            var text = Text ?? string.Empty;
            if (text == _lastSearch) return;
            _lastSearch = text;
            var handler = SearchTextChanged;
            if (handler != null) handler(this, new SearchTextChangedEventArgs(text));
        }
    }
}

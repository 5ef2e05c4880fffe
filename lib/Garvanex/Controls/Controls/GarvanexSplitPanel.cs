using System;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// One side of a GarvanexSplitContainer: its controls, and the smallest size it keeps when the splitter moves
    /// (MinSize; applied as soon as the container is large enough to honour it).
    /// </summary>
    public class GarvanexSplitPanel
    {
        private readonly SplitContainer _container;
        private readonly bool _isFirst;
        private int _minSize = 25;

        public GarvanexSplitPanel(SplitContainer container, bool isFirst)
        {
            _container = container;
            _isFirst = isFirst;
            _container.SizeChanged += (s, e) => ApplyMinSize();
        }

        /// <summary>The WinForms panel behind this side.</summary>
        public SplitterPanel Panel
        {
            get { return _isFirst ? _container.Panel1 : _container.Panel2; }
        }

        public Control.ControlCollection Controls
        {
            get { return Panel.Controls; }
        }

        public string Name
        {
            get { return Panel.Name; }
            set { Panel.Name = value; }
        }

        public string Text
        {
            get { return Panel.Text; }
            set { Panel.Text = value; }
        }

        public int MinSize
        {
            get { return _minSize; }
            set
            {
                _minSize = value;
                ApplyMinSize();
            }
        }

        private void ApplyMinSize()
        {
            var length = _container.Orientation == Orientation.Vertical ? _container.Width : _container.Height;
            var other = _isFirst ? _container.Panel2MinSize : _container.Panel1MinSize;
            if (_minSize + other + _container.SplitterWidth > length) return;
            try
            {
                if (_isFirst) _container.Panel1MinSize = _minSize;
                else _container.Panel2MinSize = _minSize;
            }
            catch (InvalidOperationException)
            {
                // The splitter sits where the new minimum does not fit yet; it is tried again when the container resizes.
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }
    }
}

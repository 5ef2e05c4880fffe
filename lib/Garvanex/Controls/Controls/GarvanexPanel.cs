/*
 * A styled panel with two size options. With OverrideGetPreferredSize, its preferred size is
 * worked out from the visible children according to their docking. With BindMinimumSizeToParent,
 * its MinimumSize is set to the parent's client size and kept current from the parent's
 * ClientSizeChanged event, which OnParentChanged subscribes to.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A panel with the product's style.</summary>
    public class GarvanexPanel : PanelControl, IGarvanexControl
    {
        public GarvanexPanel()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>Whether the preferred size is the size the docked and placed children need (instead of the panel's own).</summary>
        [DefaultValue(false)]
        public bool OverrideGetPreferredSize { get; set; }

        private bool _bindMinimumSizeToParent;

        /// <summary>Whether the panel's minimum size follows its parent's client size (so it never gets smaller).</summary>
        [DefaultValue(false)]
        public bool BindMinimumSizeToParent
        {
            get { return _bindMinimumSizeToParent; }
            set
            {
                _bindMinimumSizeToParent = value;
                UpdateMinimumSize();
            }
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            if (!OverrideGetPreferredSize) return base.GetPreferredSize(proposedSize);
            var width = 0;
            var height = 0;
            foreach (System.Windows.Forms.Control child in Controls)
            {
                if (!child.Visible) continue;
                // Undocked children count at their present size; docked ones are asked for their
                // preferred size at the proposed width.
                var size = child.Dock == System.Windows.Forms.DockStyle.None ? child.Size : child.GetPreferredSize(new System.Drawing.Size(proposedSize.Width, 0));
                switch (child.Dock)
                {
                    case System.Windows.Forms.DockStyle.Top:
                    case System.Windows.Forms.DockStyle.Bottom:
                        // Top and bottom children stack, so their heights add up and the widest
                        // sets the width. For example, heights 20 and 30 with a 3-pixel margin on
                        // each side give 20+6+30+6 = 62.
                        height += size.Height + child.Margin.Vertical;
                        width = System.Math.Max(width, size.Width + child.Margin.Horizontal);
                        break;
                    case System.Windows.Forms.DockStyle.Left:
                    case System.Windows.Forms.DockStyle.Right:
                        // Left and right children line up side by side in the same way: their
                        // widths add up and the tallest sets the height.
                        width += size.Width + child.Margin.Horizontal;
                        height = System.Math.Max(height, size.Height + child.Margin.Vertical);
                        break;
                    default:
                        // Undocked and fill children reach as far as their right and bottom edges
                        // plus margin, so their position counts rather than the size measured
                        // above.
                        width = System.Math.Max(width, child.Right + child.Margin.Right);
                        height = System.Math.Max(height, child.Bottom + child.Margin.Bottom);
                        break;
                }
            }
            return new System.Drawing.Size(width + Padding.Horizontal, height + Padding.Vertical);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.ClientSizeChanged += (s, a) => UpdateMinimumSize();
            // The minimum size is applied at once as well, not only on the parent's next resize.
            UpdateMinimumSize();
        }

        private void UpdateMinimumSize()
        {
            // With the flag off or no parent nothing changes, so turning the flag off keeps the
            // last minimum size.
            if (_bindMinimumSizeToParent && Parent != null) MinimumSize = Parent.ClientSize;
        }
    }
}

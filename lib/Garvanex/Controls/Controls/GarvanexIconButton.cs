using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// An image button that shows an icon, with the product's style. Like a label it can size itself to its content
    /// (AutoSizeMode: Vertical keeps its width and fits its height, Horizontal the other way round, Default both).
    /// </summary>
    public class GarvanexIconButton : GarvanexImageButton
    {
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.None;

        [DefaultValue(typeof(LabelAutoSizeMode), "None")]
        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                FitToContent();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            FitToContent();
        }

        private void FitToContent()
        {
            if (_autoSizeMode == LabelAutoSizeMode.None) return;
            var preferred = GetPreferredSize(new Size(Width, 0));
            switch (_autoSizeMode)
            {
                case LabelAutoSizeMode.Vertical:
                    Height = preferred.Height;
                    break;
                case LabelAutoSizeMode.Horizontal:
                    Width = preferred.Width;
                    break;
                default:
                    Size = preferred;
                    break;
            }
        }
    }
}

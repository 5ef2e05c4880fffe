using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// Base of the captioned fields: a caption above an editor and an optional description below it.
    /// </summary>
    public class GarvanexEditBox : UserControl
    {
        private readonly LabelControl _caption;
        private readonly LabelControl _description;
        private Control _editor;
        private Size _editMaximumSize;
        private bool _isCaptionVisible = true;
        private bool _isDescriptionVisible;

        public GarvanexEditBox()
        {
            _caption = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
            _description = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, Visible = false };
            Controls.Add(_description);
            Controls.Add(_caption);
            // The box is as tall as its parts, also when a caption or description set later wraps to more lines.
            _caption.SizeChanged += (s, e) => UpdateHeight();
            _description.SizeChanged += (s, e) => UpdateHeight();
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            };
        }

        /// <summary>The box's look (its background colour).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The label showing Description, for callers that change its text or look directly.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LabelControl DescriptionLabel
        {
            get { return _description; }
        }

        /// <summary>The caption shown above the editor.</summary>
        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Localizable(true)]
        public override string Text
        {
            get { return Caption; }
            set { Caption = value; }
        }

        /// <summary>A longer explanation shown below the editor while IsDescriptionVisible is set.</summary>
        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsCaptionVisible
        {
            get { return _isCaptionVisible; }
            set { _isCaptionVisible = _caption.Visible = value; UpdateHeight(); }
        }

        [DefaultValue(false)]
        public bool IsDescriptionVisible
        {
            get { return _isDescriptionVisible; }
            set { _isDescriptionVisible = _description.Visible = value; UpdateHeight(); }
        }

        /// <summary>The editor's largest size; an empty dimension does not limit it.</summary>
        public Size EditMaximumSize
        {
            get { return _editMaximumSize; }
            set
            {
                _editMaximumSize = value;
                if (_editor != null) _editor.MaximumSize = value;
            }
        }

        /// <summary>Puts the editor between the caption and the description.</summary>
        protected void SetEditor(Control editor)
        {
            _editor = editor;
            editor.Dock = DockStyle.Top;
            editor.SizeChanged += (s, e) => UpdateHeight();
            Controls.Add(editor);
            Controls.SetChildIndex(_description, 0);
            Controls.SetChildIndex(editor, 1);
            Controls.SetChildIndex(_caption, 2);
            UpdateHeight();
        }

        /// <summary>
        /// The parts shown count by their own settings (a part's Visible also reads false while the box's page is
        /// hidden).
        /// </summary>
        private void UpdateHeight()
        {
            var height = Padding.Vertical;
            if (_isCaptionVisible) height += _caption.Height;
            if (_editor != null) height += _editor.Height;
            if (_isDescriptionVisible) height += _description.Height;
            Height = height;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// Offers the fields of <see cref="FieldMenu"/> while the user types a text: typing the field mark ('%') in a
    /// registered editor opens a list of the fields at the caret, and choosing one completes it.
    /// </summary>
    public class FieldPopupManager
    {
        public const char FieldMark = '%';

        private readonly Control _container;
        private readonly List<TextEdit> _editors = new List<TextEdit>();

        private FieldPopupManager(Control container)
        {
            _container = container;
        }

        public static FieldPopupManager Create(Control container)
        {
            return new FieldPopupManager(container);
        }

        public IList<TextEdit> Editors
        {
            get { return _editors; }
        }

        public FieldPopupManager Register(TextEdit editor)
        {
            var box = editor != null ? editor.MaskBox : null;
            // A null editor, an editor without a MaskBox, or an editor already registered is
            // skipped, so one key press never opens two menus.
            if (box == null || _editors.Contains(editor))
            {
                return this;
            }
            _editors.Add(editor);
            box.KeyPress += (s, e) =>
            {
                // The mark is swallowed only when a menu opens. In read-only boxes, or when there
                // are no fields, it is typed as usual.
                if (e.KeyChar == FieldMark && FieldMenu.Fields.Count > 0 && !box.ReadOnly)
                {
                    e.Handled = true;
                    ShowFields(box);
                }
            };
            return this;
        }

        private void ShowFields(TextBoxBase box)
        {
            var menu = new ContextMenuStrip();
            // The fields are copied, so the menu lists them as they were when it opened.
            foreach (var field in FieldMenu.Fields.ToList())
            {
                var text = field;
                menu.Items.Add(text, null, (s, e) => FieldMenu.Insert(box, text));
            }
            // Each key press creates a menu, which is disposed once it closes.
            menu.Closed += (s, e) => menu.Dispose();
            // The menu is anchored at the character left of the caret, or the first character at
            // the start of the text. It is placed one font height lower so the list opens under
            // the line.
            var caret = box.GetPositionFromCharIndex(System.Math.Max(0, box.SelectionStart - 1));
            menu.Show(box, new System.Drawing.Point(caret.X, caret.Y + box.Font.Height));
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// The context menu of a text an action sends (a message, a mail, a command): the clipboard commands and the
    /// fields (<see cref="Fields"/>) the server fills in when the action runs, inserted at the caret.
    /// </summary>
    public static class FieldMenu
    {
        private static readonly List<string> _fields = new List<string>();

        /// <summary>The fields offered, as they are written in the text (the server replaces them).</summary>
        public static IList<string> Fields
        {
            get { return _fields; }
        }

        public static ContextMenuStrip Create(TextEdit editor)
        {
            var box = editor != null ? editor.MaskBox : null;
            if (box == null)
            {
                return null;
            }
            var menu = new ContextMenuStrip();
            menu.Items.Add("Cut", null, (s, e) => box.Cut());
            menu.Items.Add("Copy", null, (s, e) => box.Copy());
            menu.Items.Add("Paste", null, (s, e) => box.Paste());
            menu.Items.Add("Select all", null, (s, e) => box.SelectAll());
            var fieldsItem = new ToolStripMenuItem("Insert field");
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(fieldsItem);
            menu.Opening += (s, e) =>
            {
                fieldsItem.DropDownItems.Clear();
                foreach (var field in _fields)
                {
                    var text = field;
                    fieldsItem.DropDownItems.Add(text, null, (o, a) => Insert(box, text));
                }
                fieldsItem.Enabled = fieldsItem.DropDownItems.Count > 0 && !box.ReadOnly;
            };
            box.ContextMenuStrip = menu;
            return menu;
        }

        /// <summary>Writes <paramref name="field"/> over the selection of <paramref name="box"/>.</summary>
        public static void Insert(TextBoxBase box, string field)
        {
            if (box == null || box.ReadOnly || string.IsNullOrEmpty(field))
            {
                return;
            }
            box.SelectedText = field;
            box.Focus();
        }
    }
}

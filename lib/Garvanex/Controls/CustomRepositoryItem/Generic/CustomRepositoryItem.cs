using System;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.CustomRepositoryItem.Generic
{
    /// <summary>
    /// Cell settings that edit a value with a control of type T (an IEditValue): the grid asks CreateEditor for the
    /// control, gives it the cell's value and takes the value back when the control says it changed.
    /// </summary>
    public class CustomRepositoryItem<T> : RepositoryItem where T : System.Windows.Forms.Control, IEditValue, new()
    {
        /// <summary>A new editor control holding this value; Changed is told each new value the user picks.</summary>
        public T CreateEditor(object value, Action<object> changed)
        {
            var editor = new T();
            var property = typeof(T).GetProperty("EditValue");
            if (property != null && property.CanWrite) property.SetValue(editor, value, null);
            if (changed != null) editor.EditValueChanged += (s, e) => changed(editor.EditValue);
            return editor;
        }
    }
}

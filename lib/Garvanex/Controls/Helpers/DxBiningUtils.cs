using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>Ties editors to the error display of their view.</summary>
    public static class DxBiningUtils
    {
        /// <summary>Errors the manager places on the editor's field are shown on the editor itself.</summary>
        public static void SetupErrorProvider(this Control editor, DxPropertyErrorManager manager)
        {
            manager.AddEditor(editor);
        }
    }
}

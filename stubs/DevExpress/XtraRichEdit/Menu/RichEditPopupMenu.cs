// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Menu.RichEditPopupMenu (DevExpress WinForms is not served by any registry).
// The context menu of a rich-edit control.

using DevExpress.Utils.Menu;

namespace DevExpress.XtraRichEdit.Menu {
	public class RichEditPopupMenu : DXPopupMenu {
	}
}

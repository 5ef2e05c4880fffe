// Stand-in for the DevExpress type DevExpress.Utils.Menu.IDXMenuManager (DevExpress WinForms is not served by any registry).
// Shows a DXPopupMenu over a control.

using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
	public interface IDXMenuManager {
		void ShowPopupMenu(DXPopupMenu menu, Control control, Point position);
	}
}

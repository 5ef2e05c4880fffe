// Stand-in for the DevExpress type DevExpress.Utils.Menu.IDXDropDownControl (DevExpress WinForms is not served by any registry).
// Something that drops down under a control (a popup menu under a drop-down button).

using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
	public interface IDXDropDownControl {
		bool Visible { get; }
		void Show(IDXMenuManager manager, Control control, Point position);
		void Hide();
	}
}

// Stand-in for the DevExpress type DevExpress.Utils.Menu.SkinMenuManager (DevExpress WinForms is not served by any registry).
// Shows a DXPopupMenu as a WinForms ContextMenuStrip: one strip item per visible menu entry, Click runs the entry.

using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Menu {
	public class SkinMenuManager : IDXMenuManager {
		public SkinMenuManager(UserLookAndFeel lookAndFeel) {
			LookAndFeel = lookAndFeel;
		}

		public UserLookAndFeel LookAndFeel { get; }

		public void ShowPopupMenu(DXPopupMenu menu, Control control, Point position) {
			var strip = new ContextMenuStrip();
			menu.OnBeforePopup(strip);
			AddItems(strip.Items, menu.Items);
			strip.Closed += (s, e) => {
				menu.OnCloseUp();
				// Closed by the control's own disposal (its window already gone): nothing is left to wait for.
				if (control.IsHandleCreated) control.BeginInvoke(new MethodInvoker(strip.Dispose));
				else strip.Dispose();
			};
			strip.Show(control, position);
		}

		private static void AddItems(ToolStripItemCollection target, DXMenuItemCollection items) {
			foreach (var item in items) {
				if (!item.Visible) continue;
				if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				var stripItem = new ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled, Tag = item };
				var checkItem = item as DXMenuCheckItem;
				if (checkItem != null) stripItem.Checked = checkItem.Checked;
				var subMenu = item as DXSubMenuItem;
				if (subMenu != null) {
					AddItems(stripItem.DropDownItems, subMenu.Items);
				} else {
					var menuItem = item;
					stripItem.Click += (s, e) => menuItem.GenerateClickEvent();
				}
				target.Add(stripItem);
			}
		}
	}
}

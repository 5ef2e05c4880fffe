// Stand-in for the DevExpress type DevExpress.XtraEditors.XtraScrollableControl (DevExpress WinForms is not served by any registry).
// A panel that scrolls its content, with an Appearance and a look-and-feel.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public class XtraScrollableControl : Panel {
		public XtraScrollableControl() {
			AutoScroll = true;
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
			LookAndFeel = new UserLookAndFeel(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		public UserLookAndFeel LookAndFeel { get; }
	}
}

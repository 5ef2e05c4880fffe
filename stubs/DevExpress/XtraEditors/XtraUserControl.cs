// Stand-in for the DevExpress type DevExpress.XtraEditors.XtraUserControl (DevExpress WinForms is not served by any registry).
// A user control with a look-and-feel and an Appearance.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public class XtraUserControl : UserControl {
		public XtraUserControl() {
			LookAndFeel = new UserLookAndFeel(this);
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
		}

		public UserLookAndFeel LookAndFeel { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }
	}
}

// Stand-in for the DevExpress type DevExpress.XtraEditors.XtraForm (DevExpress WinForms is not served by any registry).
// A form with a look-and-feel (the skin name is kept; WinForms paints the form).

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public class XtraForm : Form {
		public XtraForm() {
			LookAndFeel = new UserLookAndFeel(this);
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
		}

		public UserLookAndFeel LookAndFeel { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }
	}
}

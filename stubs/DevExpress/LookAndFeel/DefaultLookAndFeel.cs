// Stand-in for the DevExpress type DevExpress.LookAndFeel.DefaultLookAndFeel (DevExpress WinForms is not served by any registry).
// A form component whose LookAndFeel is the application-wide UserLookAndFeel.Default.

using System.ComponentModel;

namespace DevExpress.LookAndFeel {
	public class DefaultLookAndFeel : Component {
		public DefaultLookAndFeel() {
		}

		public DefaultLookAndFeel(IContainer container) {
			container?.Add(this);
		}

		public UserLookAndFeel LookAndFeel {
			get { return UserLookAndFeel.Default; }
		}
	}
}

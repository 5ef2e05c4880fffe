// Stand-in for the DevExpress type DevExpress.XtraEditors.StyleController (DevExpress WinForms is not served by any registry).
// Appearance and look shared by the editors that name it as their StyleController.

using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	public class StyleController : Component {
		public StyleController() {
			Appearance = new AppearanceObject();
			AppearanceFocused = new AppearanceObject();
			AppearanceDisabled = new AppearanceObject();
			AppearanceReadOnly = new AppearanceObject();
			LookAndFeel = new UserLookAndFeel(this);
			Appearance.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
		}

		public StyleController(IContainer container) : this() {
			container?.Add(this);
		}

		public event EventHandler Changed;

		public AppearanceObject Appearance { get; }
		public AppearanceObject AppearanceFocused { get; }
		public AppearanceObject AppearanceDisabled { get; }
		public AppearanceObject AppearanceReadOnly { get; }
		public UserLookAndFeel LookAndFeel { get; }
		public BorderStyles BorderStyle { get; set; }
	}
}

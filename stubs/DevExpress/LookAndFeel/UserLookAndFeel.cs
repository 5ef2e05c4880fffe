// Stand-in for the DevExpress type DevExpress.LookAndFeel.UserLookAndFeel (DevExpress WinForms is not served by any registry).
// The skin name and paint style a control asks for. Skins are not drawn here: plain WinForms paints every control;
// the values are kept so that code reading them back gets what it set, and Default is shared by all controls.

using System;

namespace DevExpress.LookAndFeel {
	public class UserLookAndFeel {
		private static readonly UserLookAndFeel _default = new UserLookAndFeel(null);

		private string _skinName = "DevExpress Style";
		private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
		private bool _useDefaultLookAndFeel = true;

		public UserLookAndFeel(object owner) {
			Owner = owner;
		}

		/// <summary>The application-wide look and feel that controls using the default follow.</summary>
		public static UserLookAndFeel Default {
			get { return _default; }
		}

		public event EventHandler StyleChanged;

		public object Owner { get; }

		public string SkinName {
			get { return _useDefaultLookAndFeel && this != _default ? _default.SkinName : _skinName; }
			set { _skinName = value; OnStyleChanged(); }
		}

		public LookAndFeelStyle Style {
			get { return _useDefaultLookAndFeel && this != _default ? _default.Style : _style; }
			set { _style = value; OnStyleChanged(); }
		}

		public bool UseDefaultLookAndFeel {
			get { return _useDefaultLookAndFeel; }
			set { _useDefaultLookAndFeel = value; OnStyleChanged(); }
		}

		private void OnStyleChanged() {
			StyleChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}

// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavElement (DevExpress WinForms is not served by any registry).
// What nav bar groups and items share: caption, hint, images, visibility; a change tells the nav bar to redraw.

using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraNavBar {
	public abstract class NavElement : Component {
		private string _caption = string.Empty;
		private bool _visible = true;
		private Image _smallImage;

		public event EventHandler Changed;

		public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnChanged(); } }
		public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
		public Image SmallImage { get { return _smallImage; } set { _smallImage = value; OnChanged(); } }
		public string Hint { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public object Tag { get; set; }

		/// <summary>The nav bar this element belongs to.</summary>
		public NavBarControl NavBar { get; internal set; }

		protected void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
			NavBar?.OnElementChanged();
		}

		public override string ToString() {
			return Caption;
		}
	}
}

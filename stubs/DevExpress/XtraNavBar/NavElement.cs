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
		private Image _largeImage;

		public event EventHandler Changed;

		public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnChanged(); } }
		public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
		public Image SmallImage { get { return _smallImage; } set { _smallImage = value; OnChanged(); } }
		public Image LargeImage { get { return _largeImage; } set { _largeImage = value; OnChanged(); } }
		public int SmallImageIndex { get; set; } = -1;
		public int LargeImageIndex { get; set; } = -1;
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

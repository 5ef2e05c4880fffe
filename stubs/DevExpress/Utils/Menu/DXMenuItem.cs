// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXMenuItem (DevExpress WinForms is not served by any registry).
// One entry of a DXPopupMenu: caption, image, enabled/visible, and Click when the user picks it.

using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils.Menu {
	public class DXMenuItem : INotifyPropertyChanged, IDisposable {
		private string _caption;
		private bool _enabled = true;
		private bool _visible = true;
		private bool _beginGroup;
		private Image _image;

		public DXMenuItem() : this(string.Empty) {
		}

		public DXMenuItem(string caption) {
			_caption = caption;
		}

		public DXMenuItem(string caption, EventHandler click) : this(caption) {
			if (click != null) Click += click;
		}

		public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) {
			_image = image;
		}

		public event EventHandler Click;
		public event PropertyChangedEventHandler PropertyChanged;

		public string Caption { get { return _caption; } set { Set(ref _caption, value, nameof(Caption)); } }
		public bool Enabled { get { return _enabled; } set { Set(ref _enabled, value, nameof(Enabled)); } }
		public bool Visible { get { return _visible; } set { Set(ref _visible, value, nameof(Visible)); } }
		public bool BeginGroup { get { return _beginGroup; } set { Set(ref _beginGroup, value, nameof(BeginGroup)); } }
		public Image Image { get { return _image; } set { Set(ref _image, value, nameof(Image)); } }
		public object Tag { get; set; }

		/// <summary>Runs the item's Click handlers, as picking it in the menu does.</summary>
		public virtual void GenerateClickEvent() {
			OnClick();
		}

		protected virtual void OnClick() {
			Click?.Invoke(this, EventArgs.Empty);
		}

		public virtual void Dispose() {
		}

		private void Set<T>(ref T field, T value, string name) {
			if (Equals(field, value)) return;
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}

// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo (DevExpress WinForms is not served by any registry).
// How an editor in a grid cell is about to be painted; a handler may force its paint state (e.g. Disabled).

using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.ViewInfo {
	public class BaseEditViewInfo {
		public BaseEditViewInfo(Rectangle bounds, object editValue) {
			Bounds = bounds;
			EditValue = editValue;
		}

		public Rectangle Bounds { get; private set; }
		public object EditValue { get; set; }
		public bool AllowOverridedState { get; set; }
		public ObjectState OverridedState { get; set; }

		/// <summary>The state the editor is painted in.</summary>
		public ObjectState State {
			get { return AllowOverridedState ? OverridedState : ObjectState.Normal; }
		}

		/// <summary>Lays the editor out again for painting on this graphics.</summary>
		public void CalcViewInfo(Graphics graphics) {
			if (graphics != null && graphics.ClipBounds.IsEmpty) Bounds = Rectangle.Empty;
		}
	}
}

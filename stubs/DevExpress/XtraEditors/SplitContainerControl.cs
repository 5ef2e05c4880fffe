// Stand-in for the DevExpress type DevExpress.XtraEditors.SplitContainerControl (DevExpress WinForms is not served by any registry).
// Two panels with a splitter between them: side by side when Horizontal (the default), else one above the other.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public class SplitContainerControl : SplitContainer {
		private SplitFixedPanel _fixedPanel = SplitFixedPanel.Panel1;

		public SplitContainerControl() {
			LookAndFeel = new UserLookAndFeel(this);
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
			base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		}

		public UserLookAndFeel LookAndFeel { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		/// <summary>True: the panels stand side by side.</summary>
		public bool Horizontal {
			get { return Orientation == Orientation.Vertical; }
			set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		}

		public int SplitterPosition {
			get { return SplitterDistance; }
			set { if (value > 0) SplitterDistance = value; }
		}

		public new SplitFixedPanel FixedPanel {
			get { return _fixedPanel; }
			set {
				_fixedPanel = value;
				base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
					: value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
			}
		}
	}
}

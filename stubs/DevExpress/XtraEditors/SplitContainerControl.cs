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

		/// <summary>The first panel (left, or top): its controls and its least size.</summary>
		public new SplitGroupPanel Panel1 {
			get { return _panel1 ?? (_panel1 = new SplitGroupPanel(this, true)); }
		}

		/// <summary>The second panel (right, or bottom).</summary>
		public new SplitGroupPanel Panel2 {
			get { return _panel2 ?? (_panel2 = new SplitGroupPanel(this, false)); }
		}

		private SplitGroupPanel _panel1;
		private SplitGroupPanel _panel2;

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

	/// <summary>
	/// A panel of a SplitContainerControl. The stand-in hands over the WinForms panel underneath: its
	/// controls, its name, and the least size the splitter leaves it.
	/// </summary>
	public class SplitGroupPanel {
		private readonly SplitContainerControl _owner;
		private readonly bool _isFirst;

		internal SplitGroupPanel(SplitContainerControl owner, bool isFirst) {
			_owner = owner;
			_isFirst = isFirst;
		}

		/// <summary>The WinForms panel underneath.</summary>
		public SplitterPanel Panel {
			get { return _isFirst ? ((SplitContainer)_owner).Panel1 : ((SplitContainer)_owner).Panel2; }
		}

		public Control.ControlCollection Controls {
			get { return Panel.Controls; }
		}

		public string Name {
			get { return Panel.Name; }
			set { Panel.Name = value; }
		}

		public int MinSize {
			get { return _isFirst ? _owner.Panel1MinSize : _owner.Panel2MinSize; }
			set { if (_isFirst) _owner.Panel1MinSize = value; else _owner.Panel2MinSize = value; }
		}

		public static implicit operator SplitterPanel(SplitGroupPanel panel) {
			return panel == null ? null : panel.Panel;
		}
	}
}

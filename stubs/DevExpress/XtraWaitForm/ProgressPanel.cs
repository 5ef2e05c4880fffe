// Stand-in for the DevExpress type DevExpress.XtraWaitForm.ProgressPanel (DevExpress WinForms is not served by any registry).
// A "please wait" panel: a caption and a description beside a running marquee bar.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraWaitForm {
	public class ProgressPanel : Control {
		private readonly Label _caption;
		private readonly Label _description;
		private readonly ProgressBar _bar;

		public ProgressPanel() {
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			_caption = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 20, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), Text = "Loading", BackColor = Color.Transparent };
			_description = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 18, Text = "Please wait ...", BackColor = Color.Transparent };
			_bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50 };
			Controls.Add(_description);
			Controls.Add(_caption);
			Controls.Add(_bar);
			_description.BringToFront();
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
			AppearanceCaption = new AppearanceObject();
			AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(_caption);
			AppearanceDescription = new AppearanceObject();
			AppearanceDescription.Changed += (s, e) => AppearanceDescription.ApplyTo(_description);
			// LookAndFeel is created here but never read, so skins do not change how this stub
			// draws, unlike DevExpress, where the panel is painted by its skin.
			LookAndFeel = new UserLookAndFeel(this);
			Size = new Size(246, 66);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		public AppearanceObject AppearanceCaption { get; }
		public AppearanceObject AppearanceDescription { get; }
		public UserLookAndFeel LookAndFeel { get; }

		/// <summary>The border drawn around the panel (in Appearance.BorderColor when it is set).</summary>
		public BorderStyles BorderStyle {
			get { return _borderStyle; }
			set { _borderStyle = value; Invalidate(); }
		}

		private BorderStyles _borderStyle = BorderStyles.NoBorder;

		public string Caption {
			get { return _caption.Text; }
			set { _caption.Text = value; }
		}

		public string Description {
			get { return _description.Text; }
			set { _description.Text = value; }
		}

		public bool ShowCaption {
			get { return _caption.Visible; }
			set { _caption.Visible = value; }
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (_borderStyle == BorderStyles.NoBorder) return;
			using (var pen = new Pen(Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark)) {
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}
}

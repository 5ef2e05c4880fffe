// Stand-in for the DevExpress type DevExpress.XtraEditors.MarqueeProgressBarControl (DevExpress WinForms is not served by any registry).
// A busy indicator: a marquee progress bar, with its Text shown over it when Properties.ShowTitle is set.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class MarqueeProgressBarControl : BaseEdit {
		private readonly ProgressBar _progressBar;
		private readonly Label _title;
		private string _text = string.Empty;

		public MarqueeProgressBarControl() {
			_progressBar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
			// The title is a strip docked above the bar and takes 16 pixels of its height in this
			// stub, while DevExpress paints the title over the bar itself.
			_title = new Label { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter, AutoSize = false, Height = 16, Visible = false, BackColor = Color.Transparent };
			Controls.Add(_progressBar);
			Controls.Add(_title);
			Size = new Size(100, 18);
			OnPropertiesChanged();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMarqueeProgressBar Properties {
			get { return (RepositoryItemMarqueeProgressBar)base.Properties; }
		}

		public override string Text {
			get { return _text; }
			set {
				_text = value ?? string.Empty;
				if (_title != null) _title.Text = _text;
				OnTextChanged(EventArgs.Empty);
			}
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemMarqueeProgressBar();
		}

		protected override void OnPropertiesChanged() {
			if (_progressBar == null) return;
			_title.Visible = Properties.ShowTitle;
			_progressBar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed);
			base.OnPropertiesChanged();
		}
	}
}

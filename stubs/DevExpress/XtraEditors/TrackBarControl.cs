// Stand-in for the DevExpress type DevExpress.XtraEditors.TrackBarControl (DevExpress WinForms is not served by any registry).
// A track bar over Properties.Minimum..Maximum with the labels of Properties.Labels under it; EditValue is the int value.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class TrackBarControl : BaseEdit {
		private readonly TrackBar _trackBar;
		private readonly Panel _labels;

		public TrackBarControl() {
			_labels = new Panel { Dock = DockStyle.Bottom, Height = 16, BackColor = Color.Transparent };
			_labels.Paint += Labels_Paint;
			_trackBar = new TrackBar { Dock = DockStyle.Fill, AutoSize = false, TickStyle = TickStyle.BottomRight };
			_trackBar.ValueChanged += TrackBar_ValueChanged;
			Controls.Add(_trackBar);
			Controls.Add(_labels);
			base.EditValue = 0;
			OnPropertiesChanged();
		}

		public event EventHandler ValueChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTrackBar Properties {
			get { return (RepositoryItemTrackBar)base.Properties; }
		}

		public int Value {
			get { return EditValue == null ? Properties.Minimum : Convert.ToInt32(EditValue); }
			set { EditValue = value; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemTrackBar();
		}

		protected override void OnEditValueChanged() {
			base.OnEditValueChanged();
			ValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void UpdateEditorControl() {
			if (_trackBar == null) return;
			var value = Math.Max(_trackBar.Minimum, Math.Min(_trackBar.Maximum, Value));
			if (_trackBar.Value != value) UpdatingEditorControl(() => _trackBar.Value = value);
		}

		protected override void OnPropertiesChanged() {
			if (_trackBar == null) return;
			var properties = Properties;
			UpdatingEditorControl(() => {
				_trackBar.Minimum = Math.Min(properties.Minimum, properties.Maximum);
				_trackBar.Maximum = Math.Max(properties.Minimum, properties.Maximum);
				_trackBar.TickFrequency = Math.Max(1, properties.TickFrequency);
				_trackBar.SmallChange = properties.SmallChange;
				_trackBar.LargeChange = properties.LargeChange;
				// ReadOnly turns the inner track bar off here, so it greys out and takes no focus;
				// a read-only DevExpress editor keeps its normal look and only refuses changes to
				// its value.
				_trackBar.Enabled = !properties.ReadOnly;
			});
			_labels.Visible = properties.ShowLabels;
			base.OnPropertiesChanged();
		}

		private void TrackBar_ValueChanged(object sender, EventArgs e) {
			if (IsUpdatingEditorControl) return;
			SetEditValue(_trackBar.Value, true);
		}

		private void Labels_Paint(object sender, PaintEventArgs e) {
			var properties = Properties;
			var range = Math.Max(1, properties.Maximum - properties.Minimum);
			var font = properties.LabelAppearance.GetFont(Font);
			var color = properties.LabelAppearance.GetForeColor(ForeColor);
			const int inset = 13;
			var width = Math.Max(1, _labels.Width - 2 * inset);
			foreach (var label in properties.Labels) {
				if (!label.Visible || string.IsNullOrEmpty(label.Label)) continue;
				var x = inset + (label.Value - properties.Minimum) * width / range;
				var size = TextRenderer.MeasureText(label.Label, font);
				TextRenderer.DrawText(e.Graphics, label.Label, font, new Point(x - size.Width / 2, 0), color);
			}
		}
	}
}

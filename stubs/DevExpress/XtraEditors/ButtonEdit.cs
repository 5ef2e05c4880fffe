// Stand-in for the DevExpress type DevExpress.XtraEditors.ButtonEdit (DevExpress WinForms is not served by any registry).
// A text editor with the buttons of Properties.Buttons at its right; clicking one raises ButtonClick.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class ButtonEdit : TextEdit {
		private readonly FlowLayoutPanel _buttonPanel;

		public ButtonEdit() {
			_buttonPanel = new FlowLayoutPanel {
				Dock = DockStyle.Right,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				WrapContents = false,
				Margin = Padding.Empty,
				Padding = Padding.Empty
			};
			Controls.Add(_buttonPanel);
			_buttonPanel.BringToFront();
			EditorControl.BringToFront();
			Properties.Buttons.CollectionChanged += (s, e) => RebuildButtons();
		}

		public event ButtonPressedEventHandler ButtonClick;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemButtonEdit Properties {
			get { return (RepositoryItemButtonEdit)base.Properties; }
		}

		/// <summary>Presses an editor button as a click on it does.</summary>
		public void PerformClick(EditorButton button) {
			OnClickButton(button);
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemButtonEdit();
		}

		/// <summary>Whether the button panel shows the buttons (list editors draw their own arrow instead).</summary>
		protected virtual bool ShowButtons {
			get { return true; }
		}

		protected virtual void OnClickButton(EditorButton button) {
			var e = new ButtonPressedEventArgs(button);
			ButtonClick?.Invoke(this, e);
			Properties.RaiseButtonClick(e);
		}

		protected override void ApplyProperties() {
			base.ApplyProperties();
			if (MaskBox != null) MaskBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
		}

		private void RebuildButtons() {
			_buttonPanel.Controls.Clear();
			if (!ShowButtons) return;
			foreach (var editorButton in Properties.Buttons) {
				if (!editorButton.Visible) continue;
				var current = editorButton;
				var button = new Button {
					Text = current.Image == null ? current.DisplayText : string.Empty,
					Image = current.Image,
					Enabled = current.Enabled,
					Width = current.Width > 0 ? current.Width : 22,
					Height = Height,
					Margin = Padding.Empty,
					FlatStyle = FlatStyle.Flat,
					TabStop = false
				};
				button.FlatAppearance.BorderSize = 0;
				button.Click += (s, e) => OnClickButton(current);
				_buttonPanel.Controls.Add(button);
			}
		}
	}
}

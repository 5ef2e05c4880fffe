// Stand-in for the DevExpress type DevExpress.XtraEditors.DropDownButton (DevExpress WinForms is not served by any registry).
// A button with a drop-down arrow. A click on the arrow part (or anywhere, when ActAsDropDown is set) raises
// ShowDropDownControl and then shows DropDownControl under the button; a click on the main part is an ordinary Click,
// whether the arrow is drawn apart (Default, SplitButton) or merged into the button (Show).

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors {
	public class DropDownButton : SimpleButton {
		private const int ArrowWidth = 16;
		private DropDownArrowStyle _dropDownArrowStyle = DropDownArrowStyle.Default;
		private bool _arrowPressed;

		public DropDownButton() {
			Padding = new Padding(0, 0, ArrowWidth, 0);
		}

		public event ShowDropDownControlEventHandler ShowDropDownControl;
		public event EventHandler ArrowButtonClick;

		public IDXDropDownControl DropDownControl { get; set; }
		public IDXMenuManager MenuManager { get; set; }
		public bool ActAsDropDown { get; set; }

		public DropDownArrowStyle DropDownArrowStyle {
			get { return _dropDownArrowStyle; }
			set { _dropDownArrowStyle = value; Padding = value == DropDownArrowStyle.Hide ? Padding.Empty : new Padding(0, 0, ArrowWidth, 0); Invalidate(); }
		}

		/// <summary>Shows the drop-down under the button, as a click on the arrow does.</summary>
		public void ShowDropDown() {
			ArrowButtonClick?.Invoke(this, EventArgs.Empty);
			var e = new ShowDropDownControlEventArgs(DropDownControl);
			ShowDropDownControl?.Invoke(this, e);
			if (e.Cancel || e.DropDownControl == null) return;
			e.DropDownControl.Show(MenuManager ?? new SkinMenuManager(UserLookAndFeel.Default), this, new Point(0, Height));
		}

		protected override void OnMouseDown(MouseEventArgs mevent) {
			_arrowPressed = mevent.Button == MouseButtons.Left && IsDropDownPoint(mevent.Location);
			base.OnMouseDown(mevent);
		}

		protected override void OnClick(EventArgs e) {
			if (_arrowPressed) {
				_arrowPressed = false;
				ShowDropDown();
				return;
			}
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs pevent) {
			base.OnPaint(pevent);
			if (_dropDownArrowStyle == DropDownArrowStyle.Hide) return;
			var x = Width - ArrowWidth / 2 - 4;
			var y = Height / 2 - 1;
			var points = new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) };
			using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText)) pevent.Graphics.FillPolygon(brush, points);
			if (_dropDownArrowStyle != DropDownArrowStyle.Show && !ActAsDropDown) {
				using (var pen = new Pen(SystemColors.ControlDark)) pevent.Graphics.DrawLine(pen, Width - ArrowWidth - 2, 4, Width - ArrowWidth - 2, Height - 5);
			}
		}

		private bool IsDropDownPoint(Point point) {
			if (ActAsDropDown) return true;
			return _dropDownArrowStyle != DropDownArrowStyle.Hide && point.X >= Width - ArrowWidth - 2;
		}
	}
}

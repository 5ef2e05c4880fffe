// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditControl (DevExpress WinForms is not served by any registry).
// A rich-text control on the WinForms RichTextBox: its Document (text, selection, caret, search), the simple view,
// bounds of a position in document units (1/300 inch), and a context menu asked for through PopupMenuShowing.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Office.Utils;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Menu;

namespace DevExpress.XtraRichEdit {
	public class RichEditControl : RichTextBox {
		private int _updateCount;

		public RichEditControl() {
			Document = new Document(this);
			Options = new RichEditControlOptions();
			Views = new RichEditViewRepository(this);
			LookAndFeel = new UserLookAndFeel(this);
			HideSelection = false;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		public event PopupMenuShowingEventHandler PopupMenuShowing;

		public Document Document { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichEditControlOptions Options { get; }

		public RichEditViewRepository Views { get; }
		public UserLookAndFeel LookAndFeel { get; }
		public RichEditViewType ActiveViewType { get; set; }
		public bool EnableToolTips { get; set; }

		public RichEditView ActiveView {
			get { return Views.SimpleView; }
		}

		public float DpiX {
			get {
				using (var graphics = CreateGraphics()) return graphics.DpiX;
			}
		}

		/// <summary>The client area in pixels.</summary>
		public Rectangle ClientBounds {
			get { return ClientRectangle; }
		}

		/// <summary>The area the text is laid out in: the client area less the view's padding.</summary>
		public Rectangle ViewBounds {
			get {
				var padding = Views.SimpleView.Padding;
				var client = ClientRectangle;
				return Rectangle.FromLTRB(client.Left + padding.Left, client.Top + padding.Top, client.Right - padding.Right, client.Bottom - padding.Bottom);
			}
		}

		public bool IsUpdateLocked {
			get { return _updateCount > 0; }
		}

		/// <summary>The bounds of the character at a position, in document units (1/300 inch) from the client area's corner.</summary>
		public Rectangle GetBoundsFromPosition(DocumentPosition position) {
			var pixels = GetPixelBoundsFromPosition(position);
			var dpi = DpiX;
			return Rectangle.FromLTRB(Units.PixelsToDocuments(pixels.Left, dpi), Units.PixelsToDocuments(pixels.Top, dpi),
				Units.PixelsToDocuments(pixels.Right, dpi), Units.PixelsToDocuments(pixels.Bottom, dpi));
		}

		/// <summary>The bounds of the character at a position, in pixels of the client area.</summary>
		public Rectangle GetPixelBoundsFromPosition(DocumentPosition position) {
			var offset = Math.Max(0, Math.Min(position.ToInt(), TextLength));
			var point = GetPositionFromCharIndex(offset);
			var height = Font.Height;
			var next = offset < TextLength ? GetPositionFromCharIndex(offset + 1) : point;
			var width = next.Y == point.Y && next.X > point.X ? next.X - point.X : 1;
			return new Rectangle(point, new Size(width, height));
		}

		public void LoadDocument(string fileName, DocumentFormat format) {
			Document.LoadDocument(fileName, format);
		}

		public void BeginUpdate() {
			_updateCount++;
		}

		public void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			if (_updateCount == 0) Invalidate();
		}

		/// <summary>Scrolls the text up (positive) or down (negative) by about that many pixels, keeping the selection.</summary>
		public void ScrollByPixels(int pixels) {
			if (pixels == 0 || TextLength == 0) return;
			var selectionStart = SelectionStart;
			var selectionLength = SelectionLength;
			var target = pixels > 0 ? new Point(0, ClientSize.Height - 1 + pixels) : new Point(0, pixels);
			var index = GetCharIndexFromPosition(target);
			Select(index, 0);
			ScrollToCaret();
			Select(selectionStart, selectionLength);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Right) return;
			var args = new PopupMenuShowingEventArgs(new RichEditPopupMenu());
			PopupMenuShowing?.Invoke(this, args);
			if (args.Menu != null && args.Menu.Items.Count > 0) {
				args.Menu.Show(new SkinMenuManager(LookAndFeel), this, e.Location);
			}
		}
	}
}

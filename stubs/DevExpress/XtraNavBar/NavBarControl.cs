// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarControl (DevExpress WinForms is not served by any registry).
// A nav bar drawn on a plain WinForms control: each visible group as a caption row, and under an expanded group a row
// per visible item link (image and caption). Clicking a group caption expands or collapses it (in the navigation
// pane style it makes the group the active one, and only the active group shows its links); clicking an enabled
// link selects it and raises LinkClicked.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar {
	public class NavBarControl : Control, ISupportInitialize {
		private const int GroupHeight = 28;
		private const int LinkHeight = 26;
		private const int Indent = 8;
		private readonly List<Row> _rows = new List<Row>();
		private NavBarGroup _activeGroup;
		private NavBarItemLink _selectedLink;
		private NavBarItemLink _hotLink;
		private int _updateCount;
		private int _scrollOffset;

		public NavBarControl() {
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			Groups = new NavBarGroupCollection(this);
			Items = new NavItemCollection(this);
			OptionsNavPane = new NavPaneOptions();
			LookAndFeel = new UserLookAndFeel(this);
			BackColor = SystemColors.Window;
			Size = new Size(200, 300);
		}

		public event NavBarLinkEventHandler LinkClicked;
		public event NavBarLinkEventHandler LinkPressed;
		public event NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;
		public event NavBarGroupEventHandler ActiveGroupChanged;
		public event NavBarGroupEventHandler GroupExpanded;
		public event NavBarGroupEventHandler GroupCollapsed;

		public NavBarGroupCollection Groups { get; }
		public NavItemCollection Items { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NavPaneOptions OptionsNavPane { get; }

		/// <summary>
		/// LookAndFeel, DragDropFlags, AllowGlyphSkinning, SmallImages, LargeImages and View are
		/// only stored in this stub and change nothing it draws or does; in DevExpress they set the
		/// skin, drag-and-drop of links, glyph colouring, the image lists and the paint style.
		/// </summary>
		public UserLookAndFeel LookAndFeel { get; }
		public LinkSelectionModeType LinkSelectionMode { get; set; } = LinkSelectionModeType.None;
		public NavBarDragDrop DragDropFlags { get; set; }
		public bool AllowGlyphSkinning { get; set; }
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
		public BaseViewInfoRegistrator View { get; set; }

		private NavBarViewKind _paintStyleKind;

		/// <summary>
		/// Only NavigationPane changes behaviour in this stub, where other kinds all give the same
		/// plain list; in DevExpress each paint style has its own layout and look.
		/// </summary>
		public NavBarViewKind PaintStyleKind {
			get { return _paintStyleKind; }
			set { _paintStyleKind = value; OnElementChanged(); }
		}

		/// <summary>The group whose links the navigation pane shows.</summary>
		public NavBarGroup ActiveGroup {
			get { return _activeGroup; }
			set {
				if (_activeGroup == value) return;
				_activeGroup = value;
				OnElementChanged();
				if (value != null) ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
			}
		}

		public NavBarItemLink SelectedLink {
			get { return _selectedLink; }
			set {
				if (_selectedLink == value) return;
				_selectedLink = value;
				Invalidate();
				SelectedLinkChanged?.Invoke(this, new NavBarSelectedLinkChangedEventArgs(value?.Group, value));
			}
		}

		public bool IsLoading {
			get { return _updateCount > 0; }
		}

		public void BeginInit() {
			BeginUpdate();
		}

		public void EndInit() {
			EndUpdate();
		}

		public void BeginUpdate() {
			_updateCount++;
		}

		public void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			if (_updateCount == 0) OnElementChanged();
		}

		/// <summary>Clicks a link as the user does: selects it and raises LinkClicked.</summary>
		public void PerformClick(NavBarItemLink link) {
			if (link == null || !link.Enabled) return;
			if (LinkSelectionMode != LinkSelectionModeType.None) SelectedLink = link;
			var e = new NavBarLinkEventArgs(link);
			link.Item.RaiseLinkClicked(e);
			LinkPressed?.Invoke(this, e);
			LinkClicked?.Invoke(this, e);
		}

		internal void OnElementChanged() {
			if (_updateCount > 0) return;
			if (_selectedLink != null && (_selectedLink.Group == null || !Groups.Contains(_selectedLink.Group) || !_selectedLink.Group.ItemLinks.Contains(_selectedLink))) {
				_selectedLink = null;
			}
			if (_activeGroup != null && !Groups.Contains(_activeGroup)) _activeGroup = null;
			if (_activeGroup == null && IsNavigationPane) _activeGroup = Groups.FirstOrDefault(x => x.Visible);
			BuildRows();
			Invalidate();
		}

		internal void OnGroupExpandedChanged(NavBarGroup group) {
			if (group.Expanded) GroupExpanded?.Invoke(this, new NavBarGroupEventArgs(group));
			else GroupCollapsed?.Invoke(this, new NavBarGroupEventArgs(group));
		}

		private bool IsNavigationPane {
			get { return _paintStyleKind == NavBarViewKind.NavigationPane; }
		}

		private void BuildRows() {
			_rows.Clear();
			var y = 0;
			foreach (var group in Groups.Where(x => x.Visible)) {
				_rows.Add(new Row(group, null, new Rectangle(0, y, Width, GroupHeight)));
				y += GroupHeight;
				var open = IsNavigationPane ? group == _activeGroup : group.Expanded;
				if (!open) continue;
				foreach (var link in group.VisibleItemLinks) {
					_rows.Add(new Row(group, link, new Rectangle(0, y, Width, LinkHeight)));
					y += LinkHeight;
				}
			}
			var max = Math.Max(0, y - ClientSize.Height);
			_scrollOffset = Math.Min(_scrollOffset, max);
		}

		private Row RowAt(Point point) {
			var y = point.Y + _scrollOffset;
			return _rows.FirstOrDefault(x => y >= x.Bounds.Top && y < x.Bounds.Bottom);
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			BuildRows();
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			var total = _rows.Count > 0 ? _rows[_rows.Count - 1].Bounds.Bottom : 0;
			_scrollOffset = Math.Max(0, Math.Min(Math.Max(0, total - ClientSize.Height), _scrollOffset - e.Delta / 4));
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			var row = RowAt(e.Location);
			var hot = row?.Link;
			if (hot == _hotLink) return;
			_hotLink = hot;
			Cursor = hot != null && hot.Enabled ? Cursors.Hand : Cursors.Default;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			_hotLink = null;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left) return;
			var row = RowAt(e.Location);
			if (row == null) return;
			if (row.Link != null) {
				PerformClick(row.Link);
			} else if (IsNavigationPane) {
				ActiveGroup = row.Group;
			} else {
				row.Group.Expanded = !row.Group.Expanded;
			}
		}

		/// <summary>
		/// Paints with system colours and fixed row heights whatever the look and feel or paint
		/// style, and takes images only from each item's SmallImage, unlike DevExpress, which
		/// paints through the skin of the current paint style.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			var graphics = e.Graphics;
			graphics.TranslateTransform(0, -_scrollOffset);
			using (var bold = new Font(Font, FontStyle.Bold)) {
				foreach (var row in _rows) {
					var bounds = new Rectangle(0, row.Bounds.Top, ClientSize.Width, row.Bounds.Height);
					if (row.Link == null) {
						graphics.FillRectangle(SystemBrushes.ControlLight, bounds);
						graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
						var textLeft = Indent;
						if (row.Group.SmallImage != null) {
							graphics.DrawImage(row.Group.SmallImage, new Rectangle(Indent, bounds.Top + (bounds.Height - 16) / 2, 16, 16));
							textLeft += 20;
						}
						TextRenderer.DrawText(graphics, row.Group.Caption, bold, Rectangle.FromLTRB(textLeft, bounds.Top, bounds.Right - 4, bounds.Bottom), SystemColors.ControlText,
							TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
						continue;
					}
					var link = row.Link;
					var selected = link == _selectedLink;
					if (selected) graphics.FillRectangle(SystemBrushes.Highlight, bounds);
					else if (link == _hotLink && link.Enabled) graphics.FillRectangle(SystemBrushes.ControlLightLight, bounds);
					var left = Indent * 2;
					var image = link.Item.SmallImage;
					if (image != null) {
						graphics.DrawImage(image, new Rectangle(left, bounds.Top + (bounds.Height - 16) / 2, 16, 16));
						left += 20;
					}
					var color = !link.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
					TextRenderer.DrawText(graphics, link.Caption, Font, Rectangle.FromLTRB(left, bounds.Top, bounds.Right - 4, bounds.Bottom), color,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
			}
		}

		private class Row {
			public Row(NavBarGroup group, NavBarItemLink link, Rectangle bounds) {
				Group = group;
				Link = link;
				Bounds = bounds;
			}

			public NavBarGroup Group { get; }
			public NavBarItemLink Link { get; }
			public Rectangle Bounds { get; }
		}
	}
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	partial class UpgradeTasksPageView
	{
		private IContainer components = null;

		private GarvanexViewHeaderControl _header;
		private GarvanexHeaderIconButton _refresh;
		private UpgradeTasksTableView _table;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (UpgradeTasksPageView));
			this._header = new GarvanexViewHeaderControl();
			this._refresh = new GarvanexHeaderIconButton();
			this._table = new UpgradeTasksTableView();
			this._header.ControlPanel.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this._header, "_header");
			componentResourceManager.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Controls.Add(this._refresh);
			this._header.ControlPanel.Name = "Panel";
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this._refresh.Appearance.DisabledImage = (Image) componentResourceManager.GetObject("_refresh.Appearance.DisabledImage");
			this._refresh.Appearance.ForeColor = (Color) componentResourceManager.GetObject("_refresh.Appearance.ForeColor");
			this._refresh.Appearance.HoverImage = (Image) componentResourceManager.GetObject("_refresh.Appearance.HoverImage");
			this._refresh.Appearance.Image = (Image) componentResourceManager.GetObject("_refresh.Appearance.Image");
			this._refresh.Appearance.PressedImage = (Image) componentResourceManager.GetObject("_refresh.Appearance.PressedImage");
			this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._refresh.DialogResult = DialogResult.None;
			this._refresh.Image = Images.icon_16_refresh;
			this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._refresh.Inflate = 2;
			this._refresh.IsRounded = true;
			componentResourceManager.ApplyResources(this._refresh, "_refresh");
			this._refresh.Name = "_refresh";
			componentResourceManager.ApplyResources(this._table, "_table");
			this._table.Name = "_table";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this._table);
			base.Controls.Add(this._header);
			base.Name = "UpgradeTasksPageView";
			this._header.ControlPanel.ResumeLayout(false);
			this._header.ControlPanel.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

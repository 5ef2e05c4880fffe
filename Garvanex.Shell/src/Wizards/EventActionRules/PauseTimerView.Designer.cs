namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	partial class PauseTimerView
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PauseTimerView));
			Garvanex.Controls.UserControls.RadioListItem radioListItem1 = new Garvanex.Controls.UserControls.RadioListItem();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._time = new Garvanex.Controls.UserControls.GarvanexDateTime1();
			this._pauseModeLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._pauseModeLine = new Garvanex.Controls.UserControls.GarvanexLine();
			this._pauseMode = new Garvanex.Controls.UserControls.GarvanexRadioList();
			this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._table.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._scrollable);
			this.Panel.Controls.Add(this._header);
			resources.ApplyResources(this.Panel, "Panel");
			// 
			// LeftCommandPanel
			// 
			resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Dialog;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _scrollable
			// 
			this._scrollable.Controls.Add(this._table);
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Control = this._table;
			this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.None;
			this._scrollable.Name = "_scrollable";
			this._scrollable.TabStop = false;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._time, 0, 0);
			this._table.Controls.Add(this._pauseModeLabel, 0, 1);
			this._table.Controls.Add(this._pauseModeLine, 0, 2);
			this._table.Controls.Add(this._pauseMode, 0, 3);
			this._table.Name = "_table";
			// 
			// _time
			// 
			resources.ApplyResources(this._time, "_time");
			this._time.IsDateVisible = false;
			this._time.Name = "_time";
			// 
			// _pauseModeLabel
			// 
			resources.ApplyResources(this._pauseModeLabel, "_pauseModeLabel");
			this._pauseModeLabel.Name = "_pauseModeLabel";
			// 
			// _pauseModeLine
			// 
			resources.ApplyResources(this._pauseModeLine, "_pauseModeLine");
			this._pauseModeLine.LineWidth = 1;
			this._pauseModeLine.Name = "_pauseModeLine";
			this._pauseModeLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _pauseMode
			// 
			resources.ApplyResources(this._pauseMode, "_pauseMode");
			radioListItem1.Description = "Item 1 Description";
			radioListItem1.Key = 1;
			radioListItem1.Text = "Item 1";
			this._pauseMode.Items.Add(radioListItem1);
			this._pauseMode.Name = "_pauseMode";
			this._pauseMode.SelectedValue = 1;
			// 
			// _garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
			this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
			// 
			// PauseTimerView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PauseTimerView";
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.GarvanexDateTime1 _time;
		private Garvanex.Controls.Controls.GarvanexLabel _pauseModeLabel;
		private Garvanex.Controls.UserControls.GarvanexLine _pauseModeLine;
		private Garvanex.Controls.UserControls.GarvanexRadioList _pauseMode;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
	}
}

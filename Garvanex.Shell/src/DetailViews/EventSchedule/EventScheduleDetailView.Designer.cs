using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;
using Style = Garvanex.Controls.Helpers.StyleControllers.Style;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
  partial class EventScheduleDetailView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private Panel panel1;
    private GarvanexTableLayoutPanel _table;
    private GarvanexLabel _gridCaption;
    private GarvanexLine garvanexLine1;
    private GarvanexTableLayoutPanel _bottomTable;
    private GarvanexFlowLayoutPanel _leftFlowLayout;
    private GarvanexSimpleButton _addProfileButton;
    private GarvanexSimpleButton _editProfileButton;
    private GarvanexFlowLayoutPanel _rightFlowLayout;
    private GarvanexSimpleButton _removeProfileButton;
    private GarvanexLine garvanexLine2;
    private GarvanexGridControl _grid;
    private GarvanexGridView _gridView;
    private GarvanexFlowLayoutPanel _flowLayout;
    private GarvanexTableLayoutPanel _commandTableLayout;
    private GarvanexTextBox _titleBox;
    private GarvanexLine line1;
    private GarvanexTextBox _titleDetailedTextbox;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventScheduleDetailView));
      this.panel1 = new System.Windows.Forms.Panel();
      this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._bottomTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._leftFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._addProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._editProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._rightFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._removeProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this.garvanexLine2 = new Garvanex.Controls.UserControls.GarvanexLine();
      this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
      this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
      this._flowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._commandTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._titleBox = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._gridCaption = new Garvanex.Controls.Controls.GarvanexLabel();
      this.line1 = new Garvanex.Controls.UserControls.GarvanexLine();
      this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
      this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
      this.Panel.SuspendLayout();
      this.ScrollableControl.SuspendLayout();
      this._table.SuspendLayout();
      this._bottomTable.SuspendLayout();
      this._leftFlowLayout.SuspendLayout();
      this._rightFlowLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
      this._flowLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._titleBox.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
      this.SuspendLayout();
      // 
      // Panel
      // 
      this.Panel.Controls.Add(this.garvanexLine1);
      this.Panel.Controls.Add(this._table);
      this.Panel.Controls.Add(this.panel1);
      resources.ApplyResources(this.Panel, "Panel");
      // 
      // ScrollableControl
      // 
      this.ScrollableControl.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
      resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.Controls.Add(this._bottomTable, 0, 4);
      this._table.Controls.Add(this.garvanexLine2, 0, 3);
      this._table.Controls.Add(this._grid, 0, 2);
      this._table.Controls.Add(this._flowLayout, 0, 0);
      this._table.Controls.Add(this.line1, 0, 1);
      this._table.Name = "_table";
      // 
      // _bottomTable
      // 
      resources.ApplyResources(this._bottomTable, "_bottomTable");
      this._bottomTable.Controls.Add(this._leftFlowLayout, 0, 0);
      this._bottomTable.Controls.Add(this._rightFlowLayout, 1, 0);
      this._bottomTable.Name = "_bottomTable";
      // 
      // _leftFlowLayout
      // 
      resources.ApplyResources(this._leftFlowLayout, "_leftFlowLayout");
      this._leftFlowLayout.Controls.Add(this._addProfileButton);
      this._leftFlowLayout.Controls.Add(this._editProfileButton);
      this._leftFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Margin;
      this._leftFlowLayout.Name = "_leftFlowLayout";
      // 
      // _addProfileButton
      // 
      resources.ApplyResources(this._addProfileButton, "_addProfileButton");
      this._addProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WarningButton;
      this._addProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Margin;
      this._addProfileButton.Name = "_addProfileButton";
      this._addProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _editProfileButton
      // 
      resources.ApplyResources(this._editProfileButton, "_editProfileButton");
      this._editProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WarningButton;
      this._editProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Margin;
      this._editProfileButton.Name = "_editProfileButton";
      this._editProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _rightFlowLayout
      // 
      resources.ApplyResources(this._rightFlowLayout, "_rightFlowLayout");
      this._rightFlowLayout.Controls.Add(this._removeProfileButton);
      this._rightFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Margin;
      this._rightFlowLayout.Name = "_rightFlowLayout";
      // 
      // _removeProfileButton
      // 
      resources.ApplyResources(this._removeProfileButton, "_removeProfileButton");
      this._removeProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WarningButton;
      this._removeProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Margin;
      this._removeProfileButton.Name = "_removeProfileButton";
      this._removeProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // garvanexLine2
      // 
      resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
      this.garvanexLine2.LineWidth = 1;
      this.garvanexLine2.Name = "garvanexLine2";
      this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // _grid
      // 
      resources.ApplyResources(this._grid, "_grid");
      this._grid.MainView = this._gridView;
      this._grid.Name = "_grid";
      this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
      // 
      // _gridView
      // 
      this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
      this._gridView.GridControl = this._grid;
      this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
      this._gridView.IsGroupHotTrackEnabled = true;
      this._gridView.IsHotTrackEnabled = true;
      this._gridView.MinRowHeight = 0;
      this._gridView.Name = "_gridView";
      // 
      // _flowLayout
      // 
      resources.ApplyResources(this._flowLayout, "_flowLayout");
      this._flowLayout.Controls.Add(this._commandTableLayout);
      this._flowLayout.Controls.Add(this._titleBox);
      this._flowLayout.Controls.Add(this._gridCaption);
      this._flowLayout.Name = "_flowLayout";
      // 
      // _commandTableLayout
      // 
      resources.ApplyResources(this._commandTableLayout, "_commandTableLayout");
      this._commandTableLayout.Name = "_commandTableLayout";
      // 
      // _titleBox
      // 
      resources.ApplyResources(this._titleBox, "_titleBox");
      this._titleBox.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._titleBox.Name = "_titleBox";
      // 
      // _gridCaption
      // 
      this._gridCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Header;
      this._gridCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
      resources.ApplyResources(this._gridCaption, "_gridCaption");
      this._gridCaption.Name = "_gridCaption";
      // 
      // line1
      // 
      resources.ApplyResources(this.line1, "line1");
      this.line1.LineWidth = 1;
      this.line1.Name = "line1";
      this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // garvanexLine1
      // 
      resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
      this.garvanexLine1.LineWidth = 0;
      this.garvanexLine1.Name = "garvanexLine1";
      this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // _titleDetailedTextbox
      // 
      resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
      this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(0, 0);
      this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
      // 
      // EventScheduleDetailView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "EventScheduleDetailView";
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.ScrollableControl.ResumeLayout(false);
      this.ScrollableControl.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this._bottomTable.ResumeLayout(false);
      this._bottomTable.PerformLayout();
      this._leftFlowLayout.ResumeLayout(false);
      this._leftFlowLayout.PerformLayout();
      this._rightFlowLayout.ResumeLayout(false);
      this._rightFlowLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
      this._flowLayout.ResumeLayout(false);
      this._flowLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._titleBox.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices
{
  partial class FindDevicesView
  {
    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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


    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDevicesView));
      this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
      this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
      this._scanNetworkAdapterRadioButton = new Garvanex.Controls.UserControls.GarvanexCheckBox();
      this._scanIpRangeRadioButton = new Garvanex.Controls.UserControls.GarvanexCheckBox();
      this._ipAddressTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._toIpEdit = new Garvanex.Controls.Controls.GarvanexTextEdit();
      this._toIpLabel = new Garvanex.Controls.Controls.GarvanexLabel();
      this._fromIpEdit = new Garvanex.Controls.Controls.GarvanexTextEdit();
      this._labelIpFrom = new Garvanex.Controls.Controls.GarvanexLabel();
      this._ports = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._credentials = new Garvanex.Controls.UserControls.GarvanexMemoBox();
      this._networkAdapterGrid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
      this._networkAdapterGridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
      this._scanAttachedDevicesRadioButton = new Garvanex.Controls.UserControls.GarvanexCheckBox();
      this._rightCommandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._resetButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this.Panel.SuspendLayout();
      this.LeftCommandPanel.SuspendLayout();
      this._scrollable.SuspendLayout();
      this._innerTableLayout.SuspendLayout();
      this._ipAddressTableLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._toIpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._fromIpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._ports.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._credentials.MemoEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._networkAdapterGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._networkAdapterGridView)).BeginInit();
      this._rightCommandFlowLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // Panel
      // 
      this.Panel.Controls.Add(this._scrollable);
      resources.ApplyResources(this.Panel, "Panel");
      // 
      // LeftCommandPanel
      // 
      this.LeftCommandPanel.Controls.Add(this._rightCommandFlowLayout);
      resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
      // 
      // _scrollable
      // 
      this._scrollable.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_scrollable.Appearance.BackColor")));
      this._scrollable.Appearance.Options.UseBackColor = true;
      this._scrollable.Controls.Add(this._innerTableLayout);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      // 
      // _innerTableLayout
      // 
      resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
      this._innerTableLayout.BackColor = System.Drawing.Color.Transparent;
      this._innerTableLayout.Controls.Add(this._server, 0, 0);
      this._innerTableLayout.Controls.Add(this._scanNetworkAdapterRadioButton, 0, 1);
      this._innerTableLayout.Controls.Add(this._scanIpRangeRadioButton, 0, 3);
      this._innerTableLayout.Controls.Add(this._ipAddressTableLayout, 0, 4);
      this._innerTableLayout.Controls.Add(this._ports, 0, 6);
      this._innerTableLayout.Controls.Add(this._credentials, 0, 7);
      this._innerTableLayout.Controls.Add(this._networkAdapterGrid, 0, 2);
      this._innerTableLayout.Controls.Add(this._scanAttachedDevicesRadioButton, 0, 5);
      this._innerTableLayout.Name = "_innerTableLayout";
      // 
      // _server
      // 
      resources.ApplyResources(this._server, "_server");
      this._server.EditMaximumSize = new System.Drawing.Size(0, 0);
      this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
      this._server.IsButtonVisible = true;
      this._server.Name = "_server";
      // 
      // _scanNetworkAdapterRadioButton
      // 
      resources.ApplyResources(this._scanNetworkAdapterRadioButton, "_scanNetworkAdapterRadioButton");
      this._scanNetworkAdapterRadioButton.Checked = false;
      this._scanNetworkAdapterRadioButton.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this._scanNetworkAdapterRadioButton.IsDescriptionVisible = true;
      this._scanNetworkAdapterRadioButton.Name = "_scanNetworkAdapterRadioButton";
      // 
      // _scanIpRangeRadioButton
      // 
      resources.ApplyResources(this._scanIpRangeRadioButton, "_scanIpRangeRadioButton");
      this._scanIpRangeRadioButton.Checked = false;
      this._scanIpRangeRadioButton.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this._scanIpRangeRadioButton.IsDescriptionVisible = true;
      this._scanIpRangeRadioButton.Name = "_scanIpRangeRadioButton";
      // 
      // _ipAddressTableLayout
      // 
      resources.ApplyResources(this._ipAddressTableLayout, "_ipAddressTableLayout");
      this._ipAddressTableLayout.Controls.Add(this._toIpEdit, 3, 0);
      this._ipAddressTableLayout.Controls.Add(this._toIpLabel, 2, 0);
      this._ipAddressTableLayout.Controls.Add(this._fromIpEdit, 1, 0);
      this._ipAddressTableLayout.Controls.Add(this._labelIpFrom, 0, 0);
      this._ipAddressTableLayout.Name = "_ipAddressTableLayout";
      // 
      // _toIpEdit
      // 
      this._toIpEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataEntry;
      this._toIpEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OwnerTable;
      resources.ApplyResources(this._toIpEdit, "_toIpEdit");
      this._toIpEdit.Name = "_toIpEdit";
      this._toIpEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_toIpEdit.Properties.AutoHeight")));
      // 
      // _toIpLabel
      // 
      this._toIpLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataEntry;
      this._toIpLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OwnerTable;
      resources.ApplyResources(this._toIpLabel, "_toIpLabel");
      this._toIpLabel.Name = "_toIpLabel";
      // 
      // _fromIpEdit
      // 
      this._fromIpEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataEntry;
      this._fromIpEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OwnerTable;
      resources.ApplyResources(this._fromIpEdit, "_fromIpEdit");
      this._fromIpEdit.Name = "_fromIpEdit";
      this._fromIpEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_fromIpEdit.Properties.AutoHeight")));
      // 
      // _labelIpFrom
      // 
      this._labelIpFrom.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataEntry;
      this._labelIpFrom.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OwnerTable;
      resources.ApplyResources(this._labelIpFrom, "_labelIpFrom");
      this._labelIpFrom.Name = "_labelIpFrom";
      // 
      // _ports
      // 
      resources.ApplyResources(this._ports, "_ports");
      this._ports.EditMaximumSize = new System.Drawing.Size(0, 0);
      this._ports.Name = "_ports";
      // 
      // _credentials
      // 
      resources.ApplyResources(this._credentials, "_credentials");
      this._credentials.MemoEditProperties.PreferredHeightLinesCount = 3;
      this._credentials.Name = "_credentials";
      // 
      // _networkAdapterGrid
      // 
      this._networkAdapterGrid.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this._networkAdapterGrid, "_networkAdapterGrid");
      this._networkAdapterGrid.MainView = this._networkAdapterGridView;
      this._networkAdapterGrid.Name = "_networkAdapterGrid";
      this._networkAdapterGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._networkAdapterGridView});
      // 
      // _networkAdapterGridView
      // 
      this._networkAdapterGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
      this._networkAdapterGridView.GridControl = this._networkAdapterGrid;
      this._networkAdapterGridView.HotTrackBackColor = System.Drawing.Color.Empty;
      this._networkAdapterGridView.IsGroupHotTrackEnabled = true;
      this._networkAdapterGridView.IsHotTrackEnabled = true;
      this._networkAdapterGridView.MinRowHeight = 0;
      this._networkAdapterGridView.Name = "_networkAdapterGridView";
      // 
      // _scanAttachedDevicesRadioButton
      // 
      resources.ApplyResources(this._scanAttachedDevicesRadioButton, "_scanAttachedDevicesRadioButton");
      this._scanAttachedDevicesRadioButton.Checked = false;
      this._scanAttachedDevicesRadioButton.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this._scanAttachedDevicesRadioButton.IsDescriptionVisible = true;
      this._scanAttachedDevicesRadioButton.Name = "_scanAttachedDevicesRadioButton";
      // 
      // _rightCommandFlowLayout
      // 
      this._rightCommandFlowLayout.Controls.Add(this._resetButton);
      this._rightCommandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonsTable;
      resources.ApplyResources(this._rightCommandFlowLayout, "_rightCommandFlowLayout");
      this._rightCommandFlowLayout.Name = "_rightCommandFlowLayout";
      // 
      // _resetButton
      // 
      resources.ApplyResources(this._resetButton, "_resetButton");
      this._resetButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SecondaryButton;
      this._resetButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecondaryButton;
      this._resetButton.Name = "_resetButton";
      this._resetButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // FindDevicesView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "FindDevicesView";
      this.Panel.ResumeLayout(false);
      this.LeftCommandPanel.ResumeLayout(false);
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._innerTableLayout.ResumeLayout(false);
      this._innerTableLayout.PerformLayout();
      this._ipAddressTableLayout.ResumeLayout(false);
      this._ipAddressTableLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._toIpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._fromIpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._ports.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._credentials.MemoEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._networkAdapterGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._networkAdapterGridView)).EndInit();
      this._rightCommandFlowLayout.ResumeLayout(false);
      this._rightCommandFlowLayout.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
    private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
    private Garvanex.Controls.UserControls.GarvanexCheckBox _scanNetworkAdapterRadioButton;
    private Garvanex.Controls.UserControls.GarvanexCheckBox _scanIpRangeRadioButton;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _ipAddressTableLayout;
    private Garvanex.Controls.Controls.GarvanexTextEdit _toIpEdit;
    private Garvanex.Controls.Controls.GarvanexLabel _toIpLabel;
    private Garvanex.Controls.Controls.GarvanexTextEdit _fromIpEdit;
    private Garvanex.Controls.Controls.GarvanexLabel _labelIpFrom;
    private Garvanex.Controls.UserControls.GarvanexMemoBox _credentials;
    private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _rightCommandFlowLayout;
    private Garvanex.Controls.Controls.GarvanexSimpleButton _resetButton;
    private Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _networkAdapterGrid;
    private Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _networkAdapterGridView;
    private Garvanex.Controls.UserControls.GarvanexCheckBox _scanAttachedDevicesRadioButton;
    private Garvanex.Controls.UserControls.GarvanexTextBox _ports;
  }
}

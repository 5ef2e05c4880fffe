/*
 * Shows the wizard's new channels in a DevExpress grid bound to ChannelsGridViewModel. The
 * constructor names the view model type, adds five columns through GridViewBinder (filler, icon,
 * channel name, recording config and device name), then turns off multi-select and editing.
 * Binding attaches a GridError handler that focuses the first critical error, and unbinding
 * detaches it. Outside key presses reach the grid through IInputEventPerformer, with
 * CanPerformOnKeyDown as the check before PerformOnKeyDown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Catalog;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Styles;
using Garvanex.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
  /// <summary>
  /// Read-only, single-select list of the channels the wizard will add. When the view model reports
  /// a grid error, it moves focus to the first critical error.
  /// </summary>
  public class ChannelsGridView : TableView, IInputEventPerformer
  {
    private System.ComponentModel.IContainer components;

    #region Construction and Destruction

    public ChannelsGridView()
    {
      // The designer settings are applied first, so the binder and the fluent calls below run on a
      // configured view and win wherever they set the same options.
      InitializeComponent();

      // The ChannelsGridViewModel property casts ViewModel to this type, so a model of another
      // type would make that cast throw.
      ViewModelType = typeof(ChannelsGridViewModel);

      // With auto width off, the fixed widths given below (30 for the icon, 200 for the text
      // columns) are kept rather than stretched to fill the grid.
      _gridView.ColumnAutoWidth(false);

      // The filler column goes at index 0. The icon column has a fixed width of 30 and is left out
      // of search and sorting.
      GridViewBinder
          .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
          .AddColumn(c => c.NewColumn<ChannelsGridItem, ImageType>(GridColumnType.StringAsImage, null, 30, x => x.ImageType)
              .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
              .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
              .SetFixedWidth()
              .Search(false)
              .Sort(false))
          .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_ChannelNameColumn_Caption, 200, x => x.ChannelName)
            .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
          .AddColumn(c => c.NewColumn<ChannelsGridItem, int>(GridColumnType.String, Resources.ChannelsGridView_RecordingConfigIdColumn_Caption, 200, x => x.RecordingConfigId)
            .AlignText(HorzAlignment.Near, true)
            .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
            .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
          .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName)
            .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));

      // The recording config column holds an int id but is formatted to a display name and sorted
      // by that text, so its order follows the shown names, not the numbers.
      _gridView
        .MultiSelect(false)
        .Readonly()
        .CapitalizeColumnCaptions();
    }

    #endregion Construction and Destruction

    public ChannelsGridViewModel ChannelsGridViewModel
    {
      get
      {
        return (ChannelsGridViewModel)ViewModel;
      }
    }

    /// <summary>
    /// The key is always marked handled once it is forwarded, so callers should ask
    /// CanPerformOnKeyDown first or other handlers lose the key.
    /// </summary>
    public void PerformOnKeyDown(KeyEventArgs e)
    {
      _grid.PerformKeyDown(e);
      e.Handled = true;
    }

    public bool CanPerformOnKeyDown(KeyEventArgs e)
    {
      return _grid.CanPerformKeyDown(e);
    }

    #region Overrides

    protected override void BindViewModel()
    {
      base.BindViewModel();

      // Each bind adds one subscription, so UnbindViewModel must remove it before another model is
      // bound, or the old model keeps calling this view.
      ChannelsGridViewModel.GridError += ViewModel_GridError;
    }

    protected override void UnbindViewModel()
    {
      // Detach before the base unbinds, while ChannelsGridViewModel still returns the model the
      // handler was attached to.
      ChannelsGridViewModel.GridError -= ViewModel_GridError;
      base.UnbindViewModel();
    }

    #endregion Overrides

    private void ViewModel_GridError(object sender, EventArgs e)
    {
      // Only critical errors move focus; rows with lesser errors leave the current row as it is.
      _gridView.FocusOnFirstError(ErrorType.Critical);
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never creates the components container, so it can be null here.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      // The base is disposed after this class's own container, so the grid it owns is released
      // last.
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Location = new System.Drawing.Point(0, 0);
            this._grid.Size = new System.Drawing.Size(568, 291);
            // 
            // _gridView
            // 
            this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsDetail.EnableMasterViewMode = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsNavigation.UseTabKey = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _header
            // 
            this._header.IsButtonPanelVisible = false;
            this._header.Size = new System.Drawing.Size(568, 51);
            this._header.Text = "New channels";
            // 
            // ChannelsGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ChannelsGridView";
            this.Size = new System.Drawing.Size(568, 291);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion Component Designer generated code
  }
}

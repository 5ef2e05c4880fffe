/*
 * A settings page and its view model for how long recordings are kept. Load reads the parent's
 * RecordingStorageConfig.MaximalDuration into an on/off flag plus a day count. The view binds its
 * check box, value editor and unit lookup to those properties in both directions. Save converts
 * them back into a TimeSpan on the same config object. BindViewModel fills the lookup list before
 * binding, and UnbindViewModel clears the bindings before dropping that list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{

  /// <summary>
  /// Settings page for the maximum retention time of recordings. The check box turns the limit on,
  /// and the editors beside it hold its length.
  /// </summary>
  public class DurationQuotaPageView : GarvanexXtraView
  {
    private readonly RepositoryItemLookUpEditManager _manager;
    private IContainer components;
    private Controls.UserControls.GarvanexViewHeaderControl garvanexViewHeaderControl1;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
    private Controls.Controls.GarvanexLabel garvanexLabel1;
    private GarvanexScrollableControl _scrollable;
    private GarvanexCheckEdit _enableDurationQuota;
    private Controls.Controls.GarvanexLabel _storageDurationLabel;
    private GarvanexTextEdit _storageDuration;
    private GarvanexLookupEdit _storageDurationUnit;
    private Controls.Controls.GarvanexLabel _storageDurationNote;
    private GarvanexPanel _panel;

    public DurationQuotaPageView()
    {
      InitializeComponent();
      // Runs after InitializeComponent because the unit editor only exists once that method has
      // created it.
      _storageDurationUnit.Properties.FormatForLookupEntry();
      _manager = new RepositoryItemLookUpEditManager(_storageDurationUnit.Properties);
    }

    /// <summary>
    /// Throws InvalidCastException if the bound view model is of another type.
    /// </summary>
    public DurationQuotaPageViewModel DurationQuotaPageViewModel
    {
      get
      {
        return(DurationQuotaPageViewModel) ViewModel;
      }
    }

    protected override void BindViewModel()
    {
      // Fills the unit list before the EditValue binding below, so the view model's DateInterval
      // has entries to match against.
      _storageDurationUnit.Properties.DataSource = DurationQuotaPageViewModel.DateIntervals;
      _storageDurationUnit.Properties.UpdateRowCount(10);

      // Keeps the label, value and unit editors enabled only while the limit is checked.
      ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_enableDurationQuota, "CheckStateChanged")),
                                   (c, vm) =>
                                   {
                                     _storageDurationLabel.Enabled = _enableDurationQuota.Checked;
                                     _storageDurationLabel.Enabled = _enableDurationQuota.Checked;
                                     _storageDuration.Enabled = _enableDurationQuota.Checked;
                                     _storageDurationUnit.Enabled = _enableDurationQuota.Checked;
                                   });
      // Registered after the action binding. When this binding pushes a true
      // IsQuotaManagementEnabled into the check box, the resulting CheckStateChanged already
      // reaches that trigger.
      ControlBindings.AddBinding(_enableDurationQuota, x => x.Checked, DurationQuotaPageViewModel, x => x.IsQuotaManagementEnabled, DataSourceUpdateMode.OnPropertyChanged);
      // OnPropertyChanged writes every edit into the view model at once, so Save sees the typed
      // value even if the editor never loses focus.
      ControlBindings.AddBinding(_storageDuration, x => x.EditValue, DurationQuotaPageViewModel, x => x.Duration, DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_storageDurationUnit, x => x.EditValue, DurationQuotaPageViewModel, x => x.DateInterval, DataSourceUpdateMode.OnPropertyChanged);
    }
    
    /// <summary>
    /// Detaches the unit lookup from the view model's interval list once the bindings are gone.
    /// </summary>
    protected override void UnbindViewModel()
    {
      ControlBindings.Clear();
      _storageDurationUnit.Properties.DataSource = null;
    }

    protected override void Dispose(bool disposing)
    {
      // The components container holds only designer-created components; the child controls are
      // disposed through base.Dispose as part of the control tree.
      if(disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the heading is on row 0, the check box on row 1 across four columns, the
    /// label, value and unit on row 2 in columns 0 to 2, and the note on row 3. Captions, sizes and
    /// the value mask come from the resource file.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DurationQuotaPageView));
      this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
      this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
      this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._enableDurationQuota = new Garvanex.Controls.Controls.GarvanexCheckEdit();
      this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
      this._storageDurationLabel = new Garvanex.Controls.Controls.GarvanexLabel();
      this._storageDuration = new Garvanex.Controls.Controls.GarvanexTextEdit();
      this._storageDurationUnit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
      this._storageDurationNote = new Garvanex.Controls.Controls.GarvanexLabel();
      this.garvanexViewHeaderControl1 = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
      this._scrollable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
      this._panel.SuspendLayout();
      this._table.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._enableDurationQuota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._storageDuration.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._storageDurationUnit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _scrollable
      // 
      this._scrollable.Controls.Add(this._panel);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      // 
      // _panel
      // 
      resources.ApplyResources(this._panel, "_panel");
      this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._panel.ContentImageOffset = new System.Drawing.Point(0, 0);
      this._panel.Controls.Add(this._table);
      this._panel.Name = "_panel";
      this._panel.OverrideGetPreferredSize = true;
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.Controls.Add(this._enableDurationQuota, 0, 1);
      this._table.Controls.Add(this.garvanexLabel1, 0, 0);
      this._table.Controls.Add(this._storageDurationLabel, 0, 2);
      this._table.Controls.Add(this._storageDuration, 1, 2);
      this._table.Controls.Add(this._storageDurationUnit, 2, 2);
      this._table.Controls.Add(this._storageDurationNote, 0, 3);
      this._table.Name = "_table";
      this._table.SetColumnSpan(this._enableDurationQuota, 4);
      this._enableDurationQuota.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Normal;
      this._enableDurationQuota.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
      resources.ApplyResources(this._enableDurationQuota, "_enableDurationQuota");
      this._enableDurationQuota.Name = "_enableDurationQuota";
      this._enableDurationQuota.Properties.AutoHeight = ((bool)(resources.GetObject("_enableDurationQuota.Properties.AutoHeight")));
      this._enableDurationQuota.Properties.AutoWidth = true;
      this._enableDurationQuota.Properties.Caption = resources.GetString("_enableDurationQuota.Properties.Caption");
      // 
      // garvanexLabel1
      // 
      resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
      this._table.SetColumnSpan(this.garvanexLabel1, 4);
      this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelLarge;
      this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RegularText;
      this.garvanexLabel1.Name = "garvanexLabel1";
      // 
      // _storageDurationLabel
      // 
      this._storageDurationLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Normal;
      this._storageDurationLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RegularText;
      resources.ApplyResources(this._storageDurationLabel, "_storageDurationLabel");
      this._storageDurationLabel.Name = "_storageDurationLabel";
      // 
      // _storageDuration
      // 
      this._storageDuration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Normal;
      this._storageDuration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
      resources.ApplyResources(this._storageDuration, "_storageDuration");
      this._storageDuration.Name = "_storageDuration";
      this._storageDuration.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_storageDuration.Properties.Mask.AutoComplete")));
      this._storageDuration.Properties.Mask.EditMask = resources.GetString("_storageDuration.Properties.Mask.EditMask");
      this._storageDuration.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_storageDuration.Properties.Mask.MaskType")));
      this._storageDuration.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_storageDuration.Properties.Mask.ShowPlaceHolders")));
      // 
      // _storageDurationUnit
      // 
      this._storageDurationUnit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Normal;
      this._storageDurationUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
      resources.ApplyResources(this._storageDurationUnit, "_storageDurationUnit");
      this._storageDurationUnit.Name = "_storageDurationUnit";
      this._storageDurationUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_storageDurationUnit.Properties.Buttons"))))});
      // 
      // _storageDurationNote
      // 
      this._storageDurationNote.Appearance.Image = Images.icon_16_yellow_alert;
      this._storageDurationNote.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      resources.ApplyResources(this._storageDurationNote, "_storageDurationNote");
      this._table.SetColumnSpan(this._storageDurationNote, 4);
      this._storageDurationNote.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelRegular;
      this._storageDurationNote.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GreyedText;
      this._storageDurationNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this._storageDurationNote.Name = "_storageDurationNote";
      // 
      // garvanexViewHeaderControl1
      // 
      resources.ApplyResources(this.garvanexViewHeaderControl1, "garvanexViewHeaderControl1");
      // 
      // garvanexViewHeaderControl1.Panel
      // 
      resources.ApplyResources(this.garvanexViewHeaderControl1.ControlPanel, "garvanexViewHeaderControl1.Panel");
      this.garvanexViewHeaderControl1.ControlPanel.Name = "Panel";
      this.garvanexViewHeaderControl1.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Minimal;
      this.garvanexViewHeaderControl1.IsFormHeader = true;
      this.garvanexViewHeaderControl1.Name = "garvanexViewHeaderControl1";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._scrollable);
      this.Controls.Add(this.garvanexViewHeaderControl1);
      this.Name = "DurationQuotaPageView";
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
      this._panel.ResumeLayout(false);
      this._panel.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._enableDurationQuota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._storageDuration.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._storageDurationUnit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

  }

  [ViewAttribute(typeof(DurationQuotaPageView))]
  public class DurationQuotaPageViewModel : PageViewModel
  {
    public DurationQuotaPageViewModel(StorageViewModel parent)
    {
      // Load and Save both go through Parent.RecordingStorageConfig, so a null parent makes them
      // throw NullReferenceException.
      Parent = parent;
      // The unit lookup offers only Days.
      DateIntervals = new BindingList<Infrastructure.Utililities.LookupEntry<DateInterval>>(Infrastructure.Utililities.EnumHelpers.GetEnumValues<DateInterval>().Where(x => x == DateInterval.Days).ToLookupEntries().ToList());
    }

    public StorageViewModel Parent { get; private set; }

    public bool IsQuotaManagementEnabled { get; set; }

    /// <summary>
    /// Counted in the unit named by DateInterval, not always in days.
    /// </summary>
    public double Duration { get; set; }
    
    public DateInterval DateInterval { get; set; }

    public BindingList<Infrastructure.Utililities.LookupEntry<DateInterval>> DateIntervals { get; private set; }

    public override void Load()
    {
      // A zero maximum duration stands for "no limit", so the check box starts cleared for it.
      IsQuotaManagementEnabled = !(Parent.RecordingStorageConfig.MaximalDuration.Ticks == 0);
      // Always shown in days with fractions kept, so a stored 36 hours reads as 1.5.
      Duration = Parent.RecordingStorageConfig.MaximalDuration.TotalDays;
      // Matches the unit of the Duration read just above.
      DateInterval = DateInterval.Days;
    }

    public override void Save()
    {
      // Zero is written for "off", so a limit that is enabled but saved with Duration 0 loads back
      // as disabled.
      if(IsQuotaManagementEnabled)
      {
        // For example, Duration 1.5 with Days gives 36 hours. The lookup lists only Days, so the
        // Hours and Minutes cases apply only when DateInterval is set to them some other way than
        // through the lookup.
        switch(DateInterval)
        {
          case DateInterval.Days:
            // FromDays throws OverflowException above TimeSpan's range of roughly 10.6 million
            // days, and ArgumentException for NaN.
            Parent.RecordingStorageConfig.MaximalDuration = TimeSpan.FromDays(Duration);
            break;
          case DateInterval.Hours:
            Parent.RecordingStorageConfig.MaximalDuration = TimeSpan.FromHours(Duration);
            break;
          case DateInterval.Minutes:
            Parent.RecordingStorageConfig.MaximalDuration = TimeSpan.FromMinutes(Duration);
            break;
          default:
            // Any interval other than days, hours or minutes makes the save fail.
            throw new ArgumentOutOfRangeException();
        }
      }
      else
      {
        // Zero is exactly what Load tests for with Ticks == 0, so a disabled limit loads back
        // unchecked; whatever Duration held is dropped.
        Parent.RecordingStorageConfig.MaximalDuration = TimeSpan.Zero;
      }
    }
  }
}

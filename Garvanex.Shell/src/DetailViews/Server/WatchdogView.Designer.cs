namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Helpers = Garvanex.Controls.Helpers;
    using Editors = Garvanex.Controls.Editors;

    partial class WatchdogView
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchdogView));
            this._tableLayout = new GarvanexTableLayoutPanel();
            this.labelControl2 = new GarvanexLabel();
            this.line1 = new GarvanexLine();
            this.labelControl1 = new GarvanexLabel();
            this.garvanexLine1 = new GarvanexLine();
            this._subTable1 = new GarvanexTableLayoutPanel();
            this.garvanexLabel3 = new GarvanexLabel();
            this.garvanexLabel1 = new GarvanexLabel();
            this.garvanexLabel2 = new GarvanexLabel();
            this._graceInterval = new GarvanexTextEdit();
            this.garvanexLabel4 = new GarvanexLabel();
            this._rebootInterval = new GarvanexTextEdit();
            this.garvanexLabel5 = new GarvanexLabel();
            this._nuberOfFailuresToReboot = new GarvanexTextEdit();
            this.line2 = new GarvanexLine();
            this.garvanexLabel6 = new GarvanexLabel();
            this._subTable2 = new GarvanexTableLayoutPanel();
            this._systemCommittedMemoryInfo = new GarvanexSimpleInfoImageButton();
            this._monitorCommittedMemoryUsageRatio = new GarvanexCheckEdit();
            this._monitorPoolNonpagedMemoryUsage = new GarvanexCheckEdit();
            this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel = new GarvanexLabel();
            this._monitorPrivateMemoryUsageRatio = new GarvanexCheckEdit();
            this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel = new GarvanexLabel();
            this._monitorPrivateMemoryUsageRatioMaximumAllowed = new GarvanexTextEdit();
            this._monitorVirtualMemoryUsageRatio = new GarvanexCheckEdit();
            this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel = new GarvanexLabel();
            this._monitorVirtualMemoryUsageRatioMaximumAllowed = new GarvanexTextEdit();
            this._monitorCommittedMemoryUsageMaximumAllowed = new GarvanexTextEdit();
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed = new GarvanexTextEdit();
            this._monitorCommittedMemoryUsageMaximumAllowedLabel = new GarvanexLabel();
            this._poolNonpagedMemoryInfo = new GarvanexSimpleInfoImageButton();
            this._privateMemoryInfo = new GarvanexSimpleInfoImageButton();
            this._virtualMemoryInfo = new GarvanexSimpleInfoImageButton();
            this.garvanexLabel16 = new GarvanexLabel();
            this.garvanexLine2 = new GarvanexLine();
            this.garvanexLabel17 = new GarvanexLabel();
            this._subTable3 = new GarvanexTableLayoutPanel();
            this._enablePeriodicRestart = new GarvanexCheckEdit();
            this._periodicRestartIntervalLabel = new GarvanexLabel();
            this._periodicRestartInterval = new GarvanexTextEdit();
            this._periodicRestartUnit = new GarvanexLookupEdit();
            this._subTable4 = new GarvanexTableLayoutPanel();
            this._enablePeriodicRestartHours = new GarvanexCheckEdit();
            this._periodicRestartHoursFromLabel = new GarvanexLabel();
            this._periodicRestartHoursToLabel = new GarvanexLabel();
            this._periodicRestartHoursFrom = new GarvanexTimeEdit();
            this._periodicRestartHoursTo = new GarvanexTimeEdit();
            this.garvanexLabel8 = new GarvanexLabel();
            this._enableWatchdog = new GarvanexCheckEdit();
            this.garvanexLabel7 = new GarvanexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._subTable1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._graceInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rebootInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nuberOfFailuresToReboot.Properties)).BeginInit();
            this._subTable2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._monitorCommittedMemoryUsageRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPoolNonpagedMemoryUsage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPrivateMemoryUsageRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorVirtualMemoryUsageRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorCommittedMemoryUsageMaximumAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties)).BeginInit();
            this._subTable3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enablePeriodicRestart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartUnit.Properties)).BeginInit();
            this._subTable4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enablePeriodicRestartHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartHoursFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartHoursTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableWatchdog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this.labelControl2, 0, 0);
            this._tableLayout.Controls.Add(this.line1, 0, 1);
            this._tableLayout.Controls.Add(this.labelControl1, 0, 3);
            this._tableLayout.Controls.Add(this.garvanexLine1, 0, 4);
            this._tableLayout.Controls.Add(this._subTable1, 0, 5);
            this._tableLayout.Controls.Add(this.line2, 0, 7);
            this._tableLayout.Controls.Add(this.garvanexLabel6, 0, 6);
            this._tableLayout.Controls.Add(this._subTable2, 0, 9);
            this._tableLayout.Controls.Add(this.garvanexLabel16, 0, 10);
            this._tableLayout.Controls.Add(this.garvanexLine2, 0, 11);
            this._tableLayout.Controls.Add(this.garvanexLabel17, 0, 12);
            this._tableLayout.Controls.Add(this._subTable3, 0, 13);
            this._tableLayout.Controls.Add(this._subTable4, 0, 14);
            this._tableLayout.Controls.Add(this._enableWatchdog, 0, 2);
            this._tableLayout.Controls.Add(this.garvanexLabel7, 0, 8);
            this._tableLayout.Name = "_tableLayout";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.labelControl2.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWidth = 1;
            this.line1.Name = "line1";
            this.line1.Orientation = Editors.Orientation.Horizontal;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.labelControl1.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Editors.Orientation.Horizontal;
            // 
            // _subTable1
            // 
            resources.ApplyResources(this._subTable1, "_subTable1");
            this._subTable1.Controls.Add(this.garvanexLabel3, 0, 2);
            this._subTable1.Controls.Add(this.garvanexLabel1, 0, 0);
            this._subTable1.Controls.Add(this.garvanexLabel2, 0, 1);
            this._subTable1.Controls.Add(this._graceInterval, 1, 1);
            this._subTable1.Controls.Add(this.garvanexLabel4, 0, 3);
            this._subTable1.Controls.Add(this._rebootInterval, 1, 3);
            this._subTable1.Controls.Add(this.garvanexLabel5, 0, 4);
            this._subTable1.Controls.Add(this._nuberOfFailuresToReboot, 1, 4);
            this._subTable1.Name = "_subTable1";
            // 
            // garvanexLabel3
            // 
            resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
            this._subTable1.SetColumnSpan(this.garvanexLabel3, 2);
            this.garvanexLabel3.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormSubheading;
            this.garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormSubheading;
            this.garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel1
            // 
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this._subTable1.SetColumnSpan(this.garvanexLabel1, 2);
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormSubheading;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormSubheading;
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // _graceInterval
            // 
            this._graceInterval.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._graceInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._graceInterval, "_graceInterval");
            this._graceInterval.Name = "_graceInterval";
            this._graceInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_graceInterval.Properties.AutoHeight")));
            this._graceInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_graceInterval.Properties.Mask.AutoComplete")));
            this._graceInterval.Properties.Mask.EditMask = resources.GetString("_graceInterval.Properties.Mask.EditMask");
            this._graceInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_graceInterval.Properties.Mask.MaskType")));
            this._graceInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_graceInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // _rebootInterval
            // 
            this._rebootInterval.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._rebootInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._rebootInterval, "_rebootInterval");
            this._rebootInterval.Name = "_rebootInterval";
            this._rebootInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_rebootInterval.Properties.AutoHeight")));
            this._rebootInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_rebootInterval.Properties.Mask.AutoComplete")));
            this._rebootInterval.Properties.Mask.EditMask = resources.GetString("_rebootInterval.Properties.Mask.EditMask");
            this._rebootInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_rebootInterval.Properties.Mask.MaskType")));
            this._rebootInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_rebootInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.garvanexLabel5, "garvanexLabel5");
            this.garvanexLabel5.Name = "garvanexLabel5";
            // 
            // _nuberOfFailuresToReboot
            // 
            this._nuberOfFailuresToReboot.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._nuberOfFailuresToReboot.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._nuberOfFailuresToReboot, "_nuberOfFailuresToReboot");
            this._nuberOfFailuresToReboot.Name = "_nuberOfFailuresToReboot";
            this._nuberOfFailuresToReboot.Properties.AutoHeight = ((bool)(resources.GetObject("_nuberOfFailuresToReboot.Properties.AutoHeight")));
            this._nuberOfFailuresToReboot.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.AutoComplete")));
            this._nuberOfFailuresToReboot.Properties.Mask.EditMask = resources.GetString("_nuberOfFailuresToReboot.Properties.Mask.EditMask");
            this._nuberOfFailuresToReboot.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.MaskType")));
            this._nuberOfFailuresToReboot.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.ShowPlaceHolders")));
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWidth = 1;
            this.line2.Name = "line2";
            this.line2.Orientation = Editors.Orientation.Horizontal;
            // 
            // garvanexLabel6
            // 
            this.garvanexLabel6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel6.Appearance.Font")));
            this.garvanexLabel6.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.garvanexLabel6.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.garvanexLabel6, "garvanexLabel6");
            this.garvanexLabel6.Name = "garvanexLabel6";
            // 
            // _subTable2
            // 
            resources.ApplyResources(this._subTable2, "_subTable2");
            this._subTable2.Controls.Add(this._systemCommittedMemoryInfo, 3, 0);
            this._subTable2.Controls.Add(this._monitorCommittedMemoryUsageRatio, 0, 0);
            this._subTable2.Controls.Add(this._monitorPoolNonpagedMemoryUsage, 0, 2);
            this._subTable2.Controls.Add(this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel, 0, 3);
            this._subTable2.Controls.Add(this._monitorPrivateMemoryUsageRatio, 0, 4);
            this._subTable2.Controls.Add(this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel, 0, 5);
            this._subTable2.Controls.Add(this._monitorPrivateMemoryUsageRatioMaximumAllowed, 1, 5);
            this._subTable2.Controls.Add(this._monitorVirtualMemoryUsageRatio, 0, 6);
            this._subTable2.Controls.Add(this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel, 0, 7);
            this._subTable2.Controls.Add(this._monitorVirtualMemoryUsageRatioMaximumAllowed, 1, 7);
            this._subTable2.Controls.Add(this._monitorCommittedMemoryUsageMaximumAllowed, 1, 1);
            this._subTable2.Controls.Add(this._monitorPoolNonpagedMemoryUsageMaximumAllowed, 1, 3);
            this._subTable2.Controls.Add(this._monitorCommittedMemoryUsageMaximumAllowedLabel, 0, 1);
            this._subTable2.Controls.Add(this._poolNonpagedMemoryInfo, 3, 2);
            this._subTable2.Controls.Add(this._privateMemoryInfo, 3, 4);
            this._subTable2.Controls.Add(this._virtualMemoryInfo, 3, 6);
            this._subTable2.Name = "_subTable2";
            // 
            // _systemCommittedMemoryInfo
            // 
            this._systemCommittedMemoryInfo.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._systemCommittedMemoryInfo.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            this._systemCommittedMemoryInfo.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._systemCommittedMemoryInfo, "_systemCommittedMemoryInfo");
            this._systemCommittedMemoryInfo.Name = "_systemCommittedMemoryInfo";
            // 
            // _monitorCommittedMemoryUsageRatio
            // 
            this._subTable2.SetColumnSpan(this._monitorCommittedMemoryUsageRatio, 3);
            this._monitorCommittedMemoryUsageRatio.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorCommittedMemoryUsageRatio.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorCommittedMemoryUsageRatio, "_monitorCommittedMemoryUsageRatio");
            this._monitorCommittedMemoryUsageRatio.Name = "_monitorCommittedMemoryUsageRatio";
            this._monitorCommittedMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageRatio.Properties.AutoHeight")));
            this._monitorCommittedMemoryUsageRatio.Properties.AutoWidth = true;
            this._monitorCommittedMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorCommittedMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorPoolNonpagedMemoryUsage
            // 
            this._subTable2.SetColumnSpan(this._monitorPoolNonpagedMemoryUsage, 3);
            this._monitorPoolNonpagedMemoryUsage.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPoolNonpagedMemoryUsage.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorPoolNonpagedMemoryUsage, "_monitorPoolNonpagedMemoryUsage");
            this._monitorPoolNonpagedMemoryUsage.Name = "_monitorPoolNonpagedMemoryUsage";
            this._monitorPoolNonpagedMemoryUsage.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsage.Properties.AutoHeight")));
            this._monitorPoolNonpagedMemoryUsage.Properties.AutoWidth = true;
            this._monitorPoolNonpagedMemoryUsage.Properties.Caption = resources.GetString("_monitorPoolNonpagedMemoryUsage.Properties.Caption");
            // 
            // _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel
            // 
            this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel, "_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel");
            this._monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.Name = "_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel";
            // 
            // _monitorPrivateMemoryUsageRatio
            // 
            this._subTable2.SetColumnSpan(this._monitorPrivateMemoryUsageRatio, 3);
            this._monitorPrivateMemoryUsageRatio.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPrivateMemoryUsageRatio.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorPrivateMemoryUsageRatio, "_monitorPrivateMemoryUsageRatio");
            this._monitorPrivateMemoryUsageRatio.Name = "_monitorPrivateMemoryUsageRatio";
            this._monitorPrivateMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatio.Properties.AutoHeight")));
            this._monitorPrivateMemoryUsageRatio.Properties.AutoWidth = true;
            this._monitorPrivateMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorPrivateMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorPrivateMemoryUsageRatioMaximumAllowedLabel
            // 
            this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel, "_monitorPrivateMemoryUsageRatioMaximumAllowedLabel");
            this._monitorPrivateMemoryUsageRatioMaximumAllowedLabel.Name = "_monitorPrivateMemoryUsageRatioMaximumAllowedLabel";
            // 
            // _monitorPrivateMemoryUsageRatioMaximumAllowed
            // 
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorPrivateMemoryUsageRatioMaximumAllowed, "_monitorPrivateMemoryUsageRatioMaximumAllowed");
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Name = "_monitorPrivateMemoryUsageRatioMaximumAllowed";
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.AutoHeight")));
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete")));
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask");
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType")));
            this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorVirtualMemoryUsageRatio
            // 
            this._subTable2.SetColumnSpan(this._monitorVirtualMemoryUsageRatio, 3);
            this._monitorVirtualMemoryUsageRatio.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorVirtualMemoryUsageRatio.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorVirtualMemoryUsageRatio, "_monitorVirtualMemoryUsageRatio");
            this._monitorVirtualMemoryUsageRatio.Name = "_monitorVirtualMemoryUsageRatio";
            this._monitorVirtualMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatio.Properties.AutoHeight")));
            this._monitorVirtualMemoryUsageRatio.Properties.AutoWidth = true;
            this._monitorVirtualMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorVirtualMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorVirtualMemoryUsageRatioMaximumAllowedLabel
            // 
            this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel, "_monitorVirtualMemoryUsageRatioMaximumAllowedLabel");
            this._monitorVirtualMemoryUsageRatioMaximumAllowedLabel.Name = "_monitorVirtualMemoryUsageRatioMaximumAllowedLabel";
            // 
            // _monitorVirtualMemoryUsageRatioMaximumAllowed
            // 
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorVirtualMemoryUsageRatioMaximumAllowed, "_monitorVirtualMemoryUsageRatioMaximumAllowed");
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Name = "_monitorVirtualMemoryUsageRatioMaximumAllowed";
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.AutoHeight")));
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete")));
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask");
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType")));
            this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorCommittedMemoryUsageMaximumAllowed
            // 
            this._monitorCommittedMemoryUsageMaximumAllowed.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorCommittedMemoryUsageMaximumAllowed.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorCommittedMemoryUsageMaximumAllowed, "_monitorCommittedMemoryUsageMaximumAllowed");
            this._monitorCommittedMemoryUsageMaximumAllowed.Name = "_monitorCommittedMemoryUsageMaximumAllowed";
            this._monitorCommittedMemoryUsageMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.AutoHeight")));
            this._monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete")));
            this._monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.EditMask");
            this._monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.MaskType")));
            this._monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorPoolNonpagedMemoryUsageMaximumAllowed
            // 
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._monitorPoolNonpagedMemoryUsageMaximumAllowed, "_monitorPoolNonpagedMemoryUsageMaximumAllowed");
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Name = "_monitorPoolNonpagedMemoryUsageMaximumAllowed";
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.AutoHeight")));
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete")));
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.EditMask");
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.MaskType")));
            this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorCommittedMemoryUsageMaximumAllowedLabel
            // 
            this._monitorCommittedMemoryUsageMaximumAllowedLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._monitorCommittedMemoryUsageMaximumAllowedLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._monitorCommittedMemoryUsageMaximumAllowedLabel, "_monitorCommittedMemoryUsageMaximumAllowedLabel");
            this._monitorCommittedMemoryUsageMaximumAllowedLabel.Name = "_monitorCommittedMemoryUsageMaximumAllowedLabel";
            // 
            // _poolNonpagedMemoryInfo
            // 
            this._poolNonpagedMemoryInfo.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._poolNonpagedMemoryInfo.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            this._poolNonpagedMemoryInfo.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._poolNonpagedMemoryInfo, "_poolNonpagedMemoryInfo");
            this._poolNonpagedMemoryInfo.Name = "_poolNonpagedMemoryInfo";
            // 
            // _privateMemoryInfo
            // 
            this._privateMemoryInfo.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._privateMemoryInfo.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            this._privateMemoryInfo.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._privateMemoryInfo, "_privateMemoryInfo");
            this._privateMemoryInfo.Name = "_privateMemoryInfo";
            // 
            // _virtualMemoryInfo
            // 
            this._virtualMemoryInfo.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._virtualMemoryInfo.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            this._virtualMemoryInfo.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this._virtualMemoryInfo, "_virtualMemoryInfo");
            this._virtualMemoryInfo.Name = "_virtualMemoryInfo";
            // 
            // garvanexLabel16
            // 
            this.garvanexLabel16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel16.Appearance.Font")));
            this.garvanexLabel16.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this.garvanexLabel16.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this.garvanexLabel16, "garvanexLabel16");
            this.garvanexLabel16.Name = "garvanexLabel16";
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Editors.Orientation.Horizontal;
            // 
            // garvanexLabel17
            // 
            resources.ApplyResources(this.garvanexLabel17, "garvanexLabel17");
            this.garvanexLabel17.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormSubheading;
            this.garvanexLabel17.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormSubheading;
            this.garvanexLabel17.Name = "garvanexLabel17";
            // 
            // _subTable3
            // 
            resources.ApplyResources(this._subTable3, "_subTable3");
            this._subTable3.Controls.Add(this._enablePeriodicRestart, 0, 0);
            this._subTable3.Controls.Add(this._periodicRestartIntervalLabel, 0, 1);
            this._subTable3.Controls.Add(this._periodicRestartInterval, 1, 1);
            this._subTable3.Controls.Add(this._periodicRestartUnit, 2, 1);
            this._subTable3.Name = "_subTable3";
            // 
            // _enablePeriodicRestart
            // 
            this._subTable3.SetColumnSpan(this._enablePeriodicRestart, 3);
            this._enablePeriodicRestart.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._enablePeriodicRestart.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._enablePeriodicRestart, "_enablePeriodicRestart");
            this._enablePeriodicRestart.Name = "_enablePeriodicRestart";
            this._enablePeriodicRestart.Properties.AutoHeight = ((bool)(resources.GetObject("_enablePeriodicRestart.Properties.AutoHeight")));
            this._enablePeriodicRestart.Properties.AutoWidth = true;
            this._enablePeriodicRestart.Properties.Caption = resources.GetString("_enablePeriodicRestart.Properties.Caption");
            // 
            // _periodicRestartIntervalLabel
            // 
            this._periodicRestartIntervalLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartIntervalLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._periodicRestartIntervalLabel, "_periodicRestartIntervalLabel");
            this._periodicRestartIntervalLabel.Name = "_periodicRestartIntervalLabel";
            // 
            // _periodicRestartInterval
            // 
            this._periodicRestartInterval.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._periodicRestartInterval, "_periodicRestartInterval");
            this._periodicRestartInterval.Name = "_periodicRestartInterval";
            this._periodicRestartInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartInterval.Properties.AutoHeight")));
            this._periodicRestartInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_periodicRestartInterval.Properties.Mask.AutoComplete")));
            this._periodicRestartInterval.Properties.Mask.EditMask = resources.GetString("_periodicRestartInterval.Properties.Mask.EditMask");
            this._periodicRestartInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_periodicRestartInterval.Properties.Mask.MaskType")));
            this._periodicRestartInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_periodicRestartInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // _periodicRestartUnit
            // 
            this._periodicRestartUnit.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._periodicRestartUnit, "_periodicRestartUnit");
            this._periodicRestartUnit.Name = "_periodicRestartUnit";
            this._periodicRestartUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartUnit.Properties.AutoHeight")));
            this._periodicRestartUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartUnit.Properties.Buttons"))))});
            // 
            // _subTable4
            // 
            resources.ApplyResources(this._subTable4, "_subTable4");
            this._subTable4.Controls.Add(this._enablePeriodicRestartHours, 0, 0);
            this._subTable4.Controls.Add(this._periodicRestartHoursFromLabel, 0, 2);
            this._subTable4.Controls.Add(this._periodicRestartHoursToLabel, 2, 2);
            this._subTable4.Controls.Add(this._periodicRestartHoursFrom, 1, 2);
            this._subTable4.Controls.Add(this._periodicRestartHoursTo, 3, 2);
            this._subTable4.Controls.Add(this.garvanexLabel8, 0, 1);
            this._subTable4.Name = "_subTable4";
            // 
            // _enablePeriodicRestartHours
            // 
            this._subTable4.SetColumnSpan(this._enablePeriodicRestartHours, 4);
            this._enablePeriodicRestartHours.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._enablePeriodicRestartHours.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._enablePeriodicRestartHours, "_enablePeriodicRestartHours");
            this._enablePeriodicRestartHours.Name = "_enablePeriodicRestartHours";
            this._enablePeriodicRestartHours.Properties.AutoHeight = ((bool)(resources.GetObject("_enablePeriodicRestartHours.Properties.AutoHeight")));
            this._enablePeriodicRestartHours.Properties.AutoWidth = true;
            this._enablePeriodicRestartHours.Properties.Caption = resources.GetString("_enablePeriodicRestartHours.Properties.Caption");
            // 
            // _periodicRestartHoursFromLabel
            // 
            this._periodicRestartHoursFromLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartHoursFromLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._periodicRestartHoursFromLabel, "_periodicRestartHoursFromLabel");
            this._periodicRestartHoursFromLabel.Name = "_periodicRestartHoursFromLabel";
            // 
            // _periodicRestartHoursToLabel
            // 
            this._periodicRestartHoursToLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartHoursToLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormLabel;
            resources.ApplyResources(this._periodicRestartHoursToLabel, "_periodicRestartHoursToLabel");
            this._periodicRestartHoursToLabel.Name = "_periodicRestartHoursToLabel";
            // 
            // _periodicRestartHoursFrom
            // 
            this._periodicRestartHoursFrom.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartHoursFrom.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._periodicRestartHoursFrom, "_periodicRestartHoursFrom");
            this._periodicRestartHoursFrom.Name = "_periodicRestartHoursFrom";
            this._periodicRestartHoursFrom.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartHoursFrom.Properties.AutoHeight")));
            this._periodicRestartHoursFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartHoursFrom.Properties.Buttons"))))});
            this._periodicRestartHoursFrom.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._periodicRestartHoursFrom.Properties.Mask.EditMask = resources.GetString("_periodicRestartHoursFrom.Properties.Mask.EditMask");
            // 
            // _periodicRestartHoursTo
            // 
            this._periodicRestartHoursTo.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._periodicRestartHoursTo.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._periodicRestartHoursTo, "_periodicRestartHoursTo");
            this._periodicRestartHoursTo.Name = "_periodicRestartHoursTo";
            this._periodicRestartHoursTo.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartHoursTo.Properties.AutoHeight")));
            this._periodicRestartHoursTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartHoursTo.Properties.Buttons"))))});
            this._periodicRestartHoursTo.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._periodicRestartHoursTo.Properties.Mask.EditMask = resources.GetString("_periodicRestartHoursTo.Properties.Mask.EditMask");
            // 
            // garvanexLabel8
            // 
            resources.ApplyResources(this.garvanexLabel8, "garvanexLabel8");
            this._subTable4.SetColumnSpan(this.garvanexLabel8, 4);
            this.garvanexLabel8.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormSubheading;
            this.garvanexLabel8.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormSubheading;
            this.garvanexLabel8.Name = "garvanexLabel8";
            // 
            // _enableWatchdog
            // 
            this._enableWatchdog.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormLabel;
            this._enableWatchdog.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.NumericEditor;
            resources.ApplyResources(this._enableWatchdog, "_enableWatchdog");
            this._enableWatchdog.Name = "_enableWatchdog";
            this._enableWatchdog.Properties.AutoHeight = ((bool)(resources.GetObject("_enableWatchdog.Properties.AutoHeight")));
            this._enableWatchdog.Properties.AutoWidth = true;
            this._enableWatchdog.Properties.Caption = resources.GetString("_enableWatchdog.Properties.Caption");
            // 
            // garvanexLabel7
            // 
            resources.ApplyResources(this.garvanexLabel7, "garvanexLabel7");
            this.garvanexLabel7.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.FormSubheading;
            this.garvanexLabel7.GarvanexControlProperties.UiStyleConrtollerStyle = Helpers.StyleControllers.Style.FormSubheading;
            this.garvanexLabel7.Name = "garvanexLabel7";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WatchdogView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._subTable1.ResumeLayout(false);
            this._subTable1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._graceInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rebootInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nuberOfFailuresToReboot.Properties)).EndInit();
            this._subTable2.ResumeLayout(false);
            this._subTable2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._monitorCommittedMemoryUsageRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPoolNonpagedMemoryUsage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPrivateMemoryUsageRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPrivateMemoryUsageRatioMaximumAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorVirtualMemoryUsageRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorVirtualMemoryUsageRatioMaximumAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorCommittedMemoryUsageMaximumAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties)).EndInit();
            this._subTable3.ResumeLayout(false);
            this._subTable3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enablePeriodicRestart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartUnit.Properties)).EndInit();
            this._subTable4.ResumeLayout(false);
            this._subTable4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enablePeriodicRestartHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartHoursFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodicRestartHoursTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableWatchdog.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private Garvanex.Controls.Controls.GarvanexLabel labelControl2;
        private Garvanex.Controls.UserControls.GarvanexLine line1;
        private Garvanex.Controls.UserControls.GarvanexLine line2;
        private Garvanex.Controls.Controls.GarvanexLabel labelControl1;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _subTable1;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel3;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel1;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel2;
        private Garvanex.Controls.Controls.GarvanexTextEdit _graceInterval;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel4;
        private Garvanex.Controls.Controls.GarvanexTextEdit _rebootInterval;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel5;
        private Garvanex.Controls.Controls.GarvanexTextEdit _nuberOfFailuresToReboot;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel7;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel6;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _subTable2;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _monitorCommittedMemoryUsageRatio;
        private Garvanex.Controls.Controls.GarvanexLabel _monitorCommittedMemoryUsageMaximumAllowedLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _monitorCommittedMemoryUsageMaximumAllowed;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _monitorPoolNonpagedMemoryUsage;
        private Garvanex.Controls.Controls.GarvanexLabel _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _monitorPoolNonpagedMemoryUsageMaximumAllowed;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _monitorPrivateMemoryUsageRatio;
        private Garvanex.Controls.Controls.GarvanexLabel _monitorPrivateMemoryUsageRatioMaximumAllowedLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _monitorPrivateMemoryUsageRatioMaximumAllowed;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _monitorVirtualMemoryUsageRatio;
        private Garvanex.Controls.Controls.GarvanexLabel _monitorVirtualMemoryUsageRatioMaximumAllowedLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _monitorVirtualMemoryUsageRatioMaximumAllowed;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel16;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine2;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel17;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _subTable3;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _enablePeriodicRestart;
        private Garvanex.Controls.Controls.GarvanexLabel _periodicRestartIntervalLabel;
        private Garvanex.Controls.Controls.GarvanexTextEdit _periodicRestartInterval;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _periodicRestartUnit;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _subTable4;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _enablePeriodicRestartHours;
        private Garvanex.Controls.Controls.GarvanexLabel _periodicRestartHoursFromLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _periodicRestartHoursToLabel;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _enableWatchdog;
        private Garvanex.Controls.Controls.GarvanexTimeEdit _periodicRestartHoursFrom;
        private Garvanex.Controls.Controls.GarvanexTimeEdit _periodicRestartHoursTo;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel8;
        private Garvanex.Controls.UserControls.GarvanexSimpleInfoImageButton _systemCommittedMemoryInfo;
        private Garvanex.Controls.UserControls.GarvanexSimpleInfoImageButton _poolNonpagedMemoryInfo;
        private Garvanex.Controls.UserControls.GarvanexSimpleInfoImageButton _privateMemoryInfo;
        private Garvanex.Controls.UserControls.GarvanexSimpleInfoImageButton _virtualMemoryInfo;
    }
}

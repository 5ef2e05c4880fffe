/*
 * Shows six installation packages in read-only form. Each package has a title, a read-only path
 * box and a description label, all stacked in one table column inside a scrolling area. A single
 * edit button sits below a horizontal line. The constructor builds the controls and records the
 * view model type. BindViewModel then ties each description and path box to one
 * InstallationPackageData property of the view model and ties the button to EditCommand.
 * UnbindViewModel drops all of these bindings. BindViewModel reads FileLocationsPageViewModel, so
 * ViewModel must already hold a FileLocationsReadonlyPageViewModel when it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer.BasicServerObjects;
using CentralServer.CentralServerCommandObjects;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
  /// <summary>
  /// This is the read-only view of the six installation packages: recording, console and monitor,
  /// each in 32 and 64 bit. Each package shows its path and a version and checksum line. Editing
  /// happens through EditCommand.
  /// </summary>
  public class FileLocationsReadonlyPageView : GarvanexXtraView
  {
    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose only on the disposing path.
    /// </summary>
    private IContainer components;
    private GarvanexViewHeaderControl _header;
    private GarvanexTableLayoutPanel _table;
    /// <summary>
    /// Hosts _table docked to the top, so the rows scroll. The header, line and command flow are
    /// added to the view directly and stay outside this area.
    /// </summary>
    private GarvanexScrollableControl _scrollable;
    /// <summary>
    /// Title labels are never bound, so their text comes only from the designer resources.
    /// </summary>
    private GarvanexLabel _console32label;
    private GarvanexLabel _monitor64label;
    private GarvanexLabel _console64label;
    private GarvanexLabel _monitor32label;
    /// <summary>
    /// Description labels get their text from BindViewModel, which replaces whatever the designer
    /// resources set, each time the bound package property is applied.
    /// </summary>
    private GarvanexLabel _console32description;
    private GarvanexLabel _console64description;
    private GarvanexLabel _monitor32description;
    private GarvanexLabel _monitor64description;
    /// <summary>
    /// Path boxes are ReadOnly and are written only by the EditValue bindings in BindViewModel.
    /// </summary>
    private GarvanexTextEdit _console32edit;
    private GarvanexTextEdit _console64edit;
    private GarvanexTextEdit _monitor32edit;
    private GarvanexTextEdit _monitor64edit;
    private GarvanexLabel _recording64label;
    private GarvanexLabel _recording64description;
    private GarvanexTextEdit _recording64edit;
    private GarvanexLabel _recording32Label;
    private GarvanexLabel _recording32description;
    private GarvanexTextEdit _recording32edit;
    private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;
    /// <summary>
    /// Sits inside _commandFlow, not inside the scrolling table, so it stays reachable however far
    /// the package list is scrolled.
    /// </summary>
    private GarvanexSimpleButton _edit;
    private GarvanexFlowLayoutPanel _commandFlow;
    /// <summary>
    /// Horizontal line of width 1 that separates the scrolling package list from the command row.
    /// </summary>
    private GarvanexLine _line;

    public FileLocationsReadonlyPageView()
    {
      // The controls must exist before BindViewModel refers to them, so they are created here at
      // construction.
      this.InitializeComponent();
      // This must name the same type that FileLocationsPageViewModel casts ViewModel to.
      this.ViewModelType = typeof (FileLocationsReadonlyPageViewModel);
    }

    /// <summary>
    /// Every binding in BindViewModel takes its source from this property, so a wrong ViewModel
    /// type fails at the first binding.
    /// </summary>
    public FileLocationsReadonlyPageViewModel FileLocationsPageViewModel
    {
      get
      {
        // This throws InvalidCastException if ViewModel holds any other type, and returns null
        // while ViewModel is null.
        return (FileLocationsReadonlyPageViewModel) this.ViewModel;
      }
    }

    /// <summary>
    /// Each binding pairs a control, the view model, a selector for one package property and an
    /// action that writes into the control. The description and path box of one package read the
    /// same property, so both show the same InstallationPackageData. For example, Path "a.msi"
    /// passes Version and then Md5, in that order, to the format resource, while a Path of " "
    /// gives the no-file text. The action reads p.Path without a null check, so each package
    /// property must be non-null when it runs.
    /// </summary>
    protected override void BindViewModel()
    {
      // A package with a blank or whitespace-only Path shows the "no file selected" text, even
      // when its Version and Md5 are set. Only a non-blank path gets the version and checksum
      // line.
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._console32description, this.FileLocationsPageViewModel, (x => x.Console32InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      // The remaining description bindings repeat this rule, each with its own label and property.
      // If a label were paired with the wrong property, one package's version line would appear
      // under another package's title.
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._console64description, this.FileLocationsPageViewModel, (x => x.Console64InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._monitor32description, this.FileLocationsPageViewModel, (x => x.Monitor32InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._monitor64description, this.FileLocationsPageViewModel, (x => x.Monitor64InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._recording32description, this.FileLocationsPageViewModel, (x => x.Recording32InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      this.ControlBindings.AddActionPropertyBinding<GarvanexLabel, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._recording64description, this.FileLocationsPageViewModel, (x => x.Recording64InstallationPackageData), (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsReadonlyPageView_InstallationPackageInfoFormat, p.Version, p.Md5));
      // The path boxes only receive values from the view model. They are set ReadOnly in
      // InitializeComponent, so nothing typed here can flow back.
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._console32edit, this.FileLocationsPageViewModel, (x => x.Console32InstallationPackageData), (c, p) => c.EditValue = p.Path);
      // Path is written to EditValue unchanged, so a whitespace-only path appears as is here,
      // while the matching description shows the no-file text.
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._console64edit, this.FileLocationsPageViewModel, (x => x.Console64InstallationPackageData), (c, p) => c.EditValue = p.Path);
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._monitor32edit, this.FileLocationsPageViewModel, (x => x.Monitor32InstallationPackageData), (c, p) => c.EditValue = p.Path);
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._monitor64edit, this.FileLocationsPageViewModel, (x => x.Monitor64InstallationPackageData), (c, p) => c.EditValue = p.Path);
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._recording32edit, this.FileLocationsPageViewModel, (x => x.Recording32InstallationPackageData), (c, p) => c.EditValue = p.Path);
      this.ControlBindings.AddActionPropertyBinding<GarvanexTextEdit, FileLocationsReadonlyPageViewModel, InstallationPackageData>(this._recording64edit, this.FileLocationsPageViewModel, (x => x.Recording64InstallationPackageData), (c, p) => c.EditValue = p.Path);
      // The edit button is bound to EditCommand with RefreshContentsWhenSucceed.
      this.ControlBindings.AddCommandBinding(this._edit, this.FileLocationsPageViewModel.EditCommand, BindingOptions.RefreshContentsWhenSucceed, (object) null);
    }

    protected override void UnbindViewModel()
    {
      // This removes every binding that BindViewModel added, including the edit command binding. A
      // later BindViewModel then starts from an empty set.
      this.ControlBindings.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on the disposing path. On the finalizer path only
      // the base class runs.
      if (disposing && this.components != null)
        this.components.Dispose();
      // Runs on both paths, so the base class cleanup happens even when components is null.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each package uses three rows of column 0: a title, a path box and a description. Recording
    /// 32 uses rows 0-2, recording 64 rows 3-5, console 32 rows 6-8, console 64 rows 9-11, monitor
    /// 32 rows 12-14 and monitor 64 rows 15-17. A new package needs the next three rows.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (FileLocationsReadonlyPageView));
      this._header = new GarvanexViewHeaderControl();
      this.garvanexFlowLayoutPanel1 = new GarvanexFlowLayoutPanel();
      this._edit = new GarvanexSimpleButton();
      this._table = new GarvanexTableLayoutPanel();
      this._recording64description = new GarvanexLabel();
      this._recording64edit = new GarvanexTextEdit();
      this._recording32Label = new GarvanexLabel();
      this._monitor64label = new GarvanexLabel();
      this._console32label = new GarvanexLabel();
      this._console64label = new GarvanexLabel();
      this._monitor32label = new GarvanexLabel();
      this._console32description = new GarvanexLabel();
      this._console64description = new GarvanexLabel();
      this._monitor32description = new GarvanexLabel();
      this._monitor64description = new GarvanexLabel();
      this._console32edit = new GarvanexTextEdit();
      this._console64edit = new GarvanexTextEdit();
      this._monitor32edit = new GarvanexTextEdit();
      this._monitor64edit = new GarvanexTextEdit();
      this._recording64label = new GarvanexLabel();
      this._recording32edit = new GarvanexTextEdit();
      this._recording32description = new GarvanexLabel();
      this._scrollable = new GarvanexScrollableControl();
      this._commandFlow = new GarvanexFlowLayoutPanel();
      this._line = new GarvanexLine();
      this._header.ControlPanel.SuspendLayout();
      this._table.SuspendLayout();
      this._recording64edit.Properties.BeginInit();
      this._console32edit.Properties.BeginInit();
      this._console64edit.Properties.BeginInit();
      this._monitor32edit.Properties.BeginInit();
      this._monitor64edit.Properties.BeginInit();
      this._recording32edit.Properties.BeginInit();
      this._scrollable.SuspendLayout();
      this._commandFlow.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources(this._header, "_header");
      resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
      this._header.ControlPanel.Controls.Add((Control) this.garvanexFlowLayoutPanel1);
      this._header.ControlPanel.Name = "Panel";
      this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.HeaderOnly;
      this._header.IsFormHeader = true;
      this._header.Name = "_header";
      resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
      this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";

      // 
      // _edit
      // 
      resources.ApplyResources(_edit, "_edit");
      _edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.OK;
      _edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexSimpleButtonOKStyleController;
      _edit.Name = "_edit";

      resources.ApplyResources(this._table, "_table");
      this._table.Controls.Add((Control) this._recording64description, 0, 5);
      this._table.Controls.Add((Control) this._recording64edit, 0, 4);
      this._table.Controls.Add((Control) this._recording32Label, 0, 0);
      this._table.Controls.Add((Control) this._monitor64label, 0, 15);
      this._table.Controls.Add((Control) this._console32label, 0, 6);
      this._table.Controls.Add((Control) this._console64label, 0, 9);
      this._table.Controls.Add((Control) this._monitor32label, 0, 12);
      this._table.Controls.Add((Control) this._console32description, 0, 8);
      this._table.Controls.Add((Control) this._console64description, 0, 11);
      this._table.Controls.Add((Control) this._monitor32description, 0, 14);
      this._table.Controls.Add((Control) this._monitor64description, 0, 17);
      this._table.Controls.Add((Control) this._console32edit, 0, 7);
      this._table.Controls.Add((Control) this._console64edit, 0, 10);
      this._table.Controls.Add((Control) this._monitor32edit, 0, 13);
      this._table.Controls.Add((Control) this._monitor64edit, 0, 16);
      this._table.Controls.Add((Control) this._recording64label, 0, 3);
      this._table.Controls.Add((Control) this._recording32edit, 0, 1);
      this._table.Controls.Add((Control) this._recording32description, 0, 2);
      this._table.Name = "_table";
      this._recording64description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording64description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._recording64description, "_recording64description");
      this._recording64description.Name = "_recording64description";
      this._recording64edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._recording64edit, "_recording64edit");
      this._recording64edit.Name = "_recording64edit";
      this._recording64edit.Properties.ReadOnly = true;
      this._recording32Label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording32Label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._recording32Label, "_recording32Label");
      this._recording32Label.Name = "_recording32Label";
      this._monitor64label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor64label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._monitor64label, "_monitor64label");
      this._monitor64label.Name = "_monitor64label";
      this._console32label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console32label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._console32label, "_console32label");
      this._console32label.Name = "_console32label";
      this._console64label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console64label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._console64label, "_console64label");
      this._console64label.Name = "_console64label";
      this._monitor32label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor32label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._monitor32label, "_monitor32label");
      this._monitor32label.Name = "_monitor32label";
      this._console32description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console32description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._console32description, "_console32description");
      this._console32description.Name = "_console32description";
      this._console64description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console64description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._console64description, "_console64description");
      this._console64description.Name = "_console64description";
      this._monitor32description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor32description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._monitor32description, "_monitor32description");
      this._monitor32description.Name = "_monitor32description";
      this._monitor64description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor64description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._monitor64description, "_monitor64description");
      this._monitor64description.Name = "_monitor64description";
      this._console32edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._console32edit, "_console32edit");
      this._console32edit.Name = "_console32edit";
      this._console32edit.Properties.ReadOnly = true;
      this._console64edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._console64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._console64edit, "_console64edit");
      this._console64edit.Name = "_console64edit";
      this._console64edit.Properties.ReadOnly = true;
      this._monitor32edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._monitor32edit, "_monitor32edit");
      this._monitor32edit.Name = "_monitor32edit";
      this._monitor32edit.Properties.ReadOnly = true;
      this._monitor64edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._monitor64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._monitor64edit, "_monitor64edit");
      this._monitor64edit.Name = "_monitor64edit";
      this._monitor64edit.Properties.ReadOnly = true;
      this._recording64label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording64label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowTitleStyleController;
      resources.ApplyResources(this._recording64label, "_recording64label");
      this._recording64label.Name = "_recording64label";
      this._recording32edit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexTextSearchBoxDefaultStyleController;
      resources.ApplyResources(this._recording32edit, "_recording32edit");
      this._recording32edit.Name = "_recording32edit";
      this._recording32edit.Properties.ReadOnly = true;
      this._recording32description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Controls;
      this._recording32description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabelInterWindowDescriptionStyleController;
      resources.ApplyResources(this._recording32description, "_recording32description");
      this._recording32description.Name = "_recording32description";
      this._scrollable.Control = (Control) this._table;
      this._scrollable.ControlDockStyle = DockStyle.Top;
      this._scrollable.Controls.Add((Control) this._table);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      resources.ApplyResources(this._commandFlow, "_commandFlow");
      this._commandFlow.Controls.Add((Control) this._edit);
      this._commandFlow.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Control;
      this._commandFlow.Name = "_commandFlow";
      resources.ApplyResources(this._line, "_line");
      this._line.LineWidth = 1;
      this._line.Name = "_line";
      this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this._scrollable);
      this.Controls.Add((Control) this._line);
      this.Controls.Add((Control) this._commandFlow);
      this.Controls.Add((Control) this._header);
      this.Name = "FileLocationsReadonlyPageView";
      this._header.ControlPanel.ResumeLayout(false);
      this._header.ControlPanel.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this._recording64edit.Properties.EndInit();
      this._console32edit.Properties.EndInit();
      this._console64edit.Properties.EndInit();
      this._monitor32edit.Properties.EndInit();
      this._monitor64edit.Properties.EndInit();
      this._recording32edit.Properties.EndInit();
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._commandFlow.ResumeLayout(false);
      this._commandFlow.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
  public class FallbackPageView : GarvanexXtraView
  {
    private IContainer components;
    private GarvanexViewHeaderControl garvanexViewHeaderControl1;
    private GarvanexTableLayoutPanel _table;
    private GarvanexLabel _intro;
    private GarvanexScrollableControl _scrollable;
    private GarvanexPanel _panel;
    private GarvanexLabel _fallbackActivationTimeoutNote;
    private GarvanexTextEdit _fallbackActivationTimeout;
    private GarvanexLabel _fallbackActivationTimeoutLabel;

    public FallbackPageView()
    {
      this.InitializeComponent();
    }

    public FallbackPageViewModel FallbackPageViewModel
    {
      get
      {
        return (FallbackPageViewModel) this.ViewModel;
      }
    }

    protected override void BindViewModel()
    {
      this.ControlBindings.Register((IDisposable) new DxPropertyErrorManager((ContainerControl) this)
      {
        DataSource = this.ViewModel
      });
      this.ControlBindings.Register((IDisposable) new ValidationErrorUiInformer((ContainerControl) this)
      {
        DataSource = this.ViewModel
      });
      this.ControlBindings.AddBinding<GarvanexTextEdit, object, FallbackPageViewModel, int>(this._fallbackActivationTimeout, (Expression<Func<GarvanexTextEdit, object>>) (x => x.EditValue), this.FallbackPageViewModel, (Expression<Func<FallbackPageViewModel, int>>) (x => x.FallbackStorageActivationTimeout), DataSourceUpdateMode.OnPropertyChanged);
      this.FallbackPageViewModel.FieldNames = (IDictionary<string, string>) new Dictionary<string, string>()
      {
        {
          ReflectionHelpers.GetPropertyName<FallbackPageViewModel, int>((Expression<Func<FallbackPageViewModel, int>>) (x => x.FallbackStorageActivationTimeout)),
          this._fallbackActivationTimeoutLabel.Text
        }
      };
    }

    protected override void UnbindViewModel()
    {
      this.ControlBindings.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FallbackPageView));
      this.garvanexViewHeaderControl1 = new GarvanexViewHeaderControl();
      this._scrollable = new GarvanexScrollableControl();
      this._panel = new GarvanexPanel();
      this._table = new GarvanexTableLayoutPanel();
      this._fallbackActivationTimeoutLabel = new GarvanexLabel();
      this._intro = new GarvanexLabel();
      this._fallbackActivationTimeoutNote = new GarvanexLabel();
      this._fallbackActivationTimeout = new GarvanexTextEdit();
      this._scrollable.SuspendLayout();
      this._panel.BeginInit();
      this._panel.SuspendLayout();
      this._table.SuspendLayout();
      this._fallbackActivationTimeout.Properties.BeginInit();
      this.SuspendLayout();
      componentResourceManager.ApplyResources(this.garvanexViewHeaderControl1, "garvanexViewHeaderControl1");
      componentResourceManager.ApplyResources(this.garvanexViewHeaderControl1.ControlPanel, "garvanexViewHeaderControl1.Panel");
      this.garvanexViewHeaderControl1.ControlPanel.Name = "Panel";
      this.garvanexViewHeaderControl1.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Default;
      this.garvanexViewHeaderControl1.IsFormHeader = true;
      this.garvanexViewHeaderControl1.Name = "garvanexViewHeaderControl1";
      this._scrollable.Controls.Add((Control) this._panel);
      componentResourceManager.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      componentResourceManager.ApplyResources(this._panel, "_panel");
      this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._panel.ContentImageOffset = new Point(0, 0);
      this._panel.Controls.Add((Control) this._table);
      this._panel.Name = "_panel";
      this._panel.OverrideGetPreferredSize = true;
      componentResourceManager.ApplyResources(this._table, "_table");
      this._table.Controls.Add((Control) this._fallbackActivationTimeoutLabel, 0, 1);
      this._table.Controls.Add((Control) this._intro, 0, 0);
      this._table.Controls.Add((Control) this._fallbackActivationTimeoutNote, 0, 2);
      this._table.Controls.Add((Control) this._fallbackActivationTimeout, 1, 1);
      this._table.Name = "_table";
      this._fallbackActivationTimeoutLabel.GarvanexControlProperties.ControlStyle = ControlStyleKind.DarkGrayAppearance;
      this._fallbackActivationTimeoutLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Default;
      componentResourceManager.ApplyResources(this._fallbackActivationTimeoutLabel, "_fallbackActivationTimeoutLabel");
      this._fallbackActivationTimeoutLabel.Name = "_fallbackActivationTimeoutLabel";
      componentResourceManager.ApplyResources(this._intro, "_intro");
      this._table.SetColumnSpan((Control) this._intro, 5);
      this._intro.GarvanexControlProperties.ControlStyle = ControlStyleKind.Default;
      this._intro.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Default;
      this._intro.Name = "_intro";
      this._fallbackActivationTimeoutNote.Appearance.Image = (Image) Images.icon_16_yellow_alert;
      this._fallbackActivationTimeoutNote.Appearance.ImageAlign = ContentAlignment.TopLeft;
      componentResourceManager.ApplyResources(this._fallbackActivationTimeoutNote, "_fallbackActivationTimeoutNote");
      this._table.SetColumnSpan((Control) this._fallbackActivationTimeoutNote, 5);
      this._fallbackActivationTimeoutNote.GarvanexControlProperties.ControlStyle = ControlStyleKind.Note;
      this._fallbackActivationTimeoutNote.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Note;
      this._fallbackActivationTimeoutNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this._fallbackActivationTimeoutNote.Name = "_fallbackActivationTimeoutNote";
      this._fallbackActivationTimeout.GarvanexControlProperties.ControlStyle = ControlStyleKind.DarkGrayAppearance;
      this._fallbackActivationTimeout.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextInput;
      componentResourceManager.ApplyResources(this._fallbackActivationTimeout, "_fallbackActivationTimeout");
      this._fallbackActivationTimeout.Name = "_fallbackActivationTimeout";
      this._fallbackActivationTimeout.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType) componentResourceManager.GetObject("_fallbackActivationTimeout.Properties.Mask.AutoComplete");
      this._fallbackActivationTimeout.Properties.Mask.EditMask = componentResourceManager.GetString("_fallbackActivationTimeout.Properties.Mask.EditMask");
      this._fallbackActivationTimeout.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType) componentResourceManager.GetObject("_fallbackActivationTimeout.Properties.Mask.MaskType");
      this._fallbackActivationTimeout.Properties.Mask.ShowPlaceHolders = (bool) componentResourceManager.GetObject("_fallbackActivationTimeout.Properties.Mask.ShowPlaceHolders");
      componentResourceManager.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this._scrollable);
      this.Controls.Add((Control) this.garvanexViewHeaderControl1);
      this.Name = "FallbackPageView";
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._panel.EndInit();
      this._panel.ResumeLayout(false);
      this._panel.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this._fallbackActivationTimeout.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

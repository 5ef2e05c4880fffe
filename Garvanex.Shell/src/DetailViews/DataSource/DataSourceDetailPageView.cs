/*
 * A WinForms detail page for editing a data source: title, type, server, profile and a nested
 * configuration view. When a view model is bound, the page sets up two-way editor bindings, button
 * command bindings, field captions and an error manager. The nested configuration model is passed
 * one-way into a placeholder. The placeholder's binding event reads a ViewAttribute on that model,
 * then creates or reuses a cached control of the named type and hands it the model. Unbinding
 * clears the model and detaches the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
  public class DataSourceDetailPageView : DetailPageView
  {
    /// <summary>
    /// Controls keyed by view type. Each type is created once per page and reused whenever the
    /// placeholder is rebound to a model of that type, so the instance keeps any state it held.
    /// </summary>
    private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();

    /// <summary>
    /// Built once from every DataSourceTypes value except None, so None is never offered in the
    /// type lookup.
    /// </summary>
    private readonly BindingList<ILookupEntry> _dataSourceTypeList =
      new BindingList<ILookupEntry>(EnumHelpers.GetEnumValues<DataSourceTypes>().Where(x => x != DataSourceTypes.None).ToLookupEntries().Cast<ILookupEntry>().ToList());

    private IContainer components;

    public DataSourceDetailPageView()
    {
      InitializeComponent();

      ViewModelType = typeof(DataSourceDetailViewModel);

      // Bindings wait for this event because they need the concrete view model instance.
      ViewModelBinding += DeviceDetailView_ViewModelBinding;

      _type.LookUpEdit.Properties.DefaultUi();
      _type.LookUpEdit.Properties.BindLookupEditSource(_dataSourceTypeList);

      _placeHolderView.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
      _placeHolderView.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;
    }

    /// <summary>
    /// The hosted view's model is cleared before the control is detached, so the cached control no
    /// longer references the old configuration model; the control itself stays in _cache.
    /// </summary>
    private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
    {
      var placeHolderView = sender as PlaceHolderView;

      if (placeHolderView == null) return;

      var iView = placeHolderView.Control as IView;

      if (iView != null)
        iView.ViewModel = null;

      placeHolderView.Control = null;
    }

    private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
    {
      var placeHolderView = sender as PlaceHolderView;

      if (placeHolderView == null) return;

      // Only the first ViewAttribute declared directly on the model's class is read (inherit
      // false). With no attribute or a null ViewType, the handler returns and leaves the
      // placeholder's control unchanged.
      var attribute = placeHolderView.ViewModel.GetClassAttributes<ViewAttribute>(false).Get(x => x.FirstOrDefault());

      if (attribute == null) return;

      var type = attribute.ViewType;

      if (type == null) return;

      if (!_cache.ContainsKey(attribute.ViewType))
        _cache[attribute.ViewType] = (Control) Activator.CreateInstance(type);

      var control = _cache[type];

      // The reused control takes this page's Dock value each time it is shown.
      control.Dock = Dock;
      control.AutoSize = true;

      var view = control as IView;

      if (view != null)
        view.ViewModel = placeHolderView.ViewModel;

      placeHolderView.Control = control;
    }

    private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
    {
      // A view model of any other type makes this cast throw.
      var viewModel = (DataSourceDetailViewModel) ViewModel;

      ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
        DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_type.LookUpEdit, x => x.EditValue, viewModel, x => x.DataSourceType,
        DataSourceUpdateMode.OnPropertyChanged);
      // One-way, so each new ConfigModel replaces the placeholder's model, which raises the
      // placeholder binding handler above.
      ControlBindings.AddOneWayBinding(_placeHolderView, x => x.ViewModel, viewModel, x => x.ConfigModel);
      // These editors are set read-only in InitializeComponent, so the values are changed through
      // the button commands bound below rather than by typing.
      ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel,
        x => x.ServerId.Text,
        DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel,
        x => x.ServerId.Image,
        DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand,
        BindingOptions.ButtonClick);

      ControlBindings.AddBinding(_profile.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel,
        x => x.DataSourceProfileId.Text,
        DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_profile.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel,
        x => x.DataSourceProfileId.Image,
        DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddCommandBinding(_profile.GarvanexIconTextEditButton.SimpleButton,
        viewModel.SelectDataSourceProfileIdCommand, BindingOptions.ButtonClick);

      // Maps property names to on-screen captions, e.g. "Title" to _title.Caption, for the error
      // display. Only Title, DataSourceType and ServerId.Text are mapped; the profile has no
      // entry.
      viewModel.FieldNames = new Dictionary<string, string>
      {
        {
          ReflectionHelpers.GetPropertyName<DataSourceDetailViewModel, string>(x => x.Title),
          _title.Caption
          },
        { 
          ReflectionHelpers.GetPropertyName<DataSourceDetailViewModel, DataSourceTypes>(x => x.DataSourceType),
          _type.Caption
        }
      };

      viewModel.ServerId.FieldNames = new Dictionary<string, string>
      {
        {
          ReflectionHelpers.GetPropertyName<ImageTextProperty, string>(x => x.Text),
          _server.Caption
        }
      };

      // Registered last, after FieldNames are assigned.
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: table rows are title 0, server 1, profile 2, type 3, placeholder 4. Each
    /// SuspendLayout/BeginInit is paired with a ResumeLayout/EndInit at the end.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(DataSourceDetailPageView));
      _container = new GarvanexScrollableControl();
      _table = new GarvanexTableLayoutPanel();
      _server = new GarvanexIconEditBox();
      _type = new GarvanexLookupEditBox();
      _title = new GarvanexTextBox();
      _placeHolderView = new PlaceHolderView();
      _profile = new GarvanexIconEditBox();
      _container.SuspendLayout();
      _table.SuspendLayout();
      _server.IconTextEditProperties.BeginInit();
      _title.TextEditProperties.BeginInit();
      _profile.IconTextEditProperties.BeginInit();
      SuspendLayout();
      // 
      // Header
      // 
      resources.ApplyResources(Header, "Header");
      resources.ApplyResources(Header.ControlPanel, "Header.Panel");
      // 
      // _container
      // 
      _container.Control = _table;
      _container.ControlDockStyle = DockStyle.Top;
      _container.Controls.Add(_table);
      resources.ApplyResources(_container, "_container");
      _container.Name = "_container";
      _container.TabStop = false;
      // 
      // _table
      // 
      resources.ApplyResources(_table, "_table");
      _table.BackColor = Color.Transparent;
      _table.Controls.Add(_profile, 0, 2);
      _table.Controls.Add(_server, 0, 1);
      _table.Controls.Add(_type, 0, 3);
      _table.Controls.Add(_title, 0, 0);
      _table.Controls.Add(_placeHolderView, 0, 4);
      _table.Name = "_table";
      // 
      // _server
      // 
      resources.ApplyResources(_server, "_server");
      _server.EditMaximumSize = new Size(380, 0);
      _server.IconTextEditButtonMaximumSize = new Size(0, 0);
      _server.IconTextEditProperties.Image = null;
      _server.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
      _server.IconTextEditProperties.ReadOnly = true;
      _server.IsButtonVisible = true;
      _server.Name = "_server";
      // 
      // _type
      // 
      resources.ApplyResources(_type, "_type");
      _type.EditMaximumSize = new Size(380, 0);
      _type.Name = "_type";
      // 
      // _title
      // 
      resources.ApplyResources(_title, "_title");
      _title.EditMaximumSize = new Size(380, 0);
      _title.Name = "_title";
      // 
      // _placeHolderView
      // 
      resources.ApplyResources(_placeHolderView, "_placeHolderView");
      _placeHolderView.Name = "_placeHolderView";
      // 
      // _profile
      // 
      resources.ApplyResources(_profile, "_profile");
      _profile.EditMaximumSize = new Size(380, 0);
      _profile.IconTextEditButtonMaximumSize = new Size(0, 0);
      _profile.IconTextEditProperties.Image = null;
      _profile.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
      _profile.IconTextEditProperties.ReadOnly = true;
      _profile.IsButtonVisible = true;
      _profile.Name = "_profile";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_container);
      Name = "DataSourceDetailPageView";
      Controls.SetChildIndex(Header, 0);
      Controls.SetChildIndex(_container, 0);
      _container.ResumeLayout(false);
      _container.PerformLayout();
      _table.ResumeLayout(false);
      _table.PerformLayout();
      _server.IconTextEditProperties.EndInit();
      _title.TextEditProperties.EndInit();
      _profile.IconTextEditProperties.EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Child controls created in InitializeComponent before the constructor uses them.
    /// </summary>
    private GarvanexScrollableControl _container;
    private GarvanexTableLayoutPanel _table;
    private GarvanexTextBox _title;

    private GarvanexLookupEditBox _type;

    private PlaceHolderView _placeHolderView;
    private GarvanexIconEditBox _server;
    private GarvanexIconEditBox _profile;
  }
}

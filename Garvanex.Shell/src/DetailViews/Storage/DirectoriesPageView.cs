/*
 * Lays out a directory table and a directory editor with a splitter under a minimal form header,
 * and connects both to child view models from the page's view model. Binding hands each child its
 * model and ties the table's create button to the page's create command; unbinding reverses this.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{

  public class DirectoriesPageView : GarvanexXtraView
  {
    private IContainer components;
    private DirectoryEditorView _editorView;
    private GarvanexSplitterControl _splitter;
    private DirectoriesTableView _tableView;
    private Controls.UserControls.GarvanexViewHeaderControl _header;

    public DirectoriesPageView()
    {
      InitializeComponent();
    }

    public DirectoriesPageViewModel PageViewModel
    {
      get
      {
        // A hard cast: a view model of another type throws here, while null passes through as
        // null.
        return(DirectoriesPageViewModel) ViewModel;
      }
    }

    protected override void BindViewModel()
    {
      _tableView.ViewModel = PageViewModel.TableViewModel;
      _editorView.ViewModel = PageViewModel.EditorViewModel;

      ControlBindings.AddCommandBinding(_tableView.CreateButton, PageViewModel.CreateCommand, BindingOptions.ViewModelChanging);
    }

    protected override void UnbindViewModel()
    {
      _tableView.ViewModel = null;
      _editorView.ViewModel = null;
      // Removes the create-button command binding added in BindViewModel.
      ControlBindings.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes owned components only on explicit disposal, not during finalization.
      if(disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoriesPageView));
      _splitter = new GarvanexSplitterControl();
      _header = new Controls.UserControls.GarvanexViewHeaderControl();
      _tableView = new DirectoriesTableView();
      _editorView = new DirectoryEditorView();
      SuspendLayout();
      // 
      // _splitter
      // 
      resources.ApplyResources(_splitter, "_splitter");
      _splitter.Name = "_splitter";
      _splitter.TabStop = false;
      // 
      // _header
      // 
      resources.ApplyResources(_header, "_header");
      _header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Minimal;
      _header.IsFormHeader = true;
      _header.Name = "_header";
      // 
      // _tableView
      // 
      resources.ApplyResources(_tableView, "_tableView");
      _tableView.Name = "_tableView";
      // 
      // _editorView
      // 
      resources.ApplyResources(_editorView, "_editorView");
      _editorView.Name = "_editorView";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_tableView);
      Controls.Add(_splitter);
      Controls.Add(_editorView);
      Controls.Add(_header);
      Name = "DirectoriesPageView";
      ResumeLayout(false);
      PerformLayout();

    }
  }
}

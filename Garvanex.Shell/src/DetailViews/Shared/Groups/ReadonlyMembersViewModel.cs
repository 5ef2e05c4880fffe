/*
 * Shows the member list without editing: add and remove stay disabled, Save adds nothing to the
 * request, and a refresh command reloads the parent view model.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
  public class ReadonlyMembersViewModel : MembersViewModel, IRefreshCommandProvider
  {
    public ReadonlyMembersViewModel(CSObjectTypes resourceType)
      : base(resourceType)
    {
      this.RegisterCommand(this.RefreshCommand = new Infrastructure.Bindings.Commands.HardCommand(this.ExecuteRefreshCommand, this.CanExecuteRefreshCommand));
    }

    private bool CanExecuteRefreshCommand()
    {
      return true;
    }

    private void ExecuteRefreshCommand()
    {
      // With unsaved changes the user is asked first; only Yes applies them, and no reload follows
      // here. Without changes the parent reloads directly.
      if (((IChangeTracking) this.ParentViewModel).IsChanged)
      {
        if (DialogUtils.ShowApplyChanges() != DialogResult.Yes)
          return;
        this.ParentViewModel.ApplyChanges(true);
      }
      else
        this.ParentViewModel.ReloadObject();
    }

    public override bool CanExecuteAddCommand(object item)
    {
      return false;
    }

    public override bool CanExecuteRemoveCommand(object item)
    {
      return false;
    }

    /// <summary>
    /// Left empty so that no relation requests are ever built.
    /// </summary>
    public override void Save(ICSObject resource, UpdateRequest request)
    {
    }

    public ICommand RefreshCommand { get; private set; }
  }
}

/*
 * Builds the channel grid for the multiple-device wizard. It mirrors the parent view model's
 * Channels list into grid rows and attaches title validation rules through one validator shared by
 * every row. It also exposes a delete command that removes the chosen channels from that list.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
  public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
  {
    private readonly ICommand _deleteCommand;
    private readonly Validator<ChannelsGridItem> _validator;

    #region Construction and Destruction

    public ChannelsGridViewModel(MultipleDeviceViewModel parentViewModel)
      : base(null)
    {
      _validator = new Validator<ChannelsGridItem>();

      ParentViewModel = parentViewModel;
      // The factory lambda captures _validator, so _validator must be assigned before this point,
      // because Start may already create rows through the lambda.
      var manager = new BindingListSynchronizationManager<DeviceChannel, ChannelsGridItem>(ParentViewModel.Channels, Items, c => new ChannelsGridItem(_validator, c, ParentViewModel));
      manager.Start();

      _deleteCommand = new HardCommand<IEnumerable<ChannelsGridItem>>(ExecuteDeleteCommand, CanExecuteDeleteCommand);

      _validator.AddRule("Title",
         x => !string.IsNullOrWhiteSpace(x.DeviceChannel.Title),
         x => Resources.ChannelsGridViewModel_TitleField_Error);

      // Passes only when counting this title across the persisted and local sets returns exactly
      // one match, which is the row's own channel.
      _validator.AddRule(x => x.ChannelName,
         x => ParentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>((new[]{ParentViewModel.PersistedSet, ParentViewModel.LocalSet}), "Title", x.ChannelName) == 1,
         x => Resources.ChannelsGridViewModel_TitleField_Duplicated_Error);
    }

    #endregion Construction and Destruction

    public MultipleDeviceViewModel ParentViewModel { get; private set; }
    public ICommand DeleteCommand { get { return _deleteCommand; } }

    private bool CanExecuteDeleteCommand(IEnumerable<ChannelsGridItem> parameter)
    {
      return false;
    }

    private void ExecuteDeleteCommand(IEnumerable<ChannelsGridItem> parameter)
    {
      // Removals run inside the suspension scope. The using block ends that scope when it disposes
      // it, even if a removal throws.
      using (ParentViewModel.Channels.SuspendListChangedEvents())
      {
        foreach (ChannelsGridItem item in parameter)
        {
          ParentViewModel.Channels.Remove(item.DeviceChannel);
        }
      }
    }
  }
}

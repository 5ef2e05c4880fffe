/*
 * Page view model for a server object that exposes one registered command for editing its storage
 * properties. Load stores the object and refreshes state, and the command can run only once that
 * object is not new. Save casts its argument but writes nothing into the request.
 */
using System;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Data;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class StorageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CentralServer.Server _resource;

        public StorageViewModel()
        {
            var openStoragePropertiesCommand = new HardCommand(ExecuteOpenStoragePropertiesCommand, CanExecuteOpenStoragePropertiesCommand);
            OpenStoragePropertiesCommand = openStoragePropertiesCommand;
            RegisterCommand(openStoragePropertiesCommand);

        }

       

        public ICommand OpenStoragePropertiesCommand { get; private set; }

        public Boolean CanExecuteOpenStoragePropertiesCommand()
        {
            // This reads _resource, so it needs Load to have run first; before that the field is
            // null.
            return !_resource.IsNew();
        }

        public void ExecuteOpenStoragePropertiesCommand()
        {
            Utils.EditStorageProperties(_resource.Id);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast throws if the object passed in is not a CentralServer.Server.
            _resource = (CentralServer.Server)resource;
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var cRes = (CentralServer.Server)resource;
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}

/*
 * Keeps the reconnecting dialog open until the connection reports that it is connected, and then
 * closes it. On each StateChanged event where IsConnected is true, the close is posted through the
 * SynchronizationContext captured in the constructor. With a ConfigurationManager present it
 * closes with true; otherwise it runs CancelCommand, which closes with false.
 */
using System.Threading;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using System;

namespace Garvanex.Shell.Views.Common
{
    public class ReconnectingViewModel : DialogViewModel
    {
        private readonly SynchronizationContext _synchronizationContext;
        private readonly GarvanexConnection _connection;
        public ReconnectingViewModel(GarvanexConnection connection) {
            Caption = Properties.Resources.ReconnectingViewModel_Caption;
            // The context is captured at construction, so the view model must be created on the
            // thread that should run the close calls.
            _synchronizationContext = SynchronizationContext.Current;
            _connection = connection;
            var cancelCommand = new HardCommand(ExecuteCancelCommand);
            CancelCommand = cancelCommand;
            RegisterCommand(cancelCommand);
            connection.StateChanged += connection_StateChanged;
        }

        private void connection_StateChanged(object sender, EventArgs e) {
            if (_connection.IsConnected) {
                if (_connection.DataManager.ConfigurationManager != null) {
                    _synchronizationContext.Post(() => Close(true));
                } else {
                    _synchronizationContext.Post(() => CancelCommand.Execute(null));
                }
            }
        }


        public ICommand CancelCommand { get; private set; }

        protected override void OnClosed(ClosedEventArgs e) {
            // Detaching the handler stops later state changes from trying to close a dialog that
            // is already closed.
            _connection.StateChanged -= connection_StateChanged;
            base.OnClosed(e);
        }

        private void ExecuteCancelCommand() {
            Close(false);
        }
    }
}

using System.Linq.Expressions;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Migration;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Server detail view model.
    /// </summary>
    public class ServerDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private CentralServer.Server _resource;
        private bool _isProcessing;

        /// <summary>
        /// Creates.
        /// </summary>
        public ServerDetailViewModel()
        {
            // Title must contain a non-whitespace character; an empty or blank title makes the
            // page invalid and shows the title error text.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.ServerDetailViewModel_TitleField_Error);

            // CanExecute reads _isProcessing, so the command is disabled while the licence dialog
            // call is running.
            var command = new HardCommand(ExecuteShowOpenVcaLicenseCommand, CanExecuteShowOpenVcaLicenseCommand);
            ShowOpenVcaLicenseCommand = command;

            RegisterCommand(command);
        }

        private bool CanExecuteShowOpenVcaLicenseCommand()
        {
            return !_isProcessing;
        }

        public void ExecuteShowOpenVcaLicenseCommand()
        {
            // The flag is set before the server call and cleared in finally, even when an
            // exception escapes the inner catch.
            _isProcessing = true;
            try
            {
                // show license properties dialog
                try
                {
                    // Only GarvanexException is turned into an error dialog; any other exception
                    // reaches the caller after the flag is reset, and UpdateState below is then
                    // skipped.
                    ServerHelpers.Execute<bool>(
                        _resource.Id,
                        x => x.ShowServerVcaLicenseProperties((int)DialogUtils.GetActiveFormHandle(), Resources.ServerDetailViewModel_ExecuteShowOpenVcaLicenseCommand_Title));
                }
                catch (GarvanexException ex)
                {
                    DialogUtils.ShowError(ex.Message);
                }
            }
            finally
            {
                _isProcessing = false;
            }

            UpdateState();
        }

        /// <summary>
        /// Gets the key.  Set internally only.
        /// </summary>
        public string Key
        {
            // Throws NullReferenceException before Load; only Title guards against a missing
            // resource.
            get { return _resource.Key; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get { return _resource.IsNew(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Server"/> is failover.
        /// </summary>
        /// <value><c>true</c> if this instance is failover; otherwise, <c>false</c>.</value>
        [NotifyPropertyChanged(false)]
        public bool IsFailoverNode
        {
            get { return ServerHelpers.HasRole(_resource, CentralServer.ServerRoles.Failover); }
            [UsedImplicitly]
            set
            {
                // UpdateState runs only when SetRole returns true.
                if (ServerHelpers.SetRole(_resource, CentralServer.ServerRoles.Failover, value))
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Server"/> is central server.
        /// </summary>
        /// <value><c>true</c> if this instance is central server; otherwise, <c>false</c>.</value>
        [NotifyPropertyChanged(false)]
        public bool IsCentralServer
        {
            get { return ServerHelpers.HasRole(_resource, CentralServer.ServerRoles.Central); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is mirroring.
        /// </summary>
        /// <value><c>true</c> if this instance is mirroring; otherwise, <c>false</c>.</value>
        [NotifyPropertyChanged(false)]
        public bool IsMirroring
        {
            get { return ServerHelpers.HasRole(_resource, CentralServer.ServerRoles.Mirror); }
        }

        /// <summary>
        /// Gets or sets the sync mode.
        /// </summary>
        public CentralServer.ServerSyncMode SyncMode
        {
            get { return _resource.SyncMode; }
            set
            {
                // UpdateState runs only when SetProperty reports a change, so setting the current
                // value does nothing more.
                if (SetProperty(() => _resource.SyncMode, x => _resource.SyncMode = x, value, () => SyncMode))
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            // Returns null before Load, so validation and binding can read Title before a resource
            // is assigned.
            get { return _resource == null ? null : _resource.Title; }
            set { SetProperty2(() => _resource.Title, x => _resource.Title = x, value, "Title"); }
        }

        /// <summary>
        /// Loads the specified response.
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="response">The response.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Throws InvalidCastException if the object is not a Server.
            _resource = (CentralServer.Server)resource;

            // These three tracked members are exactly the ones Save copies; a field added to one
            // list must be added to the other.
            TrackChanges(() => _resource.Title);
            TrackChanges(() => _resource.SyncMode);
            TrackChanges(() => _resource.Roles);

            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            var typedResource = (CentralServer.Server)resource;
            // When the target is the same instance this page edits, the edits are already in it
            // and nothing needs copying.
            if (ReferenceEquals(typedResource, _resource))
            {
                return;
            }

            typedResource.Title = _resource.Title;
            typedResource.SyncMode = _resource.SyncMode;
            // Roles is copied as a whole, so the failover flag set through IsFailoverNode is
            // carried with it.
            typedResource.Roles = _resource.Roles;
        }

        public Garvanex.Infrastructure.Bindings.Commands.ICommand ShowOpenVcaLicenseCommand { get; private set; }

        /// <summary>
        /// Explicit interface member exposing the base validation result, which includes the Title
        /// rule.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return base.IsValid; }
        }
    }
}

/*
 * Holds a working copy of a Server and exposes its failover settings to the page. Load clones the
 * server, looks up the cluster and server ids in the session cache and registers change tracking.
 * Setters write only to the clone and call UpdateState; Save then copies the timeouts and cluster
 * id onto the target server. Timeouts are kept in milliseconds on the server and shown in seconds.
 * Nothing reading _resource may run before Load.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System.Drawing;

    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Common;

    using CentralServer;

    public class FailoverViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        private IResource _failoverServer;

        private IResource _faioverCluster;

        private Server _resource;

        #endregion

        #region Constructors and Destructors

        public FailoverViewModel()
        {
            // failover timeout

            this.AddValidationRule(
                () => this.FailoverTimeout,
                () => this,
                x => x.FailoverTimeout.IsInRange(60, 3600),
                x => Resources.FailoverViewModel_FailoverTimeoutField_Error);

            // failover safe load timeout

            this.AddValidationRule(
                () => this.FailoverSafeLoadTimeout,
                () => this,
                x => x.FailoverSafeLoadTimeout.IsInRange(60, 3600),
                x => Resources.FailoverViewModel_FailoverViewModel_TimeoutField_Error);

            // The command can always run, since CanExecuteChangeFailoverClusterCommand returns
            // true.
            var changeFailoverClusterCommand = new HardCommand(this.ExecuteChangeFailoverClusterCommand, this.CanExecuteChangeFailoverClusterCommand);

            this.ChangeFailoverClusterCommand = changeFailoverClusterCommand;
            this.RegisterCommand(changeFailoverClusterCommand);
        }

        #endregion

        #region Public Properties

        public Image FailoverClusterImage
        {
            get
            {
                return this._faioverCluster != null ? this._faioverCluster.GetImage16() : null;
            }
        }

        public string FailoverClusterTitle
        {
            get
            {
                return this._faioverCluster != null
                           ? this._faioverCluster.GetDisplayTitle()
                           : Resources.FailoverViewModel_FailoverClusterTitle_Empty;
            }
        }

        public IResource FailoverCluster
        {
            get
            {
                return this._faioverCluster;
            }

            set
            {
                // Title and image are derived from the cluster field, so their change
                // notifications are raised here by hand after the clone's cluster id is updated.
                if (this.SetProperty(ref this._faioverCluster, value))
                {
                    this._resource.FailoverClusterId = value.Id;
                    this.UpdateState();
                    this.OnPropertyChanged(() => this.FailoverClusterTitle);
                    this.OnPropertyChanged(() => this.FailoverClusterImage);
                }
            }
        }

        public Image FailoverServerImage
        {
            get
            {
                return this._failoverServer != null ? this._failoverServer.GetImage16() : null;
            }
        }

        public string FailoverServerTitle
        {
            get
            {
                // With no failover server, the cluster's empty-title resource is shown.
                return this._failoverServer != null 
                    ? this._failoverServer.GetDisplayTitle()
                    : Resources.FailoverViewModel_FailoverClusterTitle_Empty;
            }
        }
        #endregion
        #region Properties

        public int FailoverTimeout
        {
            get
            {
                // Integer division truncates: a stored 90500 ms is shown as 90.
                return this._resource.FailoverTimeout / 1000;
            }

            [UsedImplicitly]
            set
            {
                // The value is compared in seconds through the getter and written back as
                // milliseconds, so 120 becomes 120000 ms. UpdateState runs only when the value
                // actually changes.
                if (this.SetProperty(() => this._resource.FailoverTimeout / 1000, (x) => { this._resource.FailoverTimeout = x * 1000; }, value, () => this.FailoverTimeout))
                {
                    this.UpdateState();
                }
            }
        }

        public int FailoverSafeLoadTimeout
        {
            get
            {
                return this._resource.FailoverSafeLoadTimeout / 1000;
            }

            [UsedImplicitly]
            set
            {
                if (this.SetProperty(() => this._resource.FailoverSafeLoadTimeout / 1000, (x) => { this._resource.FailoverSafeLoadTimeout = x * 1000; }, value, () => this.FailoverSafeLoadTimeout))
                {
                    this.UpdateState();
                }
            }
        }

        public ICommand ChangeFailoverClusterCommand { get; private set; }

        #endregion

        #region Methods

        private bool CanExecuteChangeFailoverClusterCommand()
        {
            return true;
        }

        /// <summary>
        /// The selector gets a local copy of the current cluster; FailoverCluster is only assigned
        /// when it returns true, so a cancelled choice leaves the cluster and the clone unchanged.
        /// </summary>
        private void ExecuteChangeFailoverClusterCommand()
        {
            IResource allfailOver = this._faioverCluster;
            if (Utils.SelectFailoverCluster(ref allfailOver))
            {
                this.FailoverCluster = allfailOver;
            }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Edits go to a clone so the passed server is untouched until Save copies values back.
            this._resource = (Server)((Server)resource).Clone();
            // An id of zero or below means no cluster is set, so no cache lookup is made.
            if (this._resource.FailoverClusterId > 0)
            {
                this._faioverCluster = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(this._resource.FailoverClusterId);
            }

            if (this._resource.FailoverServerId > 0)
            {
                this._failoverServer = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(this._resource.FailoverServerId);
            }

            // Only the three fields that Save copies are tracked; the failover server id is
            // display-only.
            this.TrackChanges(() => this._resource.FailoverTimeout);
            this.TrackChanges(() => this._resource.FailoverSafeLoadTimeout);
            this.TrackChanges(() => this._resource.FailoverClusterId);
            
            this.UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // If the target is the clone itself, its values are already current and there is
            // nothing to copy.
            if (ReferenceEquals(resource, this._resource))
            {
                return;
            }

            var res = (Server)resource;

            res.FailoverTimeout = this._resource.FailoverTimeout;
            res.FailoverSafeLoadTimeout = this._resource.FailoverSafeLoadTimeout;
            res.FailoverClusterId = this._resource.FailoverClusterId;
        }

        /// <summary>
        /// The explicit interface member exposes the validation state of the base page model.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get
            {
                return base.IsValid;
            }
        }

        #endregion
    }
}

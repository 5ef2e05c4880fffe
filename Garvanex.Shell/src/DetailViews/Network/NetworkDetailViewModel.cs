/*
 * Holds editable copies of a network's title, local mask and public address, checks them against
 * validation rules, and writes them back trimmed. Load copies the three values from the record
 * into private fields. The record itself changes only when Save copies the fields onto the record
 * it is given. The constructor registers the rules and tracks changes on the three backing fields.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Network
{
    public class NetworkDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;

        private string _title;
        public string Title
        {
            get { return _title; }
            [UsedImplicitly] set { SetProperty2( ref _title, value, "Title" ); }
        }

        private string _localMask;
        public string LocalMask
        {
            get { return _localMask; }
            [UsedImplicitly] set { SetProperty2( ref _localMask, value, "LocalMask" ); }
        }

        private string _publicIp;
        public string PublicIp
        {
            get { return _publicIp; }
            [UsedImplicitly] set { SetProperty2( ref _publicIp, value, "PublicIp" ); }
        }

        public NetworkDetailViewModel()
        {
            AddValidationRule( () => Title, () => this, x => !string.IsNullOrWhiteSpace( x.Title ),
                               x => Resources.NetworkDetailViewModel_TitleField_Error );

            // LocalMask has two rules. The first rejects blank input. The second trims the text
            // and passes it to IsValidIpWithMask, so surrounding spaces do not fail the check.
            AddValidationRule( () => LocalMask, () => this, x => !string.IsNullOrWhiteSpace( x.LocalMask ),
                               x => Resources.NetworkDetailViewModel_LocalMaskField_Empty_Error );

            AddValidationRule( () => LocalMask, () => this,
                               x => ValidationHelpers.IsValidIpWithMask( x.LocalMask.Trim() ),
                               x => Resources.NetworkDetailViewModel_LocalMaskField_Error );

            AddValidationRule( () => PublicIp, () => this,
                               x =>
                               string.IsNullOrWhiteSpace( x.PublicIp )
                               || ValidationHelpers.IsValidIpAddress( x.PublicIp.Trim() )
                               || ValidationHelpers.IsValidHostName( x.PublicIp.Trim() ),
                               x => Resources.NetworkDetailViewModel_PublicIPField_Empty_Error );

            TrackChanges( () => _title );
            TrackChanges( () => _localMask );
            TrackChanges( () => _publicIp );
        }

        /// <summary>
        /// Loads the values of the specified network into the view model.
        /// </summary>
        /// <param name="resource">The network.</param>
        /// <param name="response">The object result.</param>
        public void Load( ICSObject resource, ObjectResult response )
        {
            _resource = resource;
            var network = (CentralServer.Network)_resource;

            // The fields are set directly rather than through the setters, so SetProperty2 is not
            // called for loaded values. ResetChanges runs once all three are in place.
            this._title = network.Title;
            this._localMask = network.LocalMask;
            this._publicIp = network.PublicIp;

            ResetChanges();

            UpdateState();
        }

        /// <summary>
        /// Title and LocalMask are trimmed, and a null PublicIp stays null rather than becoming
        /// empty. For example, "  host1  " is stored as "host1".
        /// </summary>
        public void Save( ICSObject resource, UpdateRequest request )
        {
            var r = (CentralServer.Network)resource;
            r.Title = this._title.Trim();
            r.LocalMask = this._localMask.Trim();
            r.PublicIp = this._publicIp == null ? null : this._publicIp.Trim();
        }
    }
}

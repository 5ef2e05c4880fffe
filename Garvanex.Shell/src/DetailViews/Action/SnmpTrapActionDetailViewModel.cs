/*
 * Edits the settings of an SNMP trap action: community, host, message, port and trap OID. The
 * values live in one SnmpTrapData object, and each public property reads it and writes to it
 * through SetProperty2. The constructor adds validation rules for host and port and registers each
 * field for change tracking. Load decodes the data from a CentralServer.Action of the matching
 * type. Save lets the base class write first and then encodes the data into the same action.
 */
namespace Garvanex.Shell.Views.DetailViews.Action
{
    #region using directives

    using System;
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Data.Localization;
    using Garvanex.Shell.Properties;

    #endregion

    /// <summary>
    /// View model for sending an SNMP trap.
    /// </summary>
    public class SnmpTrapActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Load replaces this object as a whole rather than copying values into it, so every
        /// property and tracking lambda must read it through the field.
        /// </summary>
        private SnmpTrapData _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="SnmpTrapActionDetailViewModel"/> class.
        /// </summary>
        public SnmpTrapActionDetailViewModel() : 
            base(ActionTypes.SnmpTrap, UseOption.Automatic)
        {
            // A fresh instance lets the properties and validation rules run before Load is ever
            // called.
            _data = new SnmpTrapData();

            // A null, empty or whitespace-only host fails this rule.
            AddValidationRule(() => Host, () => this, x => !String.IsNullOrWhiteSpace(x.Host), x => Resources.SendHttpRequestActionDetailViewModel_HostField_Error);
            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => Resources.SendHttpRequestActionDetailViewModel_PortField_Error);

            // Each lambda reads the _data field each time it runs, so after Load swaps in a
            // decoded object, tracking follows the new instance.
            TrackChanges(() => _data.Community);
            TrackChanges(() => _data.Host);
            TrackChanges(() => _data.Message);
            TrackChanges(() => _data.Port);
            TrackChanges(() => _data.TrapOid);

        }

        /// <summary>
        /// Gets or sets the Community data field.
        /// </summary>
        public string Community
        {
            get { return _data.Community; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Community, x => _data.Community = x, value, "Community"); }
        }

        /// <summary>
        /// Gets or sets the Host data field.
        /// </summary>
        public string Host
        {
            get { return _data.Host; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Host, x => _data.Host = x, value, "Host"); }
        }

        /// <summary>
        /// Gets or sets the Message data field.
        /// </summary>
        public string Message
        {
            get { return _data.Message; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Message, x => _data.Message = x, value, "Message"); }
        }

        /// <summary>
        /// Gets or sets the Port data field.
        /// </summary>
        public int Port
        {
            get { return _data.Port; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Port, x => _data.Port = x, value, "Port"); }
        }

        /// <summary>
        /// Gets or sets the TrapOid data field.
        /// </summary>
        public string TrapOid
        {
            get { return _data.TrapOid; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.TrapOid, x => _data.TrapOid = x, value, "TrapOid"); }
        }

        /// <inheritdoc />
        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Action a = (CentralServer.Action) resource;
            // An existing action of a different type is ignored entirely, and the view model keeps
            // whatever data it already had; a new resource always goes through.
            if (!resource.IsNew() && a.ActionType != _actionType)
            {
                return;
            }

            base.Load(resource, response);
            // A new action whose type is not SNMP trap gets default, empty trap data instead of
            // being decoded.
            _data = a.ActionType == _actionType ? ParameterHelper.DecodeAsSnmpTrapData(a) : new SnmpTrapData();
            // This runs after _data is swapped, so the reset sees the loaded values rather than
            // the previous ones.
            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base save runs first, and the trap parameters are then encoded into the same
            // action object.
            base.Save(resource, request);

            CentralServer.Action a = (CentralServer.Action) resource;
            ParameterHelper.Encode(_data, a);
        }

        /// <inheritdoc />
        protected override string GenerateTitle()
        {
            // With no target, the title starts from an empty name.
            string tName = Target != null ? Target.Title : string.Empty;
            string aName = _actionType.GetDisplayName();
            // The format receives the target title, the action type's display name, the host and
            // the port, in that order.
            return string.Format(Resources.SnmpTrapActionDetailViewModel_GenerateTitle_Format, tName, aName, this.Host, this.Port);
        }
    }
}

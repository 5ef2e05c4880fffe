/*
 * Holds the editable TCP settings (address, listen mode and port) for a CentralServer.DataSource,
 * with validation rules set up in the constructor. Load fills the properties from the source's
 * network config and then resets change tracking. Save writes the three values back as a TCP
 * network config.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [Garvanex.Infrastructure.Bindings.View(typeof(TcpConfigView))]
    public class TcpConfigViewModel 
        : DataSourceConfigViewModel
    {
                string _address;
        bool _listenMode;
        int _port;

        
        public TcpConfigViewModel()        {
 
            // Address must not be blank unless ListenMode is true; for example, ListenMode false
            // with Address "  " fails.
            AddValidationRule(
                () => Address,
                () => this,
                x => x.ListenMode || !string.IsNullOrWhiteSpace(x.Address),
                x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat) 
            );

            // Also skipped in listen mode; the null test keeps IsValidHostName from being called
            // with null.
            AddValidationRule(
                () => Address,
                () => this,
                x => x.ListenMode || (x.Address != null && ValidationHelpers.IsValidHostName(x.Address)),
                x => string.Format(Properties.Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat) 
            );

            // Applies in both modes, and port 0 is rejected even if IsValidPort accepts it.
            AddValidationRule(
                () => Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port) && x.Port != 0,
                x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat) 
            );

        }
        
        public override void Load(object @object) {             var vObject = (CentralServer.DataSource)@object;

         // Throws InvalidOperationException for a source of any other type before any property
         // changes; ResetChanges and UpdateState run only after all three properties hold the
         // loaded values.
         if(vObject.DataSourceType != CentralServer.DataSourceTypes.TCP)         {             throw new System.InvalidOperationException();         }         var config = vObject.GetConfigAsNetwork();          Address = config.Address;          ListenMode = config.ListenMode;          Port = config.Port;          ResetChanges();          UpdateState();
 
        }
        
        public override void Save(object @object) {             var vObject = (CentralServer.DataSource)@object;

         // Address and ListenMode are written even in listen mode, where the Address rules do not
         // apply.
         var config = new CentralServer.DataSourceNetworkConfig         {              Port = Port,              Address = Address,              ListenMode = ListenMode         };          vObject.SetNetworkConfig(CentralServer.DataSourceTypes.TCP, config);
 
        }
        
        [TrackChangesAttribute]
        public string  Address
        {
            get
            {
                return _address;
            }
            set
            {
                SetProperty2(ref _address, value, "Address");
            }
        }
        
        [TrackChangesAttribute]
        public bool  ListenMode
        {
            get
            {
                return _listenMode;
            }
            set
            {
                SetProperty2(ref _listenMode, value, "ListenMode");
            }
        }
        
        [TrackChangesAttribute]
        public int  Port
        {
            get
            {
                return _port;
            }
            set
            {
                SetProperty2(ref _port, value, "Port");
            }
        }
        
    }
}

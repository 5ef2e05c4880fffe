/*
 * Holds the port of a UDP CentralServer.DataSource. Load reads it from the network config and
 * resets change tracking, Save writes it back as a UDP config, and one rule checks its range.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [Garvanex.Infrastructure.Bindings.View(typeof(UdpConfigView))]
    public class UdpConfigViewModel 
        : DataSourceConfigViewModel
    {
                int _port;

        
        public UdpConfigViewModel()        {
 
            // Port 0 fails even if IsValidPort accepts it.
            AddValidationRule(
                () => Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port) && x.Port != 0,
                x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat) 
            );

        }
        
        public override void Load(object @object) {             var vObject = (CentralServer.DataSource)@object;

         // A non-UDP source throws InvalidOperationException before Port changes.
         if(vObject.DataSourceType != CentralServer.DataSourceTypes.UDP)         {             throw new System.InvalidOperationException();         }         var config = vObject.GetConfigAsNetwork();          Port = config.Port;          ResetChanges();          UpdateState();
 
        }
        
        public override void Save(object @object) {             var vObject = (CentralServer.DataSource)@object;

         // The config gets only Port; its other members keep whatever DataSourceNetworkConfig
         // gives them by default.
         var config = new CentralServer.DataSourceNetworkConfig         {              Port = Port         };          vObject.SetNetworkConfig(CentralServer.DataSourceTypes.UDP, config);
 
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

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CSM.Shared.DataContracts
{
    /// <summary>
    /// The administrator's visibility settings for the client's overlays, kept in the persistent
    /// admin data: OverlayType value → OverlayVisibilityMode value, both as integers so that a
    /// reader skips entries it does not know.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{6A1C8E53-2F4B-4D7A-9C0E-8B5D3F27A941}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class VisibilityDataContract
    {
        [DataMember(Order = 0)]
        public Dictionary<int, int> OverlayVisibilityModes;

        public VisibilityDataContract()
        {
            Initialize();
        }

        void Initialize()
        {
            this.OverlayVisibilityModes = new Dictionary<int, int>();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors; a record without the member still
        /// reads as an empty set of modes.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}

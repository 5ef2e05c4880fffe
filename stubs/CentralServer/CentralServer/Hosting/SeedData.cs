// Part of the central server stand-in: the shape of its seed file and of its saved state.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CentralServer.Hosting
{
    [DataContract(Namespace = "")]
    public class SeedData
    {
        [DataMember(Order = 0)]
        public License License { get; set; }

        [DataMember(Order = 1)]
        public List<Server> Servers { get; set; }

        [DataMember(Order = 2)]
        public List<User> Users { get; set; }

        [DataMember(Order = 3)]
        public List<DeviceModel> DeviceModels { get; set; }

        [DataMember(Order = 4)]
        public List<Device> Devices { get; set; }

        [DataMember(Order = 5)]
        public List<DeviceChannel> Channels { get; set; }

        [DataMember(Order = 6)]
        public List<Organization> Organizations { get; set; }
    }
}

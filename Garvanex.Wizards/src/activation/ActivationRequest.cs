using System;
using ProtoBuf;

namespace activation
{
    /// <summary>
    /// A request to the activation server: the kind of request, the purchase id (licence key),
    /// the product and version, and the machine's system data.
    /// </summary>
    [ProtoContract]
    public class ActivationRequest
    {
        [ProtoMember(1)] public int Version { get; set; }
        [ProtoMember(2)] public char InstallType { get; set; }
        [ProtoMember(3)] public Guid PuId { get; set; }
        [ProtoMember(4)] public RequestType RequestType { get; set; }
        [ProtoMember(5)] public FreeFullHdRequestForm FreeFullHdRequestForm { get; set; }
        [ProtoMember(6)] public string SoftwareVersion { get; set; }
        [ProtoMember(7)] public byte[] Data { get; set; }
    }
}

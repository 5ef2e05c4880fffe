/*
 * Carries the requester's details for a free full-HD licence request as a protobuf message, sent
 * as member 5 of ActivationRequest. On the wire each field is known by its ProtoMember number, not
 * its property name.
 */
using ProtoBuf;

namespace activation
{
    /// <summary>
    /// The requester's details sent with a free full-HD licence request.
    /// </summary>
    [ProtoContract]
    public class FreeFullHdRequestForm
    {
        /// <summary>
        /// Renumbering or reusing any of these numbers breaks exchange with the server.
        /// </summary>
        [ProtoMember(1)] public string FirstName { get; set; }
        [ProtoMember(2)] public string LastName { get; set; }
        [ProtoMember(3)] public string Email { get; set; }
        [ProtoMember(4)] public string Phone { get; set; }
        [ProtoMember(5)] public int Country { get; set; }
        [ProtoMember(6)] public string City { get; set; }
        [ProtoMember(7)] public int FieldOfApplication { get; set; }
        [ProtoMember(8)] public string Name { get; set; }
        [ProtoMember(9)] public bool SubscribeToNewsletter { get; set; }
    }
}

using ProtoBuf;

namespace activation
{
    /// <summary>
    /// The activation server's answer: an error code and, on success, the licence file's bytes.
    /// </summary>
    [ProtoContract]
    public class ActivationReply
    {
        [ProtoMember(1)] public RequestError Error { get; set; }
        [ProtoMember(2)] public byte[] LicenseBytes { get; set; }

        /// <summary>
        /// The text shown for a refusal (the callers ask only when the answer is not Success).
        /// </summary>
        public static string GetErrorText(RequestError error)
        {
            switch (error)
            {
                case RequestError.InvalidRequest:
                    return "The activation server could not read the request.";
                case RequestError.ActivationRefused:
                    return "The activation server refused the request.";
                default:
                    return "The activation server reported an unknown error.";
            }
        }
    }
}

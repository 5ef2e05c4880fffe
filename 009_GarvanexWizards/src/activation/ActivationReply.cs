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
        /// The text shown for an answer code.
        /// </summary>
        public static string GetErrorText(RequestError error)
        {
            switch (error)
            {
                case RequestError.Success:
                    return "The request succeeded.";
                case RequestError.InvalidRequest:
                    return "The activation server could not read the request.";
                case RequestError.UnknownLicenseKey:
                    return "The licence key is not known to the activation server.";
                case RequestError.LicenseAlreadyActivated:
                    return "The licence key has already been activated on another system.";
                case RequestError.LicenseNotActivated:
                    return "The licence is not activated on this system.";
                case RequestError.ActivationRefused:
                    return "The activation server refused the request.";
                default:
                    return "The activation server reported an unknown error.";
            }
        }
    }
}

using ProtoBuf;

namespace activation
{
    /// <summary>
    /// The activation server's answer code; anything but Success is a refusal.
    /// </summary>
    [ProtoContract]
    public enum RequestError
    {
        [ProtoEnum] Success = 0,
        [ProtoEnum] UnknownError = 1,
        [ProtoEnum] InvalidRequest = 2,
        [ProtoEnum] UnknownLicenseKey = 3,
        [ProtoEnum] LicenseAlreadyActivated = 4,
        [ProtoEnum] LicenseNotActivated = 5,
        [ProtoEnum] ActivationRefused = 6,
    }
}

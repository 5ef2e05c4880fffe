using ProtoBuf;

namespace activation
{
    /// <summary>
    /// What an activation request asks the activation server for.
    /// </summary>
    [ProtoContract]
    public enum RequestType
    {
        [ProtoEnum] ActivatePurchaseLicense = 0,
        [ProtoEnum] DeactivatePurchaseLicense = 1,
        [ProtoEnum] RequestCynotecFreeFullHdLicense = 2,
    }
}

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
        [ProtoEnum] InvalidRequest = 1,
        [ProtoEnum] ActivationRefused = 2,
    }
}

using CentralServer;

namespace Garvanex.Data
{
    /// <summary>A stand-in object a picker lists beside the real ones (the "none" choice); the default one comes first.</summary>
    public interface ICsObjectSurrogate : ICSObject
    {
        bool IsDefault { get; }

        /// <summary>Whether a list shows the surrogate's icon.</summary>
        bool ShowIcon { get; }
    }
}

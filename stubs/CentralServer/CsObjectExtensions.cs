// Stand-in for the central server client library's object helpers the console calls as extension methods.
namespace CentralServer
{
    public static class CsObjectExtensions
    {
        /// <summary>Objects not yet stored carry an id of zero or below (temporary client ids).</summary>
        public static bool IsNew(this ICSObject csObject)
        {
            return csObject.Id <= 0;
        }
    }
}

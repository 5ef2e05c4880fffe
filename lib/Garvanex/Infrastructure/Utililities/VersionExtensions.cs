using System;

namespace Garvanex.Infrastructure.Utililities
{
    public static class VersionExtensions
    {
        /// <summary>True for no version and for 0.0 (a version the server did not report).</summary>
        public static bool IsEmpty(this Version version)
        {
            return version == null || (version.Major == 0 && version.Minor == 0 && version.Build <= 0 && version.Revision <= 0);
        }
    }
}

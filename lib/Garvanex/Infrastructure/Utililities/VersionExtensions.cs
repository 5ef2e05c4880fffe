using System;

namespace Garvanex.Infrastructure.Utililities
{
    public static class VersionExtensions
    {
        /// <summary>True for no version and for 0.0 (a server that has not reported its version).</summary>
        public static bool IsEmpty(this Version value)
        {
            return value == null || value.Major == 0 && value.Minor == 0 && value.Build <= 0 && value.Revision <= 0;
        }
    }
}

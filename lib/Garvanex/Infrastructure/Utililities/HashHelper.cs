using System;
using System.IO;
using System.Security.Cryptography;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>Checksums of files and hash codes made of several values.</summary>
    public static class HashHelper
    {
        /// <summary>The MD5 checksum of a file as lower-case hex digits.</summary>
        public static string GetMd5HashFromFile(string path)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        /// <summary>A hash code combining the values' own (null counts as 0).</summary>
        public static int GetHashCode(params object[] values)
        {
            unchecked
            {
                var hash = 17;
                foreach (var value in values)
                    hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
                return hash;
            }
        }
    }
}

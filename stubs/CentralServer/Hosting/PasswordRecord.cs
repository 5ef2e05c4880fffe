// Stand-in for the central server's stored credentials: a salted hash per user and the last hashes.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CentralServer.Hosting
{
    /// <summary>
    /// SHA-256 over salt, newline and password (null counts as empty), with a random 16-byte salt;
    /// Matches rehashes and compares.
    /// </summary>
    internal class PasswordRecord
    {
        public string Salt { get; set; }

        public string Hash { get; set; }

        public DateTime ChangedUtc { get; set; }

        public List<string> History { get; set; } = new List<string>();

        public static PasswordRecord Create(string password)
        {
            var salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            var record = new PasswordRecord { Salt = Convert.ToBase64String(salt), ChangedUtc = DateTime.UtcNow };
            record.Hash = record.HashOf(password);
            return record;
        }

        public string HashOf(string password)
        {
            using (var sha = SHA256.Create())
            {
                var bytes = Encoding.UTF8.GetBytes(Salt + "\n" + (password ?? string.Empty));
                return Convert.ToBase64String(sha.ComputeHash(bytes));
            }
        }

        public bool Matches(string password)
        {
            return HashOf(password) == Hash;
        }
    }
}

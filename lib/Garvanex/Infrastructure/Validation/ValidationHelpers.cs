using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// Checks of values users type: GUIDs, e-mail addresses, ports and host names.
    /// </summary>
    public static class ValidationHelpers
    {
        private static readonly Regex EmailRegex = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$",
            RegexOptions.Compiled);

        private static readonly Regex HostLabelRegex = new Regex(@"^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?$", RegexOptions.Compiled);

        public static bool IsGuid(string value)
        {
            Guid guid;
            return value != null && Guid.TryParse(value.Trim(), out guid);
        }

        public static bool IsValidEmail(string value)
        {
            return !string.IsNullOrWhiteSpace(value) && EmailRegex.IsMatch(value.Trim());
        }

        /// <summary>
        /// A TCP/UDP port number: 0 to 65535.
        /// </summary>
        public static bool IsValidPort(this int port)
        {
            return port >= IPEndPoint.MinPort && port <= IPEndPoint.MaxPort;
        }

        public static bool IsValidPort(this int? port)
        {
            return port.HasValue && port.Value.IsValidPort();
        }

        /// <summary>
        /// An IP address, or a DNS host name of dot-separated labels of letters, digits and
        /// hyphens (at most 255 characters).
        /// </summary>
        /// <summary>A port written as digits (1 to 65535).</summary>
        public static bool IsValidPort(this string value)
        {
            int port;
            return !string.IsNullOrWhiteSpace(value)
                && int.TryParse(value.Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out port)
                && port.IsValidPort();
        }

        /// <summary>An IPv4 address in dotted form (four numbers 0 to 255).</summary>
        public static bool IsValidIpAddress(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            var parts = value.Trim().Split('.');
            if (parts.Length != 4) return false;
            foreach (var part in parts)
            {
                int number;
                if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number) || number > 255)
                    return false;
            }
            return true;
        }

        public static bool IsValidHostName(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            value = value.Trim();
            IPAddress address;
            if (IPAddress.TryParse(value, out address)) return true;
            if (value.Length > 255) return false;
            if (value.EndsWith(".", StringComparison.Ordinal)) value = value.Substring(0, value.Length - 1);
            foreach (var label in value.Split('.'))
                if (!HostLabelRegex.IsMatch(label)) return false;
            return true;
        }

        /// <summary>
        /// A host name or IPv4 address followed by a colon and a port ("server:60554"), or an IPv6 address
        /// in brackets followed by one ("[::1]:60554").
        /// </summary>
        public static bool IsValidHostPort(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            value = value.Trim();
            var colon = value.LastIndexOf(':');
            if (colon <= 0 || colon == value.Length - 1) return false;
            int port;
            if (!int.TryParse(value.Substring(colon + 1), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out port) || !port.IsValidPort())
                return false;
            var host = value.Substring(0, colon);
            if (host.StartsWith("[", StringComparison.Ordinal) && host.EndsWith("]", StringComparison.Ordinal))
            {
                IPAddress address;
                return IPAddress.TryParse(host.Substring(1, host.Length - 2), out address);
            }
            return host.IndexOf(':') < 0 && host.IsValidHostName();
        }

        /// <summary>A value from minimum to maximum, both included.</summary>
        public static bool IsInRange(this int value, int minimum, int maximum)
        {
            return value >= minimum && value <= maximum;
        }

        public static bool IsInRange(this int? value, int minimum, int maximum)
        {
            return value.HasValue && value.Value.IsInRange(minimum, maximum);
        }

        public static bool IsInRange(this double value, double minimum, double maximum)
        {
            return value >= minimum && value <= maximum;
        }

        /// <summary>
        /// A login name: 1 to 64 characters without leading or trailing spaces, control characters
        /// or any of \ / : * ? " &lt; &gt; | [ ] = , + ;
        /// </summary>
        public static bool IsValidUserName(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length > 64 || value.Trim() != value) return false;
            foreach (var c in value)
                if (char.IsControl(c) || "\\/:*?\"<>|[]=,+;".IndexOf(c) >= 0) return false;
            return true;
        }

        /// <summary>
        /// An IPv4 address with its network: "192.168.1.0/24" (prefix length 0 to 32) or
        /// "192.168.1.0/255.255.255.0" (a mask of leading one bits).
        /// </summary>
        public static bool IsValidIpWithMask(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            var parts = value.Trim().Split('/');
            if (parts.Length != 2 || !parts[0].IsValidIpAddress()) return false;
            int prefix;
            if (int.TryParse(parts[1], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out prefix))
                return prefix >= 0 && prefix <= 32;
            if (!parts[1].IsValidIpAddress()) return false;
            uint mask = 0;
            foreach (var octet in parts[1].Split('.'))
                mask = (mask << 8) | uint.Parse(octet, System.Globalization.CultureInfo.InvariantCulture);
            // The mask's bits are ones followed only by zeros.
            return (~mask & (~mask + 1)) == 0;
        }

        /// <summary>An e-mail address whose domain has at least two labels (user@example.org).</summary>
        public static bool IsValidEmailRequireDomain(string value)
        {
            if (!IsValidEmail(value)) return false;
            var domain = value.Trim().Substring(value.Trim().IndexOf('@') + 1);
            return domain.IndexOf('.') > 0 && !domain.EndsWith(".", StringComparison.Ordinal);
        }
    }
}

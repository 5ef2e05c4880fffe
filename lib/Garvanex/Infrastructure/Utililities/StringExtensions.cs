namespace Garvanex.Infrastructure.Utililities
{
    public static class StringExtensions
    {
        /// <summary>True for null and for the empty string.</summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>How many times <paramref name="value"/> occurs in the text (occurrences do not overlap).</summary>
        public static int Count(this string text, string value)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(value))
                return 0;
            var count = 0;
            for (var i = text.IndexOf(value, System.StringComparison.Ordinal); i >= 0; i = text.IndexOf(value, i + value.Length, System.StringComparison.Ordinal))
                count++;
            return count;
        }

        /// <summary>True for a network path in UNC form: \\server\share, optionally followed by more folders.</summary>
        public static bool IsValidUncPath(this string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !path.StartsWith(@"\\", System.StringComparison.Ordinal))
                return false;
            var parts = path.Substring(2).TrimEnd('\\').Split('\\');
            if (parts.Length < 2)
                return false;
            var invalid = System.IO.Path.GetInvalidFileNameChars();
            foreach (var part in parts)
                if (part.Length == 0 || part.Trim().Length == 0 || part.IndexOfAny(invalid) >= 0)
                    return false;
            return true;
        }
    }
}

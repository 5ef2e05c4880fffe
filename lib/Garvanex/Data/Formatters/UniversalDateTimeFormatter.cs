using System;

namespace Garvanex.Data.Formatters
{
    /// <summary>Formats dates with a pattern; an empty date (MinValue) shows as nothing.</summary>
    public class UniversalDateTimeFormatter : UniversalFormatter
    {
        public UniversalDateTimeFormatter(string pattern)
            : base(pattern)
        {
        }

        public override string Format(string format, object arg)
        {
            if (arg is DateTime && (DateTime)arg == DateTime.MinValue)
                return string.Empty;
            return base.Format(format, arg);
        }
    }
}

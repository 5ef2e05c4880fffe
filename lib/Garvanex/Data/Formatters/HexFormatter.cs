/*
 * Shows integers and enums as hexadecimal after 0x. Types of 32 bits or fewer get eight digits and
 * 64-bit types get sixteen; other values fall back to ToText.
 */
using System;
using System.Globalization;

namespace Garvanex.Data.Formatters
{
    /// <summary>Integers as 0x followed by eight hex digits (error codes and flags).</summary>
    public class HexFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg == null)
                return string.Empty;
            if (arg is Enum)
                arg = Convert.ToInt64(arg, CultureInfo.InvariantCulture);
            if (arg is int || arg is uint || arg is short || arg is ushort || arg is byte)
                return "0x" + Convert.ToUInt32(unchecked((uint)Convert.ToInt64(arg, CultureInfo.InvariantCulture))).ToString("X8", CultureInfo.InvariantCulture);
            if (arg is long || arg is ulong)
                return "0x" + unchecked((ulong)Convert.ToInt64(arg, CultureInfo.InvariantCulture)).ToString("X16", CultureInfo.InvariantCulture);
            return ToText(arg);
        }
    }
}

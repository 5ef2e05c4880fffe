using System;

namespace Garvanex
{
    public static class DoubleExtensions
    {
        /// <summary>The part after the decimal point (for an OLE date: the time of day as a part of the day).</summary>
        public static double GetFractionalPart(this double value)
        {
            return value - Math.Floor(value);
        }
    }
}

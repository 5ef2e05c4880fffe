using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>Turns a value into its display text; also a format provider, so grids and string.Format can use it.</summary>
    public interface IFormatter : IFormatProvider, ICustomFormatter
    {
    }
}

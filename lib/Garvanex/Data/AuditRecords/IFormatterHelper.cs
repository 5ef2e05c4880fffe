using System;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>Turns the values of audit records into display text; each program supplies its own.</summary>
    public interface IFormatterHelper
    {
        string FormatResourceId(object value);

        string FormatDate(object value);

        string FormatEnum(object value, Type type);

        string FormatError(object value);

        string FormatHex(object value);

        string FormatText(object value);

        string FormatValue(object value, FormatType formatType, Type valueType);
    }
}

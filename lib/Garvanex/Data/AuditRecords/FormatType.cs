namespace Garvanex.Data.AuditRecords
{
    /// <summary>How a value of an audit record is shown.</summary>
    public enum FormatType
    {
        Text,
        DatabaseId,
        Date,
        Enum,
        Error,
        Hex
    }
}

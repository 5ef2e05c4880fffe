/*
 * Picks out the filled fields of an audit record and builds two dictionaries keyed by field:
 * captions from the Display names, and value text from a caller-supplied IFormatterHelper. Both go
 * through the same GetFields walk, so for one record their keys match. GetFormatType tells the
 * helper whether a value is an id, a date or plain text.
 */
using System;
using System.Collections.Generic;
using CentralServer.Audit;
using Garvanex.Data.Formatters;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// Turns the fields of an audit record into text: ids as the objects they name, dates in local time, the
    /// rest as they are. Fields the record leaves empty (0, no text, no date) are left out.
    /// </summary>
    public class AuditRecordFormatter
    {
        /// <summary>
        /// Holds no state, so one shared instance serves every caller.
        /// </summary>
        public static readonly AuditRecordFormatter Default = new AuditRecordFormatter();

        public IDictionary<AuditRecordFieldType, string> FormatValues(AuditRecord record, IFormatterHelper helper)
        {
            var values = new Dictionary<AuditRecordFieldType, string>();
            foreach (var field in GetFields(record))
                values[field.Key] = helper.FormatValue(field.Value, GetFormatType(field.Key), field.Value.GetType());
            return values;
        }

        /// <summary>The display names of the fields the record fills, in field order.</summary>
        public IDictionary<AuditRecordFieldType, string> FormatNames(AuditRecord record)
        {
            var names = new Dictionary<AuditRecordFieldType, string>();
            foreach (var field in GetFields(record))
                names[field.Key] = EnumDisplayNameFormatter.GetDisplayName(field.Key);
            return names;
        }

        private static FormatType GetFormatType(AuditRecordFieldType field)
        {
            // The two ids become DatabaseId and the two dates become Date; numbers and texts fall
            // to Text, so Enum, Error and Hex are never chosen here.
            switch (field)
            {
                case AuditRecordFieldType.ObjectId:
                case AuditRecordFieldType.TargetId:
                    return FormatType.DatabaseId;
                case AuditRecordFieldType.Date1:
                case AuditRecordFieldType.Date2:
                    return FormatType.Date;
                default:
                    return FormatType.Text;
            }
        }

        private static IEnumerable<KeyValuePair<AuditRecordFieldType, object>> GetFields(AuditRecord record)
        {
            // A null record yields nothing, so both public methods return an empty dictionary.
            if (record == null)
                yield break;
            // A field counts as empty when it is zero, a null or empty string, or
            // DateTime.MinValue. For example, a record filled only with ObjectId 12 and Text1 "x"
            // yields exactly those two fields, in this order.
            if (record.ObjectId != 0) yield return Field(AuditRecordFieldType.ObjectId, record.ObjectId);
            if (!string.IsNullOrEmpty(record.ObjectName)) yield return Field(AuditRecordFieldType.ObjectName, record.ObjectName);
            if (record.TargetId != 0) yield return Field(AuditRecordFieldType.TargetId, record.TargetId);
            if (!string.IsNullOrEmpty(record.TargetName)) yield return Field(AuditRecordFieldType.TargetName, record.TargetName);
            if (record.Number1 != 0) yield return Field(AuditRecordFieldType.Number1, record.Number1);
            if (record.Number2 != 0) yield return Field(AuditRecordFieldType.Number2, record.Number2);
            if (!string.IsNullOrEmpty(record.Text1)) yield return Field(AuditRecordFieldType.Text1, record.Text1);
            if (!string.IsNullOrEmpty(record.Text2)) yield return Field(AuditRecordFieldType.Text2, record.Text2);
            if (record.Date1 != DateTime.MinValue && record.Date1 != default(DateTime)) yield return Field(AuditRecordFieldType.Date1, record.Date1);
            if (record.Date2 != DateTime.MinValue && record.Date2 != default(DateTime)) yield return Field(AuditRecordFieldType.Date2, record.Date2);
        }

        private static KeyValuePair<AuditRecordFieldType, object> Field(AuditRecordFieldType field, object value)
        {
            return new KeyValuePair<AuditRecordFieldType, object>(field, value);
        }
    }
}

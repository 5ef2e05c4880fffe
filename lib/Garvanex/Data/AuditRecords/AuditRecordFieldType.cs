/*
 * Names the optional fields of an audit record. Each Display name is the caption shown beside that
 * field's value, and the member order is the order in which the formatter checks and emits the
 * fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>The fields of an audit record beside its time, class and event.</summary>
    public enum AuditRecordFieldType
    {
        [Display(Name = "Object")]
        ObjectId,

        [Display(Name = "Object name")]
        ObjectName,

        [Display(Name = "Target")]
        TargetId,

        [Display(Name = "Target name")]
        TargetName,

        [Display(Name = "Value 1")]
        Number1,

        [Display(Name = "Value 2")]
        Number2,

        [Display(Name = "Text 1")]
        Text1,

        [Display(Name = "Text 2")]
        Text2,

        [Display(Name = "Date 1")]
        Date1,

        [Display(Name = "Date 2")]
        Date2
    }
}

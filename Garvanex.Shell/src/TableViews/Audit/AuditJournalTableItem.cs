/*
 * Wraps one AuditRecord as a table row, exposing its raw fields alongside display strings. Time
 * fields are converted from server time to UI time, and optional dates become null when they are
 * invalid or zero. Display strings come from two dictionaries that AuditRecordFormatter builds
 * lazily on first access and that are cached for the item's lifetime. Formatting therefore costs
 * nothing until a display column is read.
 */
namespace Garvanex.Shell.Views.TableViews.Audit
{
    using System;
    using System.Collections.Generic;

    using CentralServer.Audit;

    using Garvanex.Data.AuditRecords;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;

    public class AuditJournalTableItem : TableItem
    {
        #region  Private Members

        /// <summary>
        /// Null until FormattedValues is first read; it then holds the formatted value for each
        /// field type.
        /// </summary>
        private IDictionary<AuditRecordFieldType, string> _formattedValues;
        
        /// <summary>
        /// Filled lazily by FormattedNames in the same way.
        /// </summary>
        private IDictionary<AuditRecordFieldType, string> _formattedNames;

        #endregion

        #region  Constructors and Destructors

        /// <summary>
        /// The record is stored as given, without a null check, and every getter below reads
        /// through it.
        /// </summary>
        public AuditJournalTableItem(AuditRecord auditRecord)
        {
            AuditRecord = auditRecord;
        }

        #endregion

        #region  Public Properties

        public AuditRecord AuditRecord { get; private set; }

        public long Id
        {
            get
            {
                return AuditRecord.Id;
            }
        }

        /// <summary>
        /// This UI-time value is what the table view model uses for its newest-first sort.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return ConversionHelpers.FromServerToUiTime(AuditRecord.Time);
            }
        }

        public EventClass EventClass
        {
            get
            {
                return AuditRecord.Class;
            }
        }

        public EventSubclass EventSubclass
        {
            get
            {
                return AuditRecord.Subclass;
            }
        }

        public EventType EventType
        {
            get
            {
                return AuditRecord.Event;
            }
        }

        public int ServerId
        {
            get
            {
                return AuditRecord.ServerId;
            }
        }
        
        public int ObjectId
        {
            get
            {
                return AuditRecord.ObjectId;
            }
        }

        /// <summary>
        /// Display properties like this one look up their field in FormattedValues, so the first
        /// such read formats every field at once.
        /// </summary>
        public string ObjectIdDisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.ObjectId);
            }
        }

        public string ObjectName
        {
            get
            {
                return AuditRecord.ObjectName;
            }
        }

        public string ObjectNameDisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.ObjectName);
            }
        }

        public int TargetId
        {
            get
            {
                return AuditRecord.TargetId;
            }
        }

        public string TargetIdDisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.TargetId);
            }
        }

        public string TargetName
        {
            get
            {
                return AuditRecord.TargetName;
            }
        }

        public string TargetNameDisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.TargetName);
            }
        }

        public string Text1
        {
            get
            {
                return AuditRecord.Text1;
            }
        }

        public string Text1DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Text1);
            }
        }

        public string Text2
        {
            get
            {
                return AuditRecord.Text2;
            }
        }
        public string Text2DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Text2);
            }
        }

        public int Number1
        {
            get
            {
                return AuditRecord.Number1;
            }
        }

        public string Number1DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Number1);
            }
        }

        public int Number2
        {
            get
            {
                return AuditRecord.Number2;
            }
        }

        public string Number2DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Number2);
            }
        }

        public DateTime? Date1
        {
            get
            {
                // Dates that IsInvalidOrZero reports as invalid or zero are returned as null and
                // never passed to the UI-time conversion.
                if (!AuditRecord.Date1.IsInvalidOrZero())
                {
                    return ConversionHelpers.FromServerToUiTime(AuditRecord.Date1);
                }

                return null;
            }
        }

        public string Date1DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Date1);
            }
        }

        public DateTime? Date2
        {
            get
            {
                // Same rule as Date1.
                if (!AuditRecord.Date2.IsInvalidOrZero())
                {
                    return ConversionHelpers.FromServerToUiTime(AuditRecord.Date2);
                }

                return null;
            }
        }

        public string Date2DisplayText
        {
            get
            {
                return FormattedValues.GetValueOrDefault(AuditRecordFieldType.Date2);
            }
        }

        public IDictionary<AuditRecordFieldType, string> FormattedValues
        {
            get
            {
                // Formats once and caches the result. The formatter helper from Globals is read
                // only at that first access, so later changes to it do not reach this item.
                return _formattedValues ?? (_formattedValues = AuditRecordFormatter.Default.FormatValues(AuditRecord, Globals.Formatters.AuditRecordFormatterHelper));
            }
        }

        public IDictionary<AuditRecordFieldType, string> FormattedNames
        {
            get
            {
                // Names are formatted once from the record alone, with no formatter helper.
                return _formattedNames ?? (_formattedNames = AuditRecordFormatter.Default.FormatNames(AuditRecord));
            }
        }

        #endregion

        #region  Methods

        /// <summary>
        /// Orders by record Id, not by time: for Ids 5 and 9 the result is negative. Any object
        /// that is not an AuditJournalTableItem, including null, compares as -1, placing this item
        /// before it.
        /// </summary>
        public override int CompareTo(object obj)
        {
            AuditJournalTableItem item = obj as AuditJournalTableItem;
            if (item == null)
            {
                return -1;
            }

            return Id.CompareTo(item.Id);
        }

        #endregion
    }
}

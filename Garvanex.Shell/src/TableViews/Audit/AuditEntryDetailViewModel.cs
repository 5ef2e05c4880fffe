/*
 * Turns one audit journal record into caption/text rows for a two-column detail grid. Assigning
 * AuditJournalTableItem rebuilds Items from scratch: six fixed rows (id, time, class, subclass,
 * event, server) come first, then one row per named extra field. Caption is built from the same
 * record, so the record must be assigned before Caption is read; the dialog view model reads it in
 * its constructor.
 */
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Data.AuditRecords;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Audit
{
	/// <summary>
	/// Represents search log entry detail grid view model
	/// </summary>
	public class AuditEntryDetailViewModel : GridViewModel<AuditEntryGridItem>
	{
		#region [  Properties  ]

		private AuditJournalTableItem _auditJournalTableItem;
		/// <summary>
		/// Setting this property rebuilds every grid row. A null value throws on the first row,
		/// after Items has already been cleared.
		/// </summary>
		public AuditJournalTableItem AuditJournalTableItem
		{
			get { return _auditJournalTableItem; }
			set
			{
				_auditJournalTableItem = value;
                // List-changed notifications are suspended while the rows are cleared and
                // refilled, so listeners are not notified once for every individual add.
                using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true))
				{
					Items.Clear();
                    // The fixed rows always appear in this order, each with a localized caption
                    // and a value formatted by its own formatter.
                    Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_IdColumn_Caption, Text = _auditJournalTableItem.Id.FormatWith(Globals.Formatters.IdFormatter) });
                    Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_TimeColumn_Caption, Text = _auditJournalTableItem.DateTime.FormatWith(Globals.Formatters.GeneralDateTimeFormatter) });
					Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_ClassColumn_Caption, Text = _auditJournalTableItem.EventClass.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter) });
					Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_SubclassColumn_Caption, Text = _auditJournalTableItem.EventSubclass.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter) });
					Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_EventColumn_Caption, Text = _auditJournalTableItem.EventType.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter) });
					Items.Add(new AuditEntryGridItem { Caption = Resources.AuditJournalTableView_ServerIdColumn_Caption, Text = _auditJournalTableItem.ServerId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) });

					// Row order follows the enumeration order of FormattedNames. A name with no
					// matching entry in FormattedValues still gets a row, with null text.
					foreach (KeyValuePair<AuditRecordFieldType, string> keyValuePair in _auditJournalTableItem.FormattedNames)
					{
						string formattedValue;
						var auditEntryGridItem = new AuditEntryGridItem {
                            Caption = keyValuePair.Value,
                            Text = _auditJournalTableItem.FormattedValues.TryGetValue(keyValuePair.Key, out formattedValue) ? formattedValue : null };
						Items.Add(auditEntryGridItem);
					}

				}
			}
		}

		/// <summary>
		/// For Id 42 and an event type displayed as "Login", this gives "Event 42:Login". Here the
		/// Id uses default formatting, not the IdFormatter used in the grid row.
		/// </summary>
		public string Caption { get { return string.Format("Event {0}:{1}", _auditJournalTableItem.Id, _auditJournalTableItem.EventType.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)); } }

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="AuditEntryDetailViewModel"/> class.
		/// </summary>
		public AuditEntryDetailViewModel()
			: base(null)
		{}
	}
}

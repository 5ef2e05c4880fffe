/*
 * Holds ready-made lists of value and display-text pairs for choice controls: on/off, rule pause
 * modes, mail security, motion detection, window modes, sync modes, weekdays and audit event
 * types. Each list is built when a Lookups instance is constructed, so the texts follow the
 * culture current at that moment.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using CentralServer.Audit;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Data
{
	public class Lookups
	{
		/// <summary>
		/// true is listed before false, so a control bound to this list shows On first.
		/// </summary>
		public readonly IList<ILookupEntry> BoolOnOffLookup = new List<ILookupEntry>
		{
			new LookupEntry<bool>(true, Properties.Resources.STRING_ON),
			new LookupEntry<bool>(false, Properties.Resources.STRING_OFF)
		};

		/// <summary>
		/// Each entry also carries a description text next to the display text.
		/// </summary>
		public readonly IList<ILookupEntryWithDescription> EventActionRulePauseModes = new List<ILookupEntryWithDescription>
		{
			new LookupEntryWithDescription<CentralServer.EventActionRulePauseMode>(CentralServer.EventActionRulePauseMode.CreateSeparateAction,
				Properties.Resources.Lookups_EventActionRulePauseMode_CreateSeparateAction_Text,
				Properties.Resources.Lookups_EventActionRulePauseMode_CreateSeparateAction_Description),
			new LookupEntryWithDescription<CentralServer.EventActionRulePauseMode>(CentralServer.EventActionRulePauseMode.ExtendPostponedActionPauseTime,
				Properties.Resources.Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Text,
				Properties.Resources.Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Description)
		};

		public readonly IList<ILookupEntry<CentralServer.MailServerSecurityMode>> MailServerSecurityModes = new List<ILookupEntry<CentralServer.MailServerSecurityMode>>
		{
			new LookupEntry<CentralServer.MailServerSecurityMode>(CentralServer.MailServerSecurityMode.None,
				Properties.Resources.Lookups_MailServerSecurityModes_None),
			new LookupEntry<CentralServer.MailServerSecurityMode>(CentralServer.MailServerSecurityMode.TLS,
				Properties.Resources.Lookups_MailServerSecurityModes_TLS),
			new LookupEntry<CentralServer.MailServerSecurityMode>(CentralServer.MailServerSecurityMode.SSL,
				Properties.Resources.Lookups_MailServerSecurityModes_SSL)
		};

		public readonly IList<ILookupEntry<CentralServer.MotionDetectorModes>> MotionDetectionModeLookup = new List<ILookupEntry<CentralServer.MotionDetectorModes>>
		{
			new LookupEntry<CentralServer.MotionDetectorModes>(CentralServer.MotionDetectorModes.Disabled,
				Properties.Resources.Lookups_MotionDetectionModes_Disabled),
			new LookupEntry<CentralServer.MotionDetectorModes>(CentralServer.MotionDetectorModes.Hardware,
				Properties.Resources.Lookups_MotionDetectionModes_Hardware),
			new LookupEntry<CentralServer.MotionDetectorModes>(CentralServer.MotionDetectorModes.SoftwareHighActivity,
				Properties.Resources.Lookups_MotionDetectionModes_SoftwareHA),
			new LookupEntry<CentralServer.MotionDetectorModes>(CentralServer.MotionDetectorModes.SoftwareHighPrecision,
				Properties.Resources.Lookups_MotionDetectionModes_SoftwareHP)
		};

		/// <summary>
		/// Typed as the non-generic ILookupEntry, unlike MailServerSecurityModes, though every
		/// entry holds a RunProgramWindowMode.
		/// </summary>
		public readonly IList<ILookupEntry> RunProgramWindowModes = new List<ILookupEntry>
		{
			new LookupEntry<CentralServer.RunProgramWindowMode>(CentralServer.RunProgramWindowMode.Hidden, 
				Properties.Resources.Lookups_RunProgramWindowMode_Hidden),
			new LookupEntry<CentralServer.RunProgramWindowMode>(CentralServer.RunProgramWindowMode.Minimized,
				Properties.Resources.Lookups_RunProgramWindowMode_Minimized),
			new LookupEntry<CentralServer.RunProgramWindowMode>(CentralServer.RunProgramWindowMode.Normal,
				Properties.Resources.Lookups_RunProgramWindowMode_Normal)
		};

		public readonly IList<ILookupEntry<CentralServer.ServerSyncMode>> ServerSynchronizationModes = new List<ILookupEntry<CentralServer.ServerSyncMode>>
		{
			new LookupEntry<CentralServer.ServerSyncMode>(CentralServer.ServerSyncMode.Full,
				Properties.Resources.Lookups_ServerSyncMode_Full),
			new LookupEntry<CentralServer.ServerSyncMode>(CentralServer.ServerSyncMode.Selective,
				Properties.Resources.Lookups_ServerSyncMode_Selective)
		};

		/// <summary>
		/// GetValues returns the days in value order, Sunday (0) through Saturday (6); names come
		/// from CurrentCulture, so in en-US the first entry is Sunday paired with "Sunday".
		/// </summary>
		public readonly IList<ILookupEntry> WeekDayLookup = new List<ILookupEntry>(
			((DayOfWeek[])Enum.GetValues(typeof(DayOfWeek))).Select(x => 
				new LookupEntry<DayOfWeek>(x, CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(x))));

		/// <summary>
		/// Built by a shared localization helper instead of being listed by hand.
		/// </summary>
		public readonly IList<LookupEntry<EventType>> EventTypeLookup = Garvanex.Data.Localization.Utils.GetLookupEntries<CentralServer.Audit.EventType>();
	}
}

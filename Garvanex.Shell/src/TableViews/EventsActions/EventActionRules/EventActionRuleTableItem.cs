/*
 * Builds one display row for an event-action rule, with all work done in the constructor. It
 * resolves the rule's id references against lookup dictionaries that the caller supplies. Source,
 * condition, schedule and target ids are looked up among resources, while event and action ids use
 * their own dictionaries. Each column's properties are set once and stay at their defaults when a
 * reference is absent. Only IsEnabled reads the rule live.
 */
using System.Collections.Generic;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules {
	public class EventActionRuleTableItem : VersionableCsObjectTableItem {
		/// <summary>
		/// Constructor
		/// </summary>
		public EventActionRuleTableItem(CentralServer.EventActionRule eventActionRule, IDictionary<int, CentralServer.Resource> resources, IDictionary<int, CentralServer.Event> events, IDictionary<int, CentralServer.Action> actions)
			: base(eventActionRule, Globals.CurrentSession.GetIdTracker<CentralServer.EventActionRule>()) {
			_eventActionRule = eventActionRule;
			// Resource ids use 0 for "none"; a nonzero id missing from resources (a deleted
			// resource) also gives null, so that part of the row stays empty.
			var source = _eventActionRule.SourceId == 0 ? null : resources.GetValueOrDefault(_eventActionRule.SourceId);
			if(source != null) {
				SourceImageType = source.GetImageType();
				SourceTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(source);
				// The type column name comes from converting the resource type to CSObjectTypes
				// and taking the Name from its info entry.
				SourceTypeDisplayName = ServerModelHelpers.GetCsObjectInfo(source.Type.ToCSObjectTypes()).Name;
				SourceType = source.Type;
			}
			// Unlike resources, a nonzero event id still fills the event columns when the event is
			// missing from events. In that case csEvent is null and eventType falls back to 0.
			// GetDisplayTitle still receives the id along with the Default and Missing format
			// strings.
			if(_eventActionRule.EventId != 0) {
				CentralServer.Event csEvent;
				var eventType = events.TryGetValue(_eventActionRule.EventId, out csEvent) ? csEvent.EventType : (CentralServer.EventTypes)0;
				EventTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(csEvent, _eventActionRule.EventId, Resources.ResourceDisplayNameFormatter_Default, Resources.ResourceDisplayNameFormatter_Missing);
				EventTypeDisplayName = eventType.GetDisplayName();
			}
			// Condition and schedule resolve like the source, but they fill only an image and a
			// title, with no type columns.
			var condition = _eventActionRule.ConditionId == 0 ? null : resources.GetValueOrDefault(_eventActionRule.ConditionId);
			if(condition != null) {
				ConditionImageType = condition.GetImageType();
				ConditionTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(condition);
			}
			var schedule = _eventActionRule.ScheduleId == 0 ? null : resources.GetValueOrDefault(_eventActionRule.ScheduleId);
			if(schedule != null) {
				ScheduleImageType = schedule.GetImageType();
				ScheduleTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(schedule);
			}
			// Timer columns are filled only for a positive pause, so zero or a negative value
			// leaves TimerTitle null. The image is always Validation rather than taken from a
			// resource.
			if(_eventActionRule.PauseTime > 0) {
				TimerImageType = ImageType.Validation;
				TimerTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetTimerString(_eventActionRule.PauseTime, _eventActionRule.PauseMode);
			}
			// The target resolves exactly like the source, including its type display name and raw
			// type.
			var target = _eventActionRule.TargetId == 0 ? null : resources.GetValueOrDefault(_eventActionRule.TargetId);
			if(target != null) {
				TargetImageType = target.GetImageType();
				TargetTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(target);
				TargetTypeDisplayName = ServerModelHelpers.GetCsObjectInfo(target.Type.ToCSObjectTypes()).Name;
				TargetType = target.Type;
			}
			// This mirrors the event handling. For example, ActionId 7 absent from actions leaves
			// csAction null, gives actionType (ActionTypes)0, and still builds a title using the
			// id 7.
			if(_eventActionRule.ActionId != 0) {
				CentralServer.Action csAction;
				var actionType = actions.TryGetValue(_eventActionRule.ActionId, out csAction) ? csAction.ActionType : (CentralServer.ActionTypes)0;
				ActionTitle = Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(csAction, _eventActionRule.ActionId, Resources.ResourceDisplayNameFormatter_Default, Resources.ResourceDisplayNameFormatter_Missing);
				ActionTypeDisplayName = actionType.GetDisplayName();
			}
		}
		private readonly CentralServer.EventActionRule _eventActionRule;

		/// <summary>
		/// Gets event action rule
		/// </summary>
		public CentralServer.EventActionRule EventActionRule {
			get { return _eventActionRule; }
		}
		public ImageType SourceImageType { get; private set; }
		public string SourceTitle { get; private set; }
		public string SourceTypeDisplayName { get; private set; }
		public CentralServer.ResourceType SourceType { get;private set; }
		public string EventTitle { get; private set; }
		public string EventTypeDisplayName { get; private set; }
		public ImageType ConditionImageType { get; private set; }
		public string ConditionTitle { get; private set; }
		public ImageType ScheduleImageType { get; private set; }
		public string ScheduleTitle { get; private set; }
		public ImageType TimerImageType { get; private set; }
		public string TimerTitle { get; private set; }
		public ImageType TargetImageType { get; private set; }
		public string TargetTitle { get; private set; }
		public string TargetTypeDisplayName { get; private set; }
		public CentralServer.ResourceType TargetType { get; private set; }
		public string ActionTitle { get; private set; }
		public string ActionTypeDisplayName { get; private set; }
		/// <summary>
		/// This reads the rule directly, so it reflects later changes to Enabled, unlike the
		/// columns computed in the constructor.
		/// </summary>
		public bool IsEnabled { get { return _eventActionRule.Enabled; } }
	}

}

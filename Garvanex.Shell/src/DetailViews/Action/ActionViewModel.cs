/*
 * Holds one action resource and keeps its action type, the detail page shown and the action's
 * target in step. A map from action type to page type, built once per instance, drives this. The
 * map also decides which page view model infos exist and when each one is visible. Setting
 * ActionType normalises the value, carries the current target across, refreshes visibility and
 * switches the active page. The target is then handed to the new page's view model when it fits.
 * OnLoaded and LoadContext both pick the initial type by assigning ActionType.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class ActionViewModel : ResourceViewModel<CentralServer.Action>
	{
		#region Fields

		/// <summary>
		/// Several keys can share a page. For example, without the external services feature,
		/// ExternalService and SendHttpRequest both map to SendHttpRequestAction. The feature is
		/// checked only when the map is built.
		/// </summary>
		private readonly IDictionary<ActionTypes, PageViewType> _pages;
		private ActionTypes _actionType;

		#endregion

		public ActionViewModel()
		{
			_pages = new Dictionary<ActionTypes, PageViewType> {
				{ActionTypes.Unknown, PageViewType.UnknownAction},
				{ActionTypes.WriteToApplicationLog, PageViewType.WriteToApplicationLogAction},
				{ActionTypes.WriteToAuditLog, PageViewType.WriteToAuditLogAction},
				{ActionTypes.ActivateRecordingProfile, PageViewType.ActivateRecordingProfileAction},
				{ActionTypes.ActivateSubStreamRecordingProfile, PageViewType.ActivateSubstreamRecordingProfileAction},
				{ActionTypes.SendMail, PageViewType.SendMailAction},
				{ActionTypes.SendMailAndSnapshot, PageViewType.SendMailAndSnapshotAction},
				{ActionTypes.RunProgram, PageViewType.RunProgramAction},
				{ActionTypes.ActivatePtzPreset, PageViewType.ActivatePtzPresetAction},
				{ActionTypes.ControlDigitalOutput, PageViewType.ControlDigitalOutputAction},
				{ActionTypes.PopupObject, PageViewType.PopupObjectAction},
				{ActionTypes.HighlightOnMap, PageViewType.HighlightOnMapAction},
				{ActionTypes.SendHttpRequest, PageViewType.SendHttpRequestAction},
				{ActionTypes.SnmpTrap, PageViewType.SnmpTrapAction},
				{ActionTypes.CreateBookmark, PageViewType.CreateBookmarkAction},
				{ActionTypes.SendEventToClient, PageViewType.SendEventToClientAction},
				{ActionTypes.ExternalService, Globals.CurrentSession.Features.Contains(Feature.ExternalServices) ? PageViewType.ExternalServiceAction : PageViewType.SendHttpRequestAction}
			};

			// add pageview model infos
			foreach (PageViewType viewType in _pages.Values.Distinct()) {
				// A separate local is captured for each page, so each lambda refers to its own
				// page type.
				PageViewType type = viewType;
				// Visibility and enablement are both computed as "the current ActionType is one of
				// the keys mapped to this page".
				PageViewModelInfos.Add(viewType, new PageViewModelInfo(type)
				{
					IsVisibleDelegate = () => GetIsVisible(type, ActionType),
					IsEnabledDelegate = () => GetIsVisible(type, ActionType),
				});
			}
		}

		/// <summary>
		/// Lists every mapped type except Unknown.
		/// </summary>
		public IEnumerable<ActionTypes> KnownActionTypes
		{
			get { return _pages.Keys.Except(new[] { ActionTypes.Unknown }); }
		}

		/// <summary>
		/// Filters on the page rather than the key, so it drops any type routed to the Unknown
		/// page.
		/// </summary>
		public IEnumerable<ActionTypes> KnownNewActionTypes
		{
			get { return _pages.Where(x => x.Value != PageViewType.UnknownAction).Select(x => x.Key); }
		}


		public IResource Target { get; set; }

		public ActionTypes ActionType
		{
			get { return _actionType; }
			set
			{
				// Types with no key fall back to Unknown. This guarantees the lookup of the page
				// below finds a key.
				_actionType = _pages.ContainsKey(value) ? value : ActionTypes.Unknown;
				// Keeps the target chosen in the page being left, if it has one, so switching type
				// does not lose it.
				Target = ActiveViewModel == null ? Target : ((ActionDetailViewModel)ActiveViewModel).Target ?? Target;
				UpdateModelInfos();
				// Visibility is refreshed for the new type before the active page changes.
				ActiveViewType = _pages[ _actionType ];
				// The target is handed on only if it is saved (Id not 0) and its resource type is
				// valid for the new action type (a type ActionTypeMap lists no targets for takes none).
				if (ActiveViewModel != null && this.Target != null && _actionType != ActionTypes.Unknown && this.Target.Id != 0 && Garvanex.Shell.Data.ServerModelHelpers.ActionTypeMap.ContainsKey(_actionType) && Garvanex.Shell.Data.ServerModelHelpers.ActionTypeMap[_actionType].Contains(this.Target.Type)) {
					((ActionDetailViewModel)ActiveViewModel).Target = Target;
				}
			}
		}

		/// <summary>
		/// Example: for SendHttpRequestAction without the feature, the keys are SendHttpRequest and
		/// ExternalService, so either type makes the page visible.
		/// </summary>
		private bool GetIsVisible(PageViewType pageViewType, ActionTypes type)
		{
			IEnumerable<ActionTypes> q = from s in _pages where s.Value == pageViewType select s.Key;
			return q.Contains(type);
		}

		protected override void OnLoaded(CentralServer.Action resource)
		{
			// A new resource keeps the type set by LoadContext instead of its stored one.
			if (!resource.IsNew())
				ActionType = resource.ActionType;
		}

		protected override void LoadContext()
		{
			// With no context, the base context loading is skipped as well.
			if (Context == null)
				return;

			base.LoadContext();

			CentralServer.Action copyFrom = Context.CopyFrom as CentralServer.Action;
			if (copyFrom != null && KnownNewActionTypes.Contains(copyFrom.ActionType))
				ActionType = copyFrom.ActionType;

			// Target is assigned before ActionType, so the setter can hand it to the new page.
			if (Context.ApplyTo != null) {
				Target = Context.ApplyTo;
				// Picks the first action type, in ActionTypeMap order, that lists the target's
				// resource type and is a known new type. If none matches, default(ActionTypes) is
				// passed, and the setter maps it to Unknown unless it is a key.
				ActionType = Garvanex.Shell.Data.ServerModelHelpers.ActionTypeMap.Where(x => x.Value.Contains(Context.ApplyTo.Type)).Select(x => x.Key).Intersect(KnownNewActionTypes).FirstOrDefault();
			}
		}
	} // end of class
} // end of namespace

/*
 * Wraps one event-action rule as a grid row that keeps an untouched baseline copy beside an
 * editable working copy, so change detection is a field-by-field comparison of the two. After ids
 * on the working copy change, CalculateFields must run again against an EntitySet to resolve the
 * ids into resources and rebuild the two HTML cells. The first cell reads "source >> event", and
 * the second reads "target >> action" with an optional second line. The nested and sibling
 * comparers give three notions of equality: same rule id, same rule content, and same source and
 * event pair.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Infrastructure.Tools;
using Garvanex.Data;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class RuleGridItem : TableItem, IChangeable, System.ICloneable, ICalculatable
    {
        /// <summary>
        /// Both fields are separate clones of the constructor argument, so edits through Rule
        /// change neither the caller's object nor the baseline that IsChanged compares against.
        /// </summary>
        private readonly EventActionRule _originalRule;
        private readonly EventActionRule _rule;

        public RuleGridItem(EventActionRule eventActionRule)
        {
            _originalRule = (EventActionRule)eventActionRule.Clone();
            _rule = (EventActionRule)eventActionRule.Clone();
        }

        public EventActionRule Rule { get { return _rule; } }

        public IResource Source { get; private set; }

        public IResource Event { get; private set; }

        public Action Action { get; private set; }

        public IResource Target { get; private set; }

        public IResource Condition { get; private set; }

        public IResource Schedule { get; private set; }

        public IResource ActionParameter { get; private set; }

        public string EventHtml { get; private set; }

        public string ActionHtml { get; private set; }

        public string PauseTimeDisplayText { get; private set; }

        /// <summary>
        /// An id of 0 means unset and gives a null property; any other id is looked up with the map
        /// indexer, so the id must exist in the EntitySet. PauseTimeDisplayText is always
        /// recomputed, but it is shown only when PauseTime is nonzero.
        /// </summary>
        public void CalculateFields(EntitySet entitySet)
        {
            var resources = entitySet.GetEntityMap<Resource>();
            Source = Rule.SourceId != 0 ? resources[Rule.SourceId] : null;
            Event = Rule.EventId != 0 ? resources[Rule.EventId] : null;
            Action = Rule.ActionId != 0 ? entitySet.GetEntityMap<Action>()[Rule.ActionId] : null;
            Target = Rule.TargetId != 0 ? resources[Rule.TargetId] : null;
            Condition = Rule.ConditionId != 0 ? resources[Rule.ConditionId] : null;
            Schedule = Rule.ScheduleId != 0 ? resources[Rule.ScheduleId] : null;
            ActionParameter = Rule.ActionParameterId != 0 ? resources[Rule.ActionParameterId] : null;

            var sourceImageType = Source.GetImageType();
            EventHtml = UiGlobals.ImageStore16.Contains(sourceImageType) ?
                DxHtmlTools.AppendImageTag(string.Empty, sourceImageType, DxHtmlTools.ImageVerticalAlignment.Center) + " " + JoinTitles(Source, Event).EscapeHtmlTags() :
                JoinTitles(Source, Event).EscapeHtmlTags();

            var targetImageType = Target.GetImageType();
            var actionHtml = UiGlobals.ImageStore16.Contains(targetImageType) ?
                DxHtmlTools.AppendImageTag(string.Empty, targetImageType, DxHtmlTools.ImageVerticalAlignment.Center) + " " + JoinTitles(Target, Action).EscapeHtmlTags() :
                JoinTitles(Target, Action).EscapeHtmlTags();

            // Null means nothing has been appended yet, and each Compose helper adds its separator
            // only when text already exists. For example, a condition alone gives just that italic
            // title, while a condition and a schedule are joined by two spaces.
            string secondLine = null;

            ComposeText(Condition, ref secondLine, "  ");
            ComposeText(Schedule, ref secondLine, "  ");

            PauseTimeDisplayText = CsObjectHelpers.GetTimerString(_rule.PauseTime, _rule.PauseMode);
            if (Rule.PauseTime != 0)
            {
                if (secondLine != null)
                    secondLine += "  ";
                secondLine += UiGlobals.ImageStore16.Contains(ImageType.ImageTimer) ?
                    DxHtmlTools.AppendImageTag(string.Empty, ImageType.ImageTimer, DxHtmlTools.ImageVerticalAlignment.Center) + " " + PauseTimeDisplayText.EscapeHtmlTags().Italize() :
                    PauseTimeDisplayText.EscapeHtmlTags().Italize();
            }

            // The parameter kind label comes first, then the parameter title after one space. If
            // the action needs a parameter but none is set, "not specified" is used in its place.
            var actionType = GetParamType();
            ComposeActionParameterText(actionType, ref secondLine);
            if (actionType != ParamType.None && ActionParameter == null)
            {
                ComposeText("not specified", ref secondLine, " ");
            }
            else
            {
                ComposeText(ActionParameter, ref secondLine, " ");
            }

            // The second line is added only when some part produced text, after a break and a
            // small-size spacer that separate it from the "target >> action" line.
            if (!string.IsNullOrEmpty(secondLine))
                actionHtml += 
                    @"<br><size=4> <br></size>        " + secondLine;

            ActionHtml = actionHtml;
        }

        private void ComposeActionParameterText(ParamType type, ref string text)
        {
            if (type != ParamType.None)
            {
                if (text != null) 
                    text += "  "; 

                // FirstOrDefault with an Undefined fallback lets a ParamType without an
                // ImageTypeAttribute still render, as text only, when the image store has no
                // matching image.
                var imageType = type.GetEnumAttributes<ImageTypeAttribute>().FirstOrDefault().Get<ImageTypeAttribute, ImageType>(x => x.ImageType, ImageType.Undefined);
                var typeText = type.GetEnumDisplayName().ToLower();
                
                text += UiGlobals.ImageStore16.Contains(imageType) ?
                    DxHtmlTools.AppendImageTag(string.Empty, imageType, DxHtmlTools.ImageVerticalAlignment.Center) + " " + typeText.EscapeHtmlTags().Italize() :
                    typeText.EscapeHtmlTags().Italize();
            }
        }

        private void ComposeText(IResource resource, ref string text, string separator)
        {
            if (resource != null)
            {
                if (text != null)
                    text += separator;
                var imageType = resource.GetImageType();
                text += UiGlobals.ImageStore16.Contains(imageType) ?
                    DxHtmlTools.AppendImageTag(string.Empty, imageType, DxHtmlTools.ImageVerticalAlignment.Center) + " " + resource.Title.EscapeHtmlTags().Italize() :
                    resource.Title.EscapeHtmlTags().Italize();
            }
        }

        /// <summary>
        /// Same appending rule as the resource overload, but for plain text with no image.
        /// </summary>
        private void ComposeText(string part, ref string text, string separator)
        {
            if (part != null)
            {
                if (text != null)
                    text += separator;
                text += part.EscapeHtmlTags().Italize();
            }
        }

        public bool IsChanged => !AreEventActionRulesEqual(_originalRule, _rule);

        public void ResetChanges()
        {
        }

        /// <summary>
        /// The copy is rebuilt from the baseline rule, so it carries none of the unsaved edits. Its
        /// display properties stay unset until CalculateFields is called on it.
        /// </summary>
        public object Clone()
        {
            return new RuleGridItem(_originalRule);
        }

        /// <summary>
        /// A rule counts as having an action when either the action or the target id is set.
        /// RemoveAndClear zeroes both ids to make this false.
        /// </summary>
        public bool GetHasAction()
        {
            return Rule.ActionId != 0 || Rule.TargetId != 0;
        }

        /// <summary>
        /// Null resources are skipped, so "A" and "B" give "A &gt;&gt; B", one of them alone gives
        /// just its title, and two nulls give an empty string.
        /// </summary>
        private string JoinTitles(IResource resource1, IResource resource2)
        {
            var parts = new List<string>();
            if (resource1 != null)
                parts.Add(resource1.Title);
            if (resource2 != null)
                parts.Add(resource2.Title);
            return string.Join(" >> ", parts);
        }

        public static readonly RuleGridItemEventComparer EventComparer = new RuleGridItemEventComparer();

        /// <summary>
        /// Treats two rows as the same rule when their rule ids match, whatever their other fields
        /// hold.
        /// </summary>
        public class RuleGridItemKeyEqualityComparer : IEqualityComparer<RuleGridItem>
        {
            public bool Equals(RuleGridItem x, RuleGridItem y)
            {
                return (x.Rule.Id == y.Rule.Id);
            }

            public int GetHashCode(RuleGridItem obj)
            {
                return obj.Rule.Id.GetHashCode();
            }
        }

        /// <summary>
        /// Equality uses all compared rule fields, so it finds rows whose content differs. Hashing
        /// by Id alone is consistent, because equal rules always share an Id.
        /// </summary>
        public class RuleGridItemUpdateEqualityComparer : IEqualityComparer<RuleGridItem>
        {
            public bool Equals(RuleGridItem x, RuleGridItem y)
            {
                return (AreEventActionRulesEqual(x.Rule, y.Rule));
            }

            public int GetHashCode(RuleGridItem obj)
            {
                return obj.Rule.Id.GetHashCode();
            }
        }

        public static IEqualityComparer<RuleGridItem> GetKeyEqualityComparer()
        {
            return new RuleGridItemKeyEqualityComparer();
        }

        public static IEqualityComparer<RuleGridItem> GetUpdateEqualityComparer()
        {
            return new RuleGridItemUpdateEqualityComparer();
        }

        /// <summary>
        /// Compares eleven fields, Id included. Any other field of EventActionRule is ignored here,
        /// so a difference there does not count as a change for IsChanged.
        /// </summary>
        public static bool AreEventActionRulesEqual(EventActionRule x, EventActionRule y)
        {
            return x.Id == y.Id && x.SourceId == y.SourceId && x.EventId == y.EventId && x.TargetId == y.TargetId
                   && x.ActionId == y.ActionId && x.ScheduleId == y.ScheduleId && x.ConditionId == y.ConditionId
                   && x.PauseTime == y.PauseTime && x.PauseMode == y.PauseMode && x.ServerId == y.ServerId
                   && x.ActionParameterId == y.ActionParameterId;
        }

        /// <summary>
        /// Rows are ordered by rule id. Any other object, null included, sorts as -1.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var ruleGridItem = obj as RuleGridItem;
            if (ruleGridItem == null)
                return -1;
            return _rule.Id.CompareTo(ruleGridItem._rule.Id);
        }

        /// <summary>
        /// Only the SendMail, SendEventToClient and CreateBookmark action types need a channel
        /// parameter. A missing action or any other type yields None.
        /// </summary>
        public ParamType GetParamType()
        {
            if (Action == null)
                return ParamType.None;
            if (Action.ActionType == ActionTypes.SendMail)
                return ParamType.ChannelForSendMail;
            if (Action.ActionType == ActionTypes.SendEventToClient)
                return ParamType.ChannelForSendEventToClient;
            if (Action.ActionType == ActionTypes.CreateBookmark)
                return ParamType.ChannelForCreateBookmark;
            return ParamType.None;
        }
    }

    public class RuleGridItemDoubleClickedEventArgs : System.EventArgs
    {
        public RuleGridItemDoubleClickedEventArgs(RuleGridItem ruleGridItem)
        {
            Item = ruleGridItem;
        }

        public RuleGridItem Item { get; private set; }
    }

    /// <summary>
    /// Groups rows by their source and event pair. The hash combines the same two ids, so rows that
    /// are equal here always hash alike.
    /// </summary>
    public class RuleGridItemEventComparer : IEqualityComparer<RuleGridItem>
    {
        public bool Equals(RuleGridItem x, RuleGridItem y)
        {
            return (x.Rule.EventId == y.Rule.EventId && x.Rule.SourceId == y.Rule.SourceId);
        }

        public int GetHashCode(RuleGridItem obj)
        {
            return HashHelper.GetHashCode(obj.Rule.SourceId, obj.Rule.EventId);
        }
    }
}

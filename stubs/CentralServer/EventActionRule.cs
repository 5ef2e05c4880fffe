// Stand-in for the central server client library's EventActionRule: a rule: when an event of a source happens (under a condition and schedule), run an action on a target.
namespace CentralServer
{
    public class EventActionRule : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.EventActionRule; } }

        public int ServerId { get; set; }

        public int SourceId { get; set; }

        public int EventId { get; set; }

        public int ActionId { get; set; }

        public int TargetId { get; set; }

        public int ActionParameterId { get; set; }

        public int ConditionId { get; set; }

        public int ScheduleId { get; set; }

        public int PauseTime { get; set; }

        public EventActionRulePauseMode PauseMode { get; set; }

        public bool Enabled { get; set; }

        /// <summary>The parameter resource an action needs by default: the action's own ResourceParameterId, else none.</summary>

        public int GetDefaultActionParameterId(object entitySet)
        {
            // The entity set (the console's cache) maps each object type to a dictionary by id.
            var method = entitySet == null ? null : entitySet.GetType().GetMethod("GetEntityMap");
            if (method == null || !method.IsGenericMethodDefinition || ActionId == 0)
                return 0;
            var actions = method.MakeGenericMethod(typeof(Action)).Invoke(entitySet, null) as System.Collections.IDictionary;
            var action = actions != null && actions.Contains(ActionId) ? actions[ActionId] as Action : null;
            return action != null ? action.ResourceParameterId : 0;
        }
    }
}

// Stand-in for the central server client library's EventActionRulePauseMode: what a rule does while its action is paused.
namespace CentralServer
{
    public enum EventActionRulePauseMode
    {
        Toggle = 0,
        CreateSeparateAction = 1,
        ExtendPostponedActionPauseTime = 2,
    }
}

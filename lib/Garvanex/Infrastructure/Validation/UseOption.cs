namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// How a rule page treats its object field (an action's target, an event's source): None (NotUsed) has no such
    /// field, Required (Mandatory) must be set, MustHaveOne offers no "none" entry in the picker, Blocked cannot be
    /// changed; the other options leave the field free to set or clear.
    /// </summary>
    public enum UseOption
    {
        None = 0,
        NotUsed = None,
        Required,
        Mandatory = Required,
        MustHaveOne,
        Blocked,
        Optional,
        OptionallySingle,
        OptIfAnySet,
        Enabled,
        ON,
        Automatic,
        ApplyToSource,
        ViewDialog,
        Hidden,
        Ignored
    }
}

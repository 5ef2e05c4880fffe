namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with validation rules that can check them on every state refresh, so the errors shown follow
    /// the values as they are typed.
    /// </summary>
    public abstract class ValidatableViewModel : ChangeableViewModel
    {
        // ValidateOnStateChange and its UpdateState are ChangeableViewModel's (detail view models set it too).
    }
}

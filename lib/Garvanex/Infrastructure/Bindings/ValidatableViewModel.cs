namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with validation rules that checks them on every state refresh (ValidateOnStateChange), so the
    /// errors shown follow the values as they are typed.
    /// </summary>
    public abstract class ValidatableViewModel : ChangeableViewModel
    {
    }
}

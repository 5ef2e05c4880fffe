namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with validation rules that can check them on every state refresh, so the errors shown follow
    /// the values as they are typed.
    /// </summary>
    public abstract class ValidatableViewModel : ChangeableViewModel
    {
        /// <summary>Whether UpdateState runs Validate first.</summary>
        public bool ValidateOnStateChange { get; set; }

        public override void UpdateState()
        {
            if (ValidateOnStateChange)
                Validate();
            base.UpdateState();
        }
    }
}

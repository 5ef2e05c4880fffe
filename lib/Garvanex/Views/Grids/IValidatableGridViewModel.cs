namespace Garvanex.Views.Grids
{
    /// <summary>A grid whose rows are checked together; a dialog asks each of its grids before it accepts.</summary>
    public interface IValidatableGridViewModel
    {
        bool IsValid { get; }

        bool Validate();

        /// <summary>Shows the grid's errors (raises GridError).</summary>
        void ActivateError();

        void Refresh();
    }
}

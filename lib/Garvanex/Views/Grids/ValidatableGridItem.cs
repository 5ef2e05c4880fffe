using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A grid row with the view-model services: change notices, validation rules (their messages
    /// are the cells' errors) and change tracking. The parent is the object that owns the row
    /// (null for rows that stand alone).
    /// </summary>
    public class ValidatableGridItem : ChangeableViewModel
    {
        public ValidatableGridItem(object parent)
        {
            Parent = parent;
        }

        public object Parent { get; private set; }
    }
}

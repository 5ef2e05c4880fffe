using System;

namespace Garvanex.Controls.CustomRepositoryItem
{
    /// <summary>
    /// A control that edits one value (EditValue) and tells when it changes; a grid cell can host it. Pickers that only
    /// report the value the user picked have no setter.
    /// </summary>
    public interface IEditValue
    {
        object EditValue { get; }

        event EventHandler EditValueChanged;
    }
}

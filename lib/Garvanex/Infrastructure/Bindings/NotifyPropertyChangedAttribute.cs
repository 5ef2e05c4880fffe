using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view-model property whose changes are (or, with false, are not) announced by
    /// PropertyChanged.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotifyPropertyChangedAttribute : Attribute
    {
        public NotifyPropertyChangedAttribute(bool isNotifyChanged)
        {
            IsNotifyChanged = isNotifyChanged;
        }

        public bool IsNotifyChanged { get; private set; }
    }
}

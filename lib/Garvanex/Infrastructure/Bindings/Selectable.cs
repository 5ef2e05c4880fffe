namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A value with a check box: a row of a list the user ticks.</summary>
    public class Selectable<T> : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public Selectable(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value, "IsSelected"); }
        }
    }
}

/*
 * Gives typed access to the untyped observable value, sharing its change events.
 */
namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>An <see cref="ObservableProperty"/> holding a value of <typeparamref name="T"/>.</summary>
    public class ObservableProperty<T> : ObservableProperty
    {
        public ObservableProperty()
            : base(default(T))
        {
        }

        public ObservableProperty(T value)
            : base(value)
        {
        }

        public new T Value
        {
            // A base value that is not T, such as null for an int, reads as default(T).
            get { return base.Value is T ? (T)base.Value : default(T); }
            set { base.Value = value; }
        }
    }
}

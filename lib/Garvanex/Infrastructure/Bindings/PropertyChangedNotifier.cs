using System.Collections.Generic;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
	/// <summary>
	/// Base of objects that tell bound controls when a property changes; SetField stores a new
	/// value and tells whether it differed.
	/// </summary>
	public abstract class PropertyChangedNotifier : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Stores the value when it differs from the field's; returns whether it did.
		/// </summary>
		public static bool SetField<T>(ref T field, T value)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return false;
			field = value;
			return true;
		}
	}
}

namespace Garvanex.Shell.Views
{
	#region Using Directives

	using System;

	#endregion

	/// <summary>
	/// The arguments of a view change handler.
	/// </summary>
	/// <typeparam name = "T">Type of view type.</typeparam>
	public class ViewChangedEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Gets or sets the type of a view.
		/// </summary>
		public T ViewType { get; set; }

		/// <summary>
		/// Gets or sets the new view model.
		/// </summary>
		public Object ViewModel { get; set; }
	}
}

namespace Garvanex.Controls
{
	/// <summary>
	/// The message box of the Garvanex interface: the way it is shown is its mode.
	/// </summary>
	public class GarvanexMessageBoxViewModel
	{
		/// <summary>
		/// Normal: a modal message box with the chosen buttons.
		/// </summary>
		public enum MessageBoxMode
		{
			Normal
		}
	}
}

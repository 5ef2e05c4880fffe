namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	/// <summary>
	/// Represents a page viewmodel of the <see cref="ServerAutoDiscoveryViewModel"/>.
	/// </summary>
	public abstract class ServerAutoDiscoveryPageViewModel : ActionBasedViewModel
	{
		/// <summary>
		/// Keeps the owning wizard so the page can reach its shared state.
		/// </summary>
		protected ServerAutoDiscoveryPageViewModel(ServerAutoDiscoveryViewModel parentViewModel)
		{
			ParentViewModel = parentViewModel;
		}

		/// <summary>
		/// Gets or sets whether the page is default.
		/// </summary>
		public bool IsDefault { get; protected set; }

		/// <summary>
		/// Tells the owning wizard which grid view goes with this page.
		/// </summary>
		public abstract ServerAutoDiscoveryGridViewType ServerAutoDiscoveryGridViewType { get; }

		public ServerAutoDiscoveryViewModel ParentViewModel { get; private set; }
	}
}

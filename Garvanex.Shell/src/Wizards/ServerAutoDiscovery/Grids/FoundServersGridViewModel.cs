namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
  using System.Linq;

  using Garvanex.Views.Grids;

  /// <summary>
  /// Grid view model.
  /// </summary>
  public class FoundServersGridViewModel : GridViewModel<FoundServer>
  {
    /// <summary>
    /// Initializes an instance of the <see cref="FoundServersGridViewModel"/> model.
    /// </summary>
    /// <param name="parentViewModel">Parent view model.</param>
    public FoundServersGridViewModel(ServerAutoDiscoveryViewModel parentViewModel)
      : base(parentViewModel.FoundServers)
    {
    }

    /// <summary>
    /// Determines whether the model is in valid state.
    /// </summary>
    /// <returns>Flag whether the model is in valid state.</returns>
    protected override bool GetIsValid()
    {
      // Only ticked servers are validated, so unticked invalid ones never block the page. With
      // nothing ticked, All returns true and the model counts as valid.
      return Items.Where(x => x.IsSelected).All(x => x.Validate());
    }
  }
}

// Stand-in for an MSI feature entry of the WiX v3 Burn engine's manifest. A feature whose Level
// is 1 is installed by default; any other level is not.
namespace Burn
{
	public class BundleFeature
	{
		public string Id { get; set; }

		public int Level { get; set; }
	}
}

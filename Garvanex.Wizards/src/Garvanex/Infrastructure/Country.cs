/*
 * Plain data holder pairing a country's numeric id and name with a region number.
 */
namespace Garvanex.Infrastructure {
	class Country {
		public int Id;
		public string Name;
		public int Region;
	}
}

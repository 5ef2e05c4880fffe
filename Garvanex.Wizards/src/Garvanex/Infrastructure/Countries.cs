using System.Collections.Generic;

namespace Garvanex.Infrastructure {
	/// <summary>
	/// The countries the free licence request form offers, in alphabetical order (a short list;
	/// 228 is the form's default). Id 1 is the "Not specified" entry the form leaves out.
	/// </summary>
	static class Countries {
		static readonly List<Country> _countries = new List<Country> {
            new Country { Id = 1, Name = "Not specified", Region = 0 },
            new Country { Id = 14, Name = "Australia", Region = 0 },
            new Country { Id = 15, Name = "Austria", Region = 0 },
            new Country { Id = 22, Name = "Belgium", Region = 0 },
            new Country { Id = 41, Name = "Canada", Region = 0 },
            new Country { Id = 77, Name = "France", Region = 0 },
            new Country { Id = 84, Name = "Germany", Region = 0 },
            new Country { Id = 111, Name = "Italy", Region = 0 },
            new Country { Id = 157, Name = "Netherlands", Region = 0 },
            new Country { Id = 210, Name = "Spain", Region = 0 },
            new Country { Id = 216, Name = "Switzerland", Region = 0 },
            new Country { Id = 228, Name = "Turkmenistan", Region = 0 },
            new Country { Id = 235, Name = "United Kingdom", Region = 0 },
            new Country { Id = 236, Name = "United States", Region = 0 },
		};

		public static IList<Country> GetCountries() {
			return _countries;
		}
	}
}

using System.Collections.Generic;

namespace Garvanex.Infrastructure {
	/// <summary>
	/// The fields of application the free licence request form offers, by id.
	/// </summary>
	static class Applications {
		static readonly Dictionary<int, string> _applications = new Dictionary<int, string> {
			{ 1, "Retail" },
			{ 2, "Banking and finance" },
			{ 3, "Education" },
			{ 4, "Healthcare" },
			{ 5, "Transport and logistics" },
			{ 6, "Public sector" },
			{ 7, "Other" },
		};

		public static IDictionary<int, string> GetApplications() {
			return _applications;
		}
	}
}

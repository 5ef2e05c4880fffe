using System.Windows.Forms;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell
{
	/// <summary>
	/// Informacje o cechach funkcjonalnych.
	/// </summary>
	public enum Feature
	{
		/// <summary>
		/// Funkcjonalność ogólna.
		/// </summary>
		Global,
		/// <summary>
		/// Zarządzanie obszarami.
		/// </summary>
		Organizations,
		/// <summary>
		/// Zarządzanie środowiskami awaryjnymi.
		/// </summary>
		Failovers,
		/// <summary>
		/// Zarządzanie planami.
		/// </summary>
		Maps,
		/// <summary>
		/// Zarządzanie sieciami.
		/// </summary>
		Networks,
		/// <summary>
		/// Zarządzanie wyświetlaniem wideo na viowallach.
		/// </summary>
		VideoWalls,
		/// <summary>
		/// Zarządzanie współdzielonymi layoutami.
		/// </summary>
		SharedLayouts,
		/// <summary>
		/// Zarządzanie zdarzeniami i akcjami na klientach.
		/// </summary>
		EventsActions,
		/// <summary>
		/// Zarządzanie grupami obiektów w ramach modeli organizacji e.g. maszyny, intercomy, diodowe tablice, etc.
		/// </summary>
		VisualGroups,
		/// <summary>
		/// Zarządzanie połączeniami i relacjami logicznymi pomiędzy instancjami.
		/// </summary>
		Connections,
		/// <summary>
		/// Zarządzanie serwerami (w rozumieniu packetów).
		/// </summary>
		Servers,
		/// <summary>
		/// Zarządzanie niestandardowymi guzikami.
		/// </summary>
		UserButtons,
		/// <summary>
		/// Zarządzanie replikacją.
		/// </summary>
		Replication,
		/// <summary>
		/// Video content analysis.
		/// </summary>
		Vca,
		/// <summary>
		/// Obsługa LDAP/AD.
		/// </summary>
		AdLdap,
		/// <summary>
		/// Zarządzanie usługami zewnętrznymi.
		/// </summary>
		ExternalServices,
		/// <summary>
		/// Multicast.
		/// </summary>
		Multicast,
		/// <summary>
		/// External data.
		/// </summary>
		ExternalData,

		/// <summary>
		/// Added this only temporary feature.
		/// </summary>
		TemporaryFeatureAddMultipleDevices,

		/// <summary>
		/// Like the feature above, this one is meant to be temporary.
		/// </summary>
		TemporaryFeatureAudio,
	}

}

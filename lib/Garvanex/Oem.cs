using System.Resources;

namespace Garvanex
{
	/// <summary>
	/// The OEM branding strings (Oem.resx): manufacturer, product and component names that the
	/// [Name] placeholders of the interface expand to. Every string of the table is copied into
	/// UiGlobals.Strings under its tag.
	/// </summary>
	public static class Oem
	{
		private static ResourceManager _resourceManager;

		public static ResourceManager ResourceManager
		{
			get
			{
				if (_resourceManager == null)
					_resourceManager = new ResourceManager("Garvanex.Oem", typeof(Oem).Assembly);
				return _resourceManager;
			}
		}
	}
}

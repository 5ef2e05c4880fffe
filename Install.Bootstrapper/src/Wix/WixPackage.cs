using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{
	/// <summary>
	/// One package of the bundle (a WixPackageProperties element); Package is its id.
	/// </summary>
	public class WixPackage : XmlComponent
	{
		public WixPackage(XElement xml)
			: base(xml)
		{
		}

		public string Package => GetAttributeStringValue();

		public string DisplayName => GetAttributeStringValue();

		/// <summary>
		/// The MSI product version, as authored.
		/// </summary>
		public string Version => GetAttributeStringValue();

		public string LogPathVariable => GetAttributeStringValue();

		public string RollbackLogPathVariable => GetAttributeStringValue();
	}
}

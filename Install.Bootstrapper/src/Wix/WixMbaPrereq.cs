using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{
	/// <summary>
	/// A package the managed bootstrapper host needs before it can run (a WixMbaPrereqInformation
	/// element), such as the .NET Framework.
	/// </summary>
	public class WixMbaPrereq : XmlComponent
	{
		public WixMbaPrereq(XElement xml)
			: base(xml)
		{
		}

		public string PackageId => GetAttributeStringValue();
	}
}

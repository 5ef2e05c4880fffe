using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{
	/// <summary>
	/// A bundle variable that may be set on the command line as NAME=value (a
	/// WixStdbaOverridableVariable element).
	/// </summary>
	public class WixOverridableVariable : XmlComponent
	{
		public WixOverridableVariable(XElement xml)
			: base(xml)
		{
		}

		public string Name => GetAttributeStringValue();
	}
}

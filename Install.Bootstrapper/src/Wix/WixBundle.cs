/*
 * Wraps a WiX bundle-properties XML element and exposes its attributes as nullable strings through
 * a shared base class that looks attributes up by property name.
 */
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{

    public class XmlComponent
    {
        protected XElement XmlElement;

        protected XmlComponent(XElement xml)
        {
            XmlElement = xml;
        }

        /// <summary>
        /// CallerMemberName makes each property read the attribute with its own name; for example,
        /// Id reads attribute "Id". Renaming a property changes what it reads, and a missing
        /// attribute yields null.
        /// </summary>
        protected string GetAttributeStringValue([CallerMemberName] string name = null)
        {
            var attr = XmlElement.Attribute(name);
            if (attr != null)
                return attr.Value;

            return null;
        }
    }

    public class WixBundle : XmlComponent
    {
        public WixBundle(XElement xml)
            : base(xml)
        {
        }

        public string Id => GetAttributeStringValue();

        public string DisplayName => GetAttributeStringValue();

        public string UpgradeCode => GetAttributeStringValue();

        public string PerMachine => GetAttributeStringValue();

        public string LogPathVariable => GetAttributeStringValue();
    }

}

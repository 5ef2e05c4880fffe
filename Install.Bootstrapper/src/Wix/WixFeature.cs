/*
 * Wraps one WixPackageFeatureInfo element and exposes each attribute of the same name as a raw
 * string. Numeric-looking values such as Size and Level are left for callers to parse, and an
 * absent attribute reads as null.
 */
using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{
    public class WixFeature : XmlComponent
    {
        public WixFeature(XElement xml)
            : base(xml)
        {
        }

        public string Package => GetAttributeStringValue();

        public string Feature => GetAttributeStringValue();

        public string Size => GetAttributeStringValue();

        public string Parent => GetAttributeStringValue();

        public string Title => GetAttributeStringValue();

        public string Description => GetAttributeStringValue();

        public string Display => GetAttributeStringValue();

        public string Level => GetAttributeStringValue();

        public string Directory => GetAttributeStringValue();

        public string Attributes => GetAttributeStringValue();
    }
}

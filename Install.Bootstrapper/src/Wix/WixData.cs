/*
 * Loads the bootstrapper application data XML that sits beside the executing assembly and turns it
 * into typed wrappers: one bundle object plus read-only lists of prerequisites, packages, features
 * and overridable variables. Read builds a fresh instance, so each call reloads and reparses the
 * file. The package list is filtered against the prerequisite list, so prerequisites are built
 * first.
 */
using Garvanex.Infrastructure.Utililities;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Install.Bootstrapper.Wix
{

    [Localizable(false)]
    public class WixData
    {
        private static readonly XNamespace ManifestNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        private WixData()
        {
            var appdata = GetApplicationData();

            // Element takes only the first matching direct child, while the lists below use
            // Descendants and search the whole subtree.
            WixBundle = new WixBundle(appdata.Element(ManifestNamespace + "WixBundleProperties"));

            WixMbaPrereqs = appdata.Descendants(ManifestNamespace + "WixMbaPrereqInformation")
                .Select((x) => new WixMbaPrereq(x))
                .ToList()
                .AsReadOnly();

            WixPackages = appdata.Descendants(ManifestNamespace + "WixPackageProperties")
                .Select((x) => new WixPackage(x))
                .Where((pkg) => WixMbaPrereqs.All((preReq) => preReq.PackageId != pkg.Package))
                .ToList()
                .AsReadOnly();

            WixFeatures = appdata.Descendants(ManifestNamespace + "WixPackageFeatureInfo")
                .Select((x) => new WixFeature(x))
                .ToList()
                .AsReadOnly();

            WixOverridableVariables = appdata.Descendants(ManifestNamespace + "WixStdbaOverridableVariable")
                .Select((x) => new WixOverridableVariable(x))
                .ToList()
                .AsReadOnly();
        }

        public static WixData Read()
        {
            return new WixData();
        }

        public IReadOnlyList<WixPackage> WixPackages { get; private set; }
        public IReadOnlyList<WixFeature> WixFeatures { get; private set; }
        public IReadOnlyList<WixMbaPrereq> WixMbaPrereqs { get; private set; }
        public IReadOnlyList<WixOverridableVariable> WixOverridableVariables { get; private set; }
        public WixBundle WixBundle { get; private set; }

        private XElement GetApplicationData()
        {
            var exepath = ReflectionHelpers.GetDirectoryName(Assembly.GetExecutingAssembly());
            var filePath = Path.Combine(exepath, "BootstrapperApplicationData.xml");

            // If the file is missing, the exception is thrown here and propagates out of Read.
            using (var stream = new StreamReader(filePath))
            {
                var xml = stream.ReadToEnd();
                var doc = XDocument.Parse(xml);

                // Returns null when the root is not BootstrapperApplicationData in the manifest
                // namespace, and the constructor then fails on its first Element call.
                return doc.Element(ManifestNamespace + "BootstrapperApplicationData");
            }
        }
    }
}

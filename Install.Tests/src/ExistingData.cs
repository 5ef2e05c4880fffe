/*
 * Groups a configuration detector and a license detector and runs both against one folder. The
 * constructor is protected, so only subclasses create instances and set the two detectors.
 * InstallationDefines adds a static rule for upgrades between package names.
 */
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    public class ExistingData
    {
        protected ExistingData()
        {
        }

        public ExistingConfiguration Configuration { get; protected set; }
        public ExistingLicense License { get; protected set; }

        public void Detect(string programDataFolder, PackageInfo info)
        {
            // A detector left null is skipped. The configuration runs before the license, and both
            // get the same folder.
            if (null != Configuration)
            {
                Configuration.Detect(programDataFolder, info);
            }

            if (null != License)
            {
                License.Detect(programDataFolder, info);
            }
        }
    }

    public static class InstallationDefines
    {
        /// <summary>
        /// Only an installed "ObdaLor View Pro" may be upgraded by a "Ralsavel" package; every
        /// other pairing returns false.
        /// </summary>
        public static bool CrossOEMUpgradeAllowed(string InstalledPackage, string Package)
        {
            // Names match exactly and case-sensitively, so a package named "ralsavel" returns
            // false.
            switch (Package)
            {
                case "Ralsavel":
                    switch (InstalledPackage)
                    {
                        case "ObdaLor View Pro":
                            return true;
                        default:
                            return false;
                    }
                default:
                    return false;
            }
        }
    }
}

/*
 * Looks for license.dat in a folder, loads it through InstallHelpers.License, and decides whether
 * its dates are still valid and whether its kind fits the package type. Type, Channels and the two
 * date strings start as placeholder defaults. Values from a successfully loaded license replace
 * them, and they are then folded into Info.
 */
using System;
using System.IO;
using System.Linq;
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    public class CmsExistingLicense : ExistingLicense
    {
        private const string LicenseFileName = "license.dat";
        private string LicensePath = "";
        private Garvanex.Infrastructure.Setup.PackageInfo InstallInfo;

        public string Type = "Unknown";
        public string Channels = "0";
        public string ExpiryDate = "never";
        
        public string SupportExpiryDate = "never";

        public CmsExistingLicense()
            : base()
        {
            // Info is built from the defaults, so it still reads sensibly if Detect returns early
            // after a load exception.
            this.Info = String.Join(Environment.NewLine,new string[] {
                String.Format("{0} server license file found:",this.Type),
                String.Format("Channels: {0}", this.Channels),
                String.Format("Expiry date: {0}",this.ExpiryDate),
                String.Format("End of support date: {0}",this.SupportExpiryDate) });

            this.Caption = "Product license detected";
        }

        public override void Detect(string licenseFolder, PackageInfo info)
        {
            this.InstallInfo = info;
            this.LicensePath = licenseFolder;
            if (File.Exists(Path.Combine(this.LicensePath, LicenseFileName)))
            {
                IsDetected = true;
            }
            int Result;
            InstallHelpers.License License;

            // Loading is tried even when the file is missing. An exception leaves IsValid false
            // and Info as the constructor built it, and a nonzero Load result leaves IsValid
            // unchanged.
            try
            {
                License = new InstallHelpers.License();
                Result = License.Load(Path.Combine(this.LicensePath, LicenseFileName));

            }
            catch (Exception)
            {
                IsValid = false;
                return;
            }
            if (Result == 0)
            {
                bool ValidDate = false;

                // Ticks below 1 mean the date is unset, as with DateTime's default. With no expiry
                // date, validity rests on the support end date if there is one, or is true if
                // neither is set; with an expiry date, only that date decides.
                if (License.ExpirationDate.Ticks < 1)
                {
                    if (License.EndOfSupportDate.Ticks < 1)
                    {
                        ValidDate = true;
                    }
                    else
                    {
                        ValidDate = License.IsEndOfSupportDateValid;
                    }
                }
                else
                {
                    ValidDate = License.IsExpirationDateValid;
                    this.ExpiryDate = License.ExpirationDate.ToString();
                    
                }
                // A support end date is shown whenever the licence has one, also beside an expiry date.
                if (License.EndOfSupportDate.Ticks >= 1)
                    this.SupportExpiryDate = License.EndOfSupportDate.ToString();

                // A global license fits only a Central package, and a non-global one fits any
                // other type. For example, a global license with a Standalone package gives true
                // == false, so IsValid becomes false.
                bool StandAloneLicense = License.IsGlobal == (this.InstallInfo.PackageType == "Central");
                this.Type = License.IsGlobal ? "Central" : "Standalone";
                this.Channels = License.ChannelCount.ToString();
                
                IsValid = (ValidDate && StandAloneLicense);
            }

            Info = String.Join(Environment.NewLine, new string[] {
                    String.Format("Info on {0} server license file found:",this.Type),
                    String.Format("Channels: {0}", this.Channels),
                    String.Format("Expiry date: {0}",this.ExpiryDate),
                    String.Format("End of support date: {0}",this.SupportExpiryDate) });
            
            Caption = "Product license detected";
        }
    }
}

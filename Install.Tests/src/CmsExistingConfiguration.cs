/*
 * Inspects a data folder for existing configuration databases and decides whether they were found
 * and whether they can be upgraded for the given package type. Detect takes the newest file
 * matching each of three SQLite patterns. From each file found it reads a version number or a
 * clean flag into private fields, then combines those fields per package type into IsDetected and
 * IsValid, and finally builds Info and Caption. The database reads open files read-only, and any
 * error they raise reaches the caller of Detect.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.SQLite;

using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    public class CmsExistingConfiguration : ExistingConfiguration
    {
        private string DBFilePath = "";
        /// <summary>
        /// The Detected flags are only ever set to true, so what one Detect call finds carries into
        /// a later call on the same object.
        /// </summary>
        private bool CYNOTECLocalConfigDetected = false;
        private bool CYNOTECLocalConfigIsClean = true;

        /// <summary>
        /// Stays 0 until read, and becomes -1 when DBDetails yields no row.
        /// </summary>
        private int CYNOTECConfigVersion { get; set; }
        private bool CYNOTECConfigDetected = false;

        private int CYNOTECEventsVersion { get; set; }
        private bool CYNOTECEventsDetected = false;
        
        public CmsExistingConfiguration() : base()
        {
            this.IsDetected = false;
            this.IsValid = false;

            this.Info = "";
            this.Caption = "";
        }

        public override void Detect(string path, PackageInfo info)
        {
            this.DBFilePath = path;

            FileInfo CYNOTECLocalConfig = this.GetNewestFile(new DirectoryInfo(this.DBFilePath), "CYNOTECLocalConfig*.db");
           
            if (null != CYNOTECLocalConfig)
            {
                this.CYNOTECLocalConfigDetected = true;
                this.CYNOTECLocalConfigIsClean = this.IsDbClean(CYNOTECLocalConfig);
            }

            FileInfo CYNOTECConfig = this.GetNewestFile(new DirectoryInfo(this.DBFilePath), "CYNOTECConfig*.db");

            if (null != CYNOTECConfig)
            {
                this.CYNOTECConfigDetected = true;
                this.CYNOTECConfigVersion = this.GetDbVersion(CYNOTECConfig);
            }

            FileInfo CYNOTECEvents = this.GetNewestFile(new DirectoryInfo(this.DBFilePath), "CYNOTECEvents*.db");

            if (null != CYNOTECEvents)
            {
                this.CYNOTECEventsDetected = true;
                this.CYNOTECEventsVersion = this.GetDbVersion(CYNOTECEvents);
				
            }
			
			// PackageType is matched exactly and case-sensitively; any other type leaves
			// IsDetected and IsValid false, and Info reads "Nothing detected".
			switch (info.PackageType)
            {
                case "Central":
				case "Standalone":
				{
                    // Central and Standalone both need the config and the local config. Validity
                    // also needs a supported config version and a local config that is not clean.
                    if(CYNOTECConfigDetected && CYNOTECLocalConfigDetected)
                    {
                        this.IsDetected = true;
                        
                        if(this.isCYNOTECConfigSupportedVersion() && !this.CYNOTECLocalConfigIsClean)
                        {
                            this.IsValid = true;
                        }
                    }
						
					// The events database can only take validity away: if present with an
					// unsupported version it overrides a valid result; if absent it has no effect.
					if(CYNOTECEventsDetected && !isCYNOTECEventsSupportedVersion())
					{
						this.IsValid = false;
					}
								
                }
                break;
                // Recording is valid either as a clean local config with no CYNOTECConfig, or as a
                // used local config with a supported CYNOTECConfig.
                case "Recording":
                {
                    if(this.CYNOTECLocalConfigDetected)
                    {
                        this.IsDetected = true;
                    
                        if(this.CYNOTECLocalConfigIsClean && !this.CYNOTECConfigDetected)
                        {
                            this.IsValid = true;
                        }

                        if(!this.CYNOTECLocalConfigIsClean && this.CYNOTECConfigDetected && this.isCYNOTECConfigSupportedVersion())
                        {
                            this.IsValid = true;
                        }
                    }
                }
                break;
            }
            
            // Each Join has one element, so Info is that line alone, e.g. "Existing server's
            // database detected. Is valid for upgrade." for a valid setup.
            this.Info = this.IsDetected ? String.Join(Environment.NewLine, new string[] {
                String.Format("Existing server's database detected. {0}.",
                this.IsValid ? "Is valid for upgrade" : "Is not valid for upgrade")}) : String.Join(Environment.NewLine, new string[] {"Nothing detected"});

            this.Caption = this.IsDetected ? "Product configuration found" : "";
        }

        /// <summary>
        /// Picks the match with the latest creation time. No match gives null from FirstOrDefault,
        /// and any exception, such as a missing folder, is swallowed and also gives null.
        /// </summary>
        private FileInfo GetNewestFile(DirectoryInfo directory, string SearchPattern)
        {
            try
            {
                return directory.GetFiles(SearchPattern).OrderByDescending(f => f.CreationTime).FirstOrDefault();

            }
            catch (Exception)
            {
            }

            return null;

        }

        /// <summary>
        /// The range from Versions is inclusive at both ends: with a minimum of 3 and a maximum of
        /// 5, versions 3 to 5 pass and 6 fails.
        /// </summary>
        private bool isCYNOTECConfigSupportedVersion()
        {
            return !(this.CYNOTECConfigVersion < Versions.MinimalSupportedConfigVersion || this.CYNOTECConfigVersion > Versions.MaximalSupportedConfigVersion);
        }

        private bool isCYNOTECEventsSupportedVersion()
        {
            return !(this.CYNOTECEventsVersion < Versions.MinimalSupportedEventsVersion || this.CYNOTECEventsVersion > Versions.MaximalSupportedEventsVersion);
        }

        /// <summary>
        /// Returns the first row's DbVersion from DBDetails; an empty table gives -1.
        /// </summary>
        private int GetDbVersion(FileSystemInfo file)
        {
            using (var connection =
                new SQLiteConnection(string.Format(@"Data Source={0};Read Only=True", file.FullName)))
            {
                connection.Open();

                using (var command = new SQLiteCommand(@"SELECT DbVersion FROM DBDetails", connection))
                {
                    var result = command.ExecuteScalar();
                    return (result != null) ? Convert.ToInt32(result) : -1;
                }
            }

        }

        /// <summary>
        /// A local config counts as clean only when the first ServerConfiguration row has
        /// ResourceId 0; an empty table counts as not clean.
        /// </summary>
        private bool IsDbClean(FileSystemInfo file)
        {
            using (var connection =
                new SQLiteConnection(string.Format(@"Data Source={0};Read Only=True", file.FullName)))
            {
                connection.Open();

                using (var command = new SQLiteCommand(@"SELECT ResourceId FROM ServerConfiguration", connection))
                {
                    var result = command.ExecuteScalar();
                    return ((result != null) && (Convert.ToInt32(result) == 0));
                }
            }
        }
    }
}

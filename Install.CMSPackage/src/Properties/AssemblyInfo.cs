using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// The class the Burn engine's managed host (BootstrapperApplicationFactory) creates.
[assembly: BootstrapperApplication(typeof(Install.CMSPackage.CmsBootstrapperApplication))]

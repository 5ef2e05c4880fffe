using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Install.Bootstrapper.Wix
{
	/// <summary>
	/// The types of the bundle variables the bootstrapper reads and writes. A command-line
	/// NAME=value is converted to this type before it is stored; a name not listed is a string.
	/// </summary>
	[Localizable(false)]
	public static class WixVariables
	{
		public static readonly IDictionary<string, Type> TypeMap = new Dictionary<string, Type>(StringComparer.Ordinal)
		{
			{ "INSTALLFOLDER", typeof(string) },
			{ "TARGETFOLDER", typeof(string) },
			{ "PROGRAMDATAFOLDER", typeof(string) },
			{ "PLATFORM", typeof(string) },
			{ "PRODUCTNAME", typeof(string) },
			{ "PACKAGETYPE", typeof(string) },
			{ "FULLPRODUCTNAME", typeof(string) },
			{ "LaunchTarget", typeof(string) },
			{ "INSTALLLOCALE", typeof(long) },
			{ "LOCALE", typeof(long) },
			{ "KEEPLICENSE", typeof(long) },
			{ "KEEPCONFIGURATION", typeof(long) },
			{ "IGNORELICENSE", typeof(long) },
			{ "IGNORECONFIGURATION", typeof(long) },
			{ "STARTSERVICES", typeof(long) },
			{ "INSTALLMODE", typeof(long) },
			{ "HASLICENSE", typeof(long) },
			{ "WixBundleVersion", typeof(Version) }
		};
	}
}

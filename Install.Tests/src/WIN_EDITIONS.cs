/*
 * Names the Windows edition of the running machine by asking the OS for its version and product
 * type through kernel32 and translating the numeric product type into readable text. Identify
 * fills an OsVersionInfoEx via GetVersionEx, passes its major, minor and service pack numbers to
 * GetProductInfo, and hands the resulting product type to Lookup. Lookup scans a fixed in-memory
 * table whose rows pair each product type number with a constant name and a display label. The
 * only shared state is that read-only table.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

public static class WIN_EDITIONS
{
    /// <summary>
    /// The attribute sets no character set, so the Ansi default applies, matching the Ansi layout
    /// declared on OsVersionInfoEx. The struct is passed by reference so the OS can write into it;
    /// the caller must set dwOSVersionInfoSize before the call.
    /// </summary>
    [DllImport("kernel32")]
    public static extern bool GetVersionEx(ref OsVersionInfoEx osVersionInfoEx);

    /// <summary>
    /// Writes the product type through the out parameter. Identify ignores the Boolean result and
    /// uses only that out value.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern Boolean GetProductInfo(
      Int32 dwOSMajorVersion,
      Int32 dwOSMinorVersion,
      Int32 dwSpMajorVersion,
      Int32 dwSpMinorVersion,
      out Int32 pdwReturnedProductType);


    /// <summary>
    /// Each row holds three boxed values: the int product type, the constant name and a display
    /// label. Lookup unboxes the first cell as Int32, so a new row must use an int literal there,
    /// not a long or short, or the cast throws InvalidCastException. Rows are not sorted by id, and
    /// Lookup does not depend on their order.
    /// </summary>
    private static object[][] _array = {
        new object[]{6,"PRODUCT_BUSINESS","Business"},
        new object[]{16,"PRODUCT_BUSINESS_N","Business N"},
        new object[]{18,"PRODUCT_CLUSTER_SERVER","HPC Edition"},
        new object[]{64,"PRODUCT_CLUSTER_SERVER_V","Server Hyper Core V"},
        new object[]{101,"PRODUCT_CORE","Windows 8"},
        new object[]{98,"PRODUCT_CORE_N","Windows 8 N"},
        new object[]{99,"PRODUCT_CORE_COUNTRYSPECIFIC","Windows 8 China"},
        new object[]{100,"PRODUCT_CORE_SINGLELANGUAGE","Windows 8 Single Language"},
        new object[]{80,"PRODUCT_DATACENTER_EVALUATION_SERVER","Server Datacenter (evaluation installation)"},
        new object[]{8,"PRODUCT_DATACENTER_SERVER","Server Datacenter (full installation)"},
        new object[]{12,"PRODUCT_DATACENTER_SERVER_CORE","Server Datacenter (core installation)"},
        new object[]{39,"PRODUCT_DATACENTER_SERVER_CORE_V","Server Datacenter without Hyper-V (core installation)"},
        new object[]{37,"PRODUCT_DATACENTER_SERVER_V","Server Datacenter without Hyper-V (full installation)"},
        new object[]{4,"PRODUCT_ENTERPRISE","Enterprise"},
        new object[]{70,"PRODUCT_ENTERPRISE_E","Not supported"},
        new object[]{84,"PRODUCT_ENTERPRISE_N_EVALUATION","Enterprise N (evaluation installation)"},
        new object[]{27,"PRODUCT_ENTERPRISE_N","Enterprise N"},
        new object[]{72,"PRODUCT_ENTERPRISE_EVALUATION","Server Enterprise (evaluation installation)"},
        new object[]{10,"PRODUCT_ENTERPRISE_SERVER","Server Enterprise (full installation)"},
        new object[]{14,"PRODUCT_ENTERPRISE_SERVER_CORE","Server Enterprise (core installation)"},
        new object[]{41,"PRODUCT_ENTERPRISE_SERVER_CORE_V","Server Enterprise without Hyper-V (core installation)"},
        new object[]{15,"PRODUCT_ENTERPRISE_SERVER_IA64","Server Enterprise for Itanium-based Systems"},
        new object[]{38,"PRODUCT_ENTERPRISE_SERVER_V","Server Enterprise without Hyper-V (full installation)"},
        new object[]{59,"PRODUCT_ESSENTIALBUSINESS_SERVER_MGMT","Windows Essential Server Solution Management"},
        new object[]{60,"PRODUCT_ESSENTIALBUSINESS_SERVER_ADDL","Windows Essential Server Solution Additional"},
        new object[]{61,"PRODUCT_ESSENTIALBUSINESS_SERVER_MGMTSVC","Windows Essential Server Solution Management SVC"},
        new object[]{62,"PRODUCT_ESSENTIALBUSINESS_SERVER_ADDLSVC","Windows Essential Server Solution Additional SVC"},
        new object[]{2,"PRODUCT_HOME_BASIC","Home Basic"},
        new object[]{67,"PRODUCT_HOME_BASIC_E","Not supported"},
        new object[]{5,"PRODUCT_HOME_BASIC_N","Home Basic N"},
        new object[]{3,"PRODUCT_HOME_PREMIUM","Home Premium"},
        new object[]{68,"PRODUCT_HOME_PREMIUM_E","Not supported"},
        new object[]{26,"PRODUCT_HOME_PREMIUM_N","Home Premium N"},
        new object[]{34,"PRODUCT_HOME_PREMIUM_SERVER","Windows Home Server 2011"},
        new object[]{19,"PRODUCT_HOME_SERVER","Windows Storage Server 2008 R2 Essentials"},
        new object[]{42,"PRODUCT_HYPERV","Microsoft Hyper-V Server"},
        new object[]{30,"PRODUCT_MEDIUMBUSINESS_SERVER_MANAGEMENT","Windows Essential Business Server Management Server"},
        new object[]{32,"PRODUCT_MEDIUMBUSINESS_SERVER_MESSAGING","Windows Essential Business Server Messaging Server"},
        new object[]{31,"PRODUCT_MEDIUMBUSINESS_SERVER_SECURITY","Windows Essential Business Server Security Server"},
        new object[]{76,"PRODUCT_MULTIPOINT_STANDARD_SERVER","Windows MultiPoint Server Standard (full installation)"},
        new object[]{77,"PRODUCT_MULTIPOINT_PREMIUM_SERVER","Windows MultiPoint Server Premium (full installation)"},
        new object[]{48,"PRODUCT_PROFESSIONAL","Professional"},
        new object[]{69,"PRODUCT_PROFESSIONAL_E","Not supported"},
        new object[]{49,"PRODUCT_PROFESSIONAL_N","Professional N"},
        new object[]{103,"PRODUCT_PROFESSIONAL_WMC","Professional with Media Center"},
        new object[]{54,"PRODUCT_SB_SOLUTION_SERVER_EM","Server For SB Solutions EM"},
        new object[]{51,"PRODUCT_SERVER_FOR_SB_SOLUTIONS","Server For SB Solutions"},
        new object[]{55,"PRODUCT_SERVER_FOR_SB_SOLUTIONS_EM","Server For SB Solutions EM"},
        new object[]{24,"PRODUCT_SERVER_FOR_SMALLBUSINESS","Windows Server 2008 for Windows Essential Server Solutions"},
        new object[]{35,"PRODUCT_SERVER_FOR_SMALLBUSINESS_V","Windows Server 2008 without Hyper-V for Windows Essential Server Solutions"},
        new object[]{33,"PRODUCT_SERVER_FOUNDATION","Server Foundation"},
        new object[]{50,"PRODUCT_SB_SOLUTION_SERVER","Windows Small Business Server 2011 Essentials"},
        new object[]{9,"PRODUCT_SMALLBUSINESS_SERVER","Windows Small Business Server"},
        new object[]{25,"PRODUCT_SMALLBUSINESS_SERVER_PREMIUM","Small Business Server Premium"},
        new object[]{63,"PRODUCT_SMALLBUSINESS_SERVER_PREMIUM_CORE","Small Business Server Premium (core installation)"},
        new object[]{56,"PRODUCT_SOLUTION_EMBEDDEDSERVER","Windows MultiPoint Server"},
        new object[]{79,"PRODUCT_STANDARD_EVALUATION_SERVER","Server Standard (evaluation installation)"},
        new object[]{7,"PRODUCT_STANDARD_SERVER","Server Standard"},
        new object[]{13,"PRODUCT_STANDARD_SERVER_CORE","Server Standard (core installation)"},
        new object[]{36,"PRODUCT_STANDARD_SERVER_V","Server Standard without Hyper-V"},
        new object[]{40,"PRODUCT_STANDARD_SERVER_CORE_V","Server Standard without Hyper-V (core installation)"},
        new object[]{52,"PRODUCT_STANDARD_SERVER_SOLUTIONS","Server Solutions Premium"},
        new object[]{53,"PRODUCT_STANDARD_SERVER_SOLUTIONS_CORE","Server Solutions Premium (core installation)"},
        new object[]{11,"PRODUCT_STARTER","Starter"},
        new object[]{66,"PRODUCT_STARTER_E","Not supported"},
        new object[]{47,"PRODUCT_STARTER_N","Starter N"},
        new object[]{23,"PRODUCT_STORAGE_ENTERPRISE_SERVER","Storage Server Enterprise"},
        new object[]{46,"PRODUCT_STORAGE_ENTERPRISE_SERVER_CORE","Storage Server Enterprise (core installation)"},
        new object[]{20,"PRODUCT_STORAGE_EXPRESS_SERVER","Storage Server Express"},
        new object[]{43,"PRODUCT_STORAGE_EXPRESS_SERVER_CORE","Storage Server Express (core installation)"},
        new object[]{96,"PRODUCT_STORAGE_STANDARD_EVALUATION_SERVER","Storage Server Standard (evaluation installation)"},
        new object[]{21,"PRODUCT_STORAGE_STANDARD_SERVER","Storage Server Standard"},
        new object[]{44,"PRODUCT_STORAGE_STANDARD_SERVER_CORE","Storage Server Standard (core installation)"},
        new object[]{95,"PRODUCT_STORAGE_WORKGROUP_EVALUATION_SERVER","Storage Server Workgroup (evaluation installation)"},
        new object[]{22,"PRODUCT_STORAGE_WORKGROUP_SERVER","Storage Server Workgroup"},
        new object[]{45,"PRODUCT_STORAGE_WORKGROUP_SERVER_CORE","Storage Server Workgroup (core installation)"},
        new object[]{0,"PRODUCT_UNDEFINED","An unknown product"},
        new object[]{1,"PRODUCT_ULTIMATE","Ultimate"},
        new object[]{71,"PRODUCT_ULTIMATE_E","Not supported"},
        new object[]{28,"PRODUCT_ULTIMATE_N","Ultimate N"},
        new object[]{17,"PRODUCT_WEB_SERVER","Web Server (full installation)"}
    };

    /// <summary>
    /// Returns the number of rows in the table, which Lookup uses as its loop bound.
    /// </summary>
    public static int Length()
    {
        return _array.Length;
    }

    /// <summary>
    /// Does a linear search of the table and returns on the first row whose product type equals id.
    /// An id with no row gives string.Empty rather than null or an exception.
    /// </summary>
    public static String Lookup(int id)
    {
        for (int counter = 0; counter < WIN_EDITIONS.Length(); counter++)
        {
            // This is an unboxing cast, so it succeeds only because every first cell was boxed
            // from an int.
            if ((Int32)WIN_EDITIONS._array[counter][0] == id)
            {
                string mid = (string)WIN_EDITIONS._array[counter][1];
                string last = (string)WIN_EDITIONS._array[counter][2];

                // Joins the constant name and the label with one space. For example, id 6 gives
                // "PRODUCT_BUSINESS Business", and id 0 gives "PRODUCT_UNDEFINED An unknown
                // product".
                return string.Format(@"{0} {1}", mid, last);
            }
        }
        // Reached when no row matches, so callers must be ready for an empty result, not only for
        // known edition names.
        return string.Empty;
    }

    /// <summary>
    /// Returns the Lookup text for the current machine's product type. It throws a plain Exception
    /// only when GetVersionEx reports failure; an unlisted product type comes back as an empty
    /// string.
    /// </summary>
    public static string Identify()
    {
        OsVersionInfoEx osVersionInfo = new OsVersionInfoEx();

        // GetVersionEx reads this size field to tell which structure layout it was given.
        // Marshal.SizeOf measures the unmanaged layout, including the 128-char inline buffer,
        // rather than the managed size.
        osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(osVersionInfo);

        // Stops here on failure, because the version fields would otherwise still be zero and
        // would be passed on to GetProductInfo.
        if (!GetVersionEx(ref osVersionInfo))
        {
            throw new Exception("Could not determine OS Version");
        }

        Int32 ProductID;
        // The major and minor versions are uint and are cast to Int32 explicitly. The ushort
        // service pack fields widen to Int32 implicitly.
        GetProductInfo((Int32)osVersionInfo.dwMajorVersion, (Int32)osVersionInfo.dwMinorVersion, osVersionInfo.wServicePackMajor, osVersionInfo.wServicePackMinor, out ProductID);

        // Translates the product type returned through ProductID into text, which may be empty if
        // the table has no matching row.
        return WIN_EDITIONS.Lookup(ProductID);
    }


    /// <summary>
    /// Sequential layout keeps the fields in declaration order, so the unmanaged memory matches
    /// what GetVersionEx writes. The Ansi character set makes szCSDVersion a single-byte character
    /// buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct OsVersionInfoEx
    {
        public int dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;

        /// <summary>
        /// ByValTStr with SizeConst 128 embeds a fixed 128-character buffer inside the structure
        /// instead of a pointer, which keeps the fields after it at the offsets the OS writes to.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        /// <summary>
        /// Identify passes these two service pack numbers on to GetProductInfo.
        /// </summary>
        public ushort wServicePackMajor;
        public ushort wServicePackMinor;
        public ushort wSuiteMask;
        /// <summary>
        /// Declared as a byte, so together with wReserved it takes one byte each in the marshaled
        /// layout, and the total size reported through dwOSVersionInfoSize includes them.
        /// </summary>
        public byte wProductType;
        public byte wReserved;
    }
}

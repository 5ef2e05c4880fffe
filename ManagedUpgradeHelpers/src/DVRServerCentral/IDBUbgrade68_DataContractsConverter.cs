using System;
using System.Runtime.InteropServices;

namespace DVRServerCentral
{
    /// <summary>
    /// The Guid, DispIds and BStr marshaling must match what COM callers were built against.
    /// Changing any of them breaks those callers.
    /// </summary>
    [Guid("02BE3290-4FE4-4F82-90B3-EE03DB3105BA")]
    [TypeIdentifier]
    [ComImport()]
    public interface IDBUbgrade68_DataContractsConverter
    {
        //
        // Summary:
        //     Converts data contract to DVR-Central serialized layout that is identified by
        //     server guid and being part of a full system guid.
        //
        // Parameters:
        //   sServerGuid:
        //     Guid of the video server whose view ports are converted
        //
        //   sDataContract:
        //     Serialized layout data contract
        //
        //   psSerializedData:
        //     DVR-Central serialized layout
        //
        // Returns:
        //     Void
        [DispId(1)]
        void ConvertLayout([In][MarshalAs(UnmanagedType.BStr)] string sServerGuid, [In][MarshalAs(UnmanagedType.BStr)] string sDataContract, [MarshalAs(UnmanagedType.BStr)] out string psSerializedData);

        //
        // Summary:
        //     Converts data contract to DVR-Central video wall.
        //
        // Parameters:
        //   sDataContract:
        //     Data contract
        //
        //   psSerializedData:
        //     DVR-Central serialized video wall
        //
        // Returns:
        //     Void
        [DispId(2)]
        void ConvertVideoWall([In][MarshalAs(UnmanagedType.BStr)] string sDataContract, [MarshalAs(UnmanagedType.BStr)] out string psSerializedData);

    }
}

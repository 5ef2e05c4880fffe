using System;
using ManagedUpgradeHelpers.V68;
using ManagedUpgradeHelpers.V68.DataContracts;
using Quanelin.Serialization;

namespace ManagedUpgradeHelpersExample
{
    /// <summary>
    /// Does what the server's database upgrade does with ManagedUpgradeHelpers: hands a stored layout data
    /// contract (for one server) and a stored video-wall data contract to the converter's two COM
    /// methods (DispId 1 and 2, called here directly), and prints what comes back.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // Two servers are used so that the layout holds a viewport of the server being
            // converted and one of another server.
            var thisServer = new Guid("6A0F8E1C-3B52-4C1D-9E07-2F4B8D6A1C33");
            var otherServer = new Guid("D1B0C2A4-7E6F-4A58-8B39-0C1D2E3F4A5B");

            var layout = new LayoutDataContract { Title = "Entrance", RowCount = 1, ColumnCount = 2 };
            // Positions and sizes are fractions of the layout. The gate spans X 0 to 0.5 and the
            // second viewport spans 0.5 to 1, filling the one-row, two-column grid.
            var gate = new LayoutViewPortDataContract { ServerIdentifier = thisServer, ResourceIdentifier = 7, X = 0, Y = 0, Width = 0.5, Height = 1 };
            gate.CustomData.Add(new ViewPortExtendedDataContract { IsLocked = true });
            gate.CustomData.Add(new LiveViewModelPresetDataContract { PresetIdentifier = "Gate" });
            layout.ViewPorts.Add(gate);
            layout.ViewPorts.Add(new LayoutViewPortDataContract { ServerIdentifier = otherServer, ResourceIdentifier = 3, X = 0.5, Y = 0, Width = 0.5, Height = 1 });
            var layoutData = new DataContractsStorage();
            layoutData.Add(layout);

            var wall = new VideoWallDataContract { RowCount = 1, ColumnCount = 2 };
            wall.Screens.Add(new VideoWallScreenDataContract { Identifier = 1, Title = "Left", X = 0, Y = 0, Width = 1920, Height = 1080 });
            // The right screen starts at X 1920, the left screen's width, so the wall is 3840 by
            // 1080.
            wall.Screens.Add(new VideoWallScreenDataContract { Identifier = 2, Title = "Right", X = 1920, Y = 0, Width = 1920, Height = 1080 });
            var wallData = new DataContractsStorage();
            wallData.Add(wall);

            var converter = new DataContractsConverter();
            string result;

            // The same data and result variables are reused for both calls. Each call returns its
            // output only through result.
            string data = Serializer.Serialize(layoutData);
            Console.WriteLine("Layout data contract: " + data);
            // Format "B" gives the lower-case braced form,
            // "{6a0f8e1c-3b52-4c1d-9e07-2f4b8d6a1c33}".
            converter.ConvertLayout(thisServer.ToString("B"), data, out result);
            Console.WriteLine("Layout for server " + thisServer.ToString("B") + ": " + result);

            data = Serializer.Serialize(wallData);
            Console.WriteLine("Video-wall data contract: " + data);
            converter.ConvertVideoWall(data, out result);
            Console.WriteLine("Video wall: " + result);
        }
    }
}

/*
 * Builds data contracts in memory, serializes them through a DataContractsStorage, and feeds the
 * text to DataContractsConverter, which writes XML that the tests parse with XElement.
 * ConvertLayout takes the local server id as a string and uses it to decide how much of each pane
 * survives: a pane on that server keeps its resource id and extended data, while a pane on another
 * server keeps only its rectangle. ConvertVideoWall copies every screen. Both return an empty
 * string when the storage has no contract of the kind they read, and a bad server id makes
 * ConvertLayout throw.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using ManagedUpgradeHelpers.V68;
using ManagedUpgradeHelpers.V68.DataContracts;
using Quanelin.Serialization;
using Xunit;

namespace ManagedUpgradeHelpers.Tests
{
    public class DataContractsConverterTests
    {
        /// <summary>
        /// Panes and buttons are tagged with one of these two ids to decide what counts as local
        /// during conversion.
        /// </summary>
        static readonly Guid ThisServer = new Guid("6A0F8E1C-3B52-4C1D-9E07-2F4B8D6A1C33");
        static readonly Guid OtherServer = new Guid("D1B0C2A4-7E6F-4A58-8B39-0C1D2E3F4A5B");

        /// <summary>
        /// Builds a pane at (x, 0), 0.5 wide and 1 high, on the given server. It attaches one of
        /// each custom data kind the converter maps, plus two user buttons: one on the given server
        /// and one on OtherServer.
        /// </summary>
        static LayoutViewPortDataContract Pane(Guid server, int camera, double x)
        {
            var pane = new LayoutViewPortDataContract { ServerIdentifier = server, ResourceIdentifier = camera, X = x, Y = 0, Width = 0.5, Height = 1 };
            pane.CustomData.Add(new ViewPortExtendedDataContract { IsLocked = true });
            pane.CustomData.Add(new MaintainAspectRatioDataContract { Mode = 2 });
            pane.CustomData.Add(new DigitalPtzControllerDataContract { Zoom = 3, Mode = 1 });
            pane.CustomData.Add(new MapViewPortDataContract { X = 10, Y = 20, Width = 300, Height = 200 });
            var buttons = new UserButtonsDataContract();
            buttons.UserButtons.Add(new UserButtonsDataContract.UserButtonDataContract { ServerIdentifier = server, Identifier = 4 });
            buttons.UserButtons.Add(new UserButtonsDataContract.UserButtonDataContract { ServerIdentifier = OtherServer, Identifier = 9 });
            pane.CustomData.Add(buttons);
            pane.CustomData.Add(new LiveViewModelPresetDataContract { PresetIdentifier = "Gate" });
            return pane;
        }

        /// <summary>
        /// Wraps a single contract in a fresh storage and serializes it, giving the string form
        /// that the converter methods take as input.
        /// </summary>
        static string Store<T>(T contract) where T : class
        {
            var storage = new DataContractsStorage();
            storage.Add(contract);
            return Serializer.Serialize(storage);
        }

        [Fact]
        public void ConvertLayout_KeepsThisServersPanesWholeAndOnlyTheRectangleOfOthers()
        {
            var layout = new LayoutDataContract { RowCount = 1, ColumnCount = 2 };
            layout.ViewPorts.Add(Pane(ThisServer, 7, 0));
            layout.ViewPorts.Add(Pane(OtherServer, 8, 0.5));

            string result;
            // The "B" format writes the id in braces, while other tests pass the plain hyphenated
            // form, so both spellings are accepted as the server id.
            new DataContractsConverter().ConvertLayout(ThisServer.ToString("B"), Store(layout), out result);

            var root = XElement.Parse(result);
            Assert.Equal("1", (string)root.Attribute("RowCount"));
            Assert.Equal("2", (string)root.Attribute("ColumnCount"));
            var panes = root.Elements("LayoutViewPort").ToList();
            Assert.Equal(2, panes.Count);

            var mine = panes[0];
            Assert.Equal("7", (string)mine.Attribute("ObjectId"));
            Assert.Equal("true", (string)mine.Attribute("IsLocked"));
            Assert.Equal("2", (string)mine.Element("MaintainAspectRatio").Attribute("Mode"));
            var ptz = mine.Element("DigitalPtzPosition");
            // The test sets no pan on the PTZ contract, so 0.5 is what the conversion yields for
            // it.
            Assert.Equal("0.5", (string)ptz.Attribute("Pan"));
            Assert.Equal("3", (string)ptz.Attribute("Zoom"));
            Assert.Equal("300", (string)mine.Element("MapPosition").Attribute("Width"));
            // Only this server's button, id 4, is kept; the OtherServer button with id 9 is
            // dropped.
            Assert.Equal(new[] { "4" }, mine.Element("UserButtons").Elements("UserButton").Select(b => (string)b.Attribute("Id")));
            Assert.Equal("Gate", (string)mine.Element("PtzPreset").Attribute("Preset"));

            // The other server's pane keeps X 0.5 and width 0.5, but its ObjectId becomes 0,
            // IsLocked becomes false, and it gets no child elements, although Pane gave it the
            // same extended data as the first pane.
            var other = panes[1];
            Assert.Equal("0.5", (string)other.Attribute("X"));
            Assert.Equal("0.5", (string)other.Attribute("Width"));
            Assert.Equal("0", (string)other.Attribute("ObjectId"));
            Assert.Equal("false", (string)other.Attribute("IsLocked"));
            Assert.Empty(other.Elements());
        }

        [Fact]
        public void ConvertLayout_PaneWhoseButtonsAllBelongToOtherServersGetsNoButtons()
        {
            var layout = new LayoutDataContract { RowCount = 1, ColumnCount = 1 };
            var pane = new LayoutViewPortDataContract { ServerIdentifier = ThisServer, ResourceIdentifier = 1, Width = 1, Height = 1 };
            var buttons = new UserButtonsDataContract();
            buttons.UserButtons.Add(new UserButtonsDataContract.UserButtonDataContract { ServerIdentifier = OtherServer, Identifier = 9 });
            pane.CustomData.Add(buttons);
            layout.ViewPorts.Add(pane);

            string result;
            new DataContractsConverter().ConvertLayout(ThisServer.ToString(), Store(layout), out result);

            // When every user button belongs to another server, the pane gets no UserButtons
            // element at all rather than an empty one.
            Assert.Empty(XElement.Parse(result).Element("LayoutViewPort").Elements());
        }

        [Fact]
        public void ConvertVideoWall_CopiesEveryScreen()
        {
            var wall = new VideoWallDataContract { RowCount = 1, ColumnCount = 2 };
            wall.Screens.Add(new VideoWallScreenDataContract { Identifier = 1, Title = "Left", X = 0, Y = 0, Width = 1920, Height = 1080 });
            wall.Screens.Add(new VideoWallScreenDataContract { Identifier = 2, Title = "Right", X = 1920, Y = 0, Width = 1920, Height = 1080 });

            string result;
            new DataContractsConverter().ConvertVideoWall(Store(wall), out result);

            var root = XElement.Parse(result);
            Assert.Equal("VideoWall", root.Name.LocalName);
            Assert.Equal("2", (string)root.Attribute("ColumnCount"));
            var screens = root.Elements("VideoWallScreen").ToList();
            // Screens come out in the order they were added, with the identifier written as Id and
            // positions unchanged; for example, the right screen keeps X 1920.
            Assert.Equal(new[] { "Left", "Right" }, screens.Select(s => (string)s.Attribute("Title")));
            Assert.Equal("1920", (string)screens[1].Attribute("X"));
            Assert.Equal("2", (string)screens[1].Attribute("Id"));
        }

        [Fact]
        public void StorageWithoutTheContract_GivesEmptyResult()
        {
            var converter = new DataContractsConverter();
            // A storage holding only a ViewPortExtendedDataContract has neither a layout nor a
            // video wall, so both outputs are the empty string and nothing is thrown.
            var data = Store(new ViewPortExtendedDataContract { IsLocked = true });
            string layout, wall;

            converter.ConvertLayout(ThisServer.ToString(), data, out layout);
            converter.ConvertVideoWall(data, out wall);

            Assert.Equal(string.Empty, layout);
            Assert.Equal(string.Empty, wall);
        }

        [Fact]
        public void ConvertLayout_MalformedServerGuidThrows()
        {
            var data = Store(new LayoutDataContract());
            string result;

            // A server id that is not a GUID throws FormatException, and a null id throws
            // ArgumentNullException.
            Assert.Throws<FormatException>(() => new DataContractsConverter().ConvertLayout("not-a-guid", data, out result));
            Assert.Throws<ArgumentNullException>(() => new DataContractsConverter().ConvertLayout(null, data, out result));
        }
    }
}

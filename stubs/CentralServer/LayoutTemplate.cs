// Stand-in for the central server client library's LayoutTemplate: a grid of view ports layouts are built on.
using System.Collections.Generic;

namespace CentralServer
{
    public class LayoutTemplate : CsResource
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.LayoutTemplate; } }

        public override ResourceType Type { get { return ResourceType.LayoutTemplate; } }

        public int ColumnCount { get; set; }

        public int RowCount { get; set; }

        public List<LayoutViewPort> Screens { get; set; } = new List<LayoutViewPort>();

        public List<LayoutViewPort> GetScreens() { return CsObjectSerializer.Copy(Screens ?? new List<LayoutViewPort>()); }

        public void SetScreens(IEnumerable<LayoutViewPort> screens) { Screens = CsObjectSerializer.Copy(new List<LayoutViewPort>(screens)); }
    }
}

// Stand-in for the central server client library's RenderModeInfoEventArgs: the render modes a view port offers.
using System.Collections.Generic;

namespace Quanelin
{
    public class RenderModeInfoEventArgs : System.EventArgs
    {
        public List<string> Modes { get; set; } = new List<string>();

        public string Current { get; set; }
    }
}

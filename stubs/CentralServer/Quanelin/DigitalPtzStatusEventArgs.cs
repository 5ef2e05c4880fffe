// Stand-in for the central server client library's DigitalPtzStatusEventArgs: the digital PTZ state of a view port.
namespace Quanelin
{
    public class DigitalPtzStatusEventArgs : System.EventArgs
    {
        public bool IsEnabled { get; set; }

        public double Zoom { get; set; }
    }
}

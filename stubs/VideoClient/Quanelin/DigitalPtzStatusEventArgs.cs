// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the digital zoom state of a view port.
using System;

namespace Quanelin
{
    public class DigitalPtzStatusEventArgs : EventArgs
    {
    }
}

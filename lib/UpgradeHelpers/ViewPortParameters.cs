/*
 * Gives each pane setting its own class, so LayoutViewPort can leave any of them null when unset.
 * Converter writes all properties of a set one as attributes of one element, with numbers in
 * invariant form.
 */
namespace UpgradeHelpers.V68
{
    /// <summary>
    /// The view settings a DVR-Central layout pane can carry, one class per kind.
    /// </summary>
    public static class ViewPortParameters
    {
        public class MaintainAspectRatio
        {
            public int Mode { get; set; }
        }

        public class DigitalPtzPosition
        {
            public double Pan { get; set; }

            public double Tilt { get; set; }

            public double Zoom { get; set; }

            public int Mode { get; set; }
        }

        public class MapPosition
        {
            public double X { get; set; }

            public double Y { get; set; }

            public double Width { get; set; }

            public double Height { get; set; }
        }

        public class UserButton
        {
            public int Id { get; set; }
        }

        public class PtzPreset
        {
            /// <summary>
            /// Converter writes null as an empty Preset attribute, so null and an empty name give
            /// the same text.
            /// </summary>
            public string Preset { get; set; }
        }
    }
}

/*
 * Holds one layout pane for Converter.Convert(VisualLayout), which always writes Rect, ObjectId
 * and IsLocked. Each view setting can change only through its Set method and is written as its own
 * child element only when it is not null, so passing null to a setter drops that element from the
 * output.
 */
using System.Collections.Generic;
using System.Windows;

namespace UpgradeHelpers.V68
{
    /// <summary>
    /// One pane of a DVR-Central layout: its rectangle, the camera shown (ObjectId) and the view
    /// settings set on it. A setting never set stays null.
    /// </summary>
    public class LayoutViewPort
    {
        public Rect Rect { get; set; }

        public int ObjectId { get; set; }

        public bool IsLocked { get; set; }

        public ViewPortParameters.MaintainAspectRatio MaintainAspectRatio { get; private set; }

        public ViewPortParameters.DigitalPtzPosition DigitalPtzPosition { get; private set; }

        public ViewPortParameters.MapPosition MapPosition { get; private set; }

        public List<ViewPortParameters.UserButton> UserButtons { get; private set; }

        public ViewPortParameters.PtzPreset PtzPreset { get; private set; }

        public void SetMaintainAspectRatio(ViewPortParameters.MaintainAspectRatio value)
        {
            MaintainAspectRatio = value;
        }

        public void SetDigitalPtzPosition(ViewPortParameters.DigitalPtzPosition value)
        {
            DigitalPtzPosition = value;
        }

        public void SetMapPosition(ViewPortParameters.MapPosition value)
        {
            MapPosition = value;
        }

        /// <summary>
        /// The list is stored as given, not copied, so buttons added to it later still appear in
        /// the output; an empty list gives an empty UserButtons element, while null gives none.
        /// </summary>
        public void SetUserButtons(List<ViewPortParameters.UserButton> value)
        {
            UserButtons = value;
        }

        public void SetPtzPreset(ViewPortParameters.PtzPreset value)
        {
            PtzPreset = value;
        }
    }
}

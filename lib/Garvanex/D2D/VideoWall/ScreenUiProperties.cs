/*
 * Shows a screen's title and number in the property grid. Only the title can be edited, and
 * writing it raises Updated.
 */
using System.ComponentModel;

namespace Garvanex.D2D.VideoWall
{
    /// <summary>The properties of a video wall screen in the property grid.</summary>
    public class ScreenUiProperties : UiProperties<Screen>
    {
        public ScreenUiProperties(Screen owner) : base(owner)
        {
        }

        [Category("Appearance")]
        public string Title
        {
            get { return Owner.Title; }
            set
            {
                Owner.Title = value;
                OnUpdated();
            }
        }

        [Category("Appearance")]
        public int Index
        {
            // There is no setter, so the grid shows the number read-only; VideoWallController's
            // Add assigns it.
            get { return Owner.Index; }
        }
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Garvanex.Controls.NavBar;

namespace Garvanex.Views
{
    /// <summary>
    /// A navigation bar on the left and, beside it, the views it chooses between: NavBarManager fills the bar from
    /// view models, ViewCollection shows the chosen view.
    /// </summary>
    public class NavigatableViewsControl : XtraUserControl
    {
        private readonly GarvanexNavBarControl _navBar;
        private readonly Panel _topBorder;
        private bool _isNavigatorTopBorderVisible;

        public NavigatableViewsControl()
        {
            ViewCollection = new ViewCollection { Dock = DockStyle.Fill, Name = "_viewCollection" };
            _navBar = new GarvanexNavBarControl
            {
                Dock = DockStyle.Left,
                Width = 220,
                Name = "_navBar",
                LinkSelectionMode = LinkSelectionModeType.OneInControl,
                PaintStyleKind = NavBarViewKind.NavigationPane
            };
            _topBorder = new Panel { Dock = DockStyle.Top, Height = 1, BackColor = SystemColors.ControlDark, Visible = false };
            Controls.Add(ViewCollection);
            Controls.Add(_navBar);
            Controls.Add(_topBorder);
            NavBarManager = new GarvanexNavBarManager(_navBar);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexNavBarManager NavBarManager { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewCollection ViewCollection { get; private set; }

        /// <summary>The navigation bar itself (for its pane options).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexNavBarControl Navigator
        {
            get { return _navBar; }
        }

        /// <summary>Whether the navigation bar is shown (without it only the active view shows).</summary>
        [DefaultValue(true)]
        public bool IsNavBarVisible
        {
            get { return _navBar.Visible; }
            set { _navBar.Visible = value; }
        }

        /// <summary>Whether a thin line is drawn above the navigation bar and the views.</summary>
        [DefaultValue(false)]
        public bool IsNavigatorTopBorderVisible
        {
            get { return _isNavigatorTopBorderVisible; }
            set
            {
                _isNavigatorTopBorderVisible = value;
                _topBorder.Visible = value;
            }
        }
    }
}

/*
 * Code-behind for a user control whose only work here is loading its markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace CSM.AdministrationTool.Visibility
{
    /// <summary>
    /// Interaction logic for VisibilityItemsListView.xaml
    /// </summary>
    public partial class VisibilityItemsListView : UserControl
    {
        public VisibilityItemsListView()
        {
            InitializeComponent();
        }
    }
}

/*
 * Hosts the data source dialog, creating its view model right after the designer layout.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public partial class DataSourceView : MultiDetailPageView
    {
        public DataSourceView()
        {
            InitializeComponent();

            ViewModel = new DataSourceDialogViewModel();
        }
    }
}

/*
 * Bulk-edit channel dialog page that takes all behaviour from MultiDetailPageView, adding only
 * designer resources.
 */
using System.Windows.Forms;
using Garvanex.Shell.Views;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    public partial class ChannelView : MultiDetailPageView
    {
        public ChannelView()
        {
            InitializeComponent();
        }
    }
}

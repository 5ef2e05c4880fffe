using System.Windows.Forms;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

using Garvanex.Views;

using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.User
{
	public partial class UserView : CSGarvanexObjectView
	{
	}
}

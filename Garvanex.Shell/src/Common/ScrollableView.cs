/*
 * Hosts a panel inside a scrollable container that fills the control.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Common
{
	public partial class ScrollableView : GarvanexXtraUserControl
	{
		public ScrollableView()
		{
			InitializeComponent();
		}
	}
}

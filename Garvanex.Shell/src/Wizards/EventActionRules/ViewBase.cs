/*
 * Builds the designer-laid-out view and its header control through InitializeComponent.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	public partial class ViewBase : GarvanexXtraUserControl
	{
		public ViewBase()
		{
			InitializeComponent();
		}
	}
}

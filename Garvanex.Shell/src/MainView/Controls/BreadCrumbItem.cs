/*
 * Holds the display text of one breadcrumb entry.
 */
namespace Garvanex.Shell.Views.MainView.Controls
{
  public class BreadCrumbItem
  {
    public string Text { get; set; }
  }
}

/*
 * Describes one detail view entry: an image and text for display, a factory that CreateView calls
 * to build and keep the view, and delegates deciding visibility and enablement.
 */
using System;
using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
  public class ViewInfo
  {
    public Image Image { get; set; }

    public string Text { get; set; }

    public Func<IView> Activator { get; set; }

    public void CreateView()
    {
      // View stays null until this runs; each call replaces it with a new instance.
      this.View = this.Activator();
    }

    public IView View { get; private set; }

    public Func<bool> IsVisibleDelegate { get; set; }

    public Func<bool> IsEnabledDelegate { get; set; }
  }
}

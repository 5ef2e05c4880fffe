/*
 * Hosts the object view for a recording profile: the constructor registers one Details page and
 * sets a RecordingProfileViewModel as the view's model. Each time the page's Activator is called,
 * it builds a new RecordingProfileDetailView with its own RecordingProfileDetailViewModel inside a
 * captioned wrapper.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
  using Garvanex.Shell.Helpers;
  using Garvanex.Shell.Properties;
  using CentralServer;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

  public class RecordingProfileView : CSGarvanexObjectView
  {
    private IContainer components = null;

    public RecordingProfileView()
    {
      InitializeComponent();

      // Only the Activator delegate is stored here; the wrapper, view and view model are created
      // when it is called.
      ViewInfos.Add(PageViewType.Details,
                    new ViewInfo
                    {
                      Text = Resources.RecordingProfileView_Text,
                      Image = ImageHelper.GetImage16(ImageType.ResourceResourcemoduleRflayer),
                      Activator = () => new ViewWrapper
                                        {
                                          View = new RecordingProfileDetailView
                                                 {
                                                   ViewModel =
                                                     new RecordingProfileDetailViewModel()
                                                 },
                                          Caption = Resources.RecordingProfileView_Caption
                                        }
                    });

      ViewModel = new RecordingProfileViewModel();
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only on an explicit dispose, where disposing is true, and
      // only if the container exists.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordingProfileView));
        this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RecordingProfileView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

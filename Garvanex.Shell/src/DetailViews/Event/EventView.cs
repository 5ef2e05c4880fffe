/*
 * Registers one page for each event type the shell can show: unknown, digital input, VCA, external
 * service and scheduled events. Each page shares the same text, 16-pixel server image and caption.
 * Its Activator builds a ViewWrapper around the matching detail view, paired with a new view model
 * of its own. Once the pages are registered, the view gets an EventViewModel as its own view
 * model.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class EventView : CSGarvanexObjectView
    {
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public EventView()
        {
            // Runs before any page is registered, so resources and layout are applied first.
            InitializeComponent();

            // Each Activator call builds a fresh view and view model, so no activations share
            // state.
            ViewInfos.Add(PageViewType.UnknownEvent,
                          new ViewInfo
                          {
                              Text = Properties.Resources.EventView_Text,
                              Image = Helpers.ImageHelper.GetImage16(ImageType.Server_Server_16),
                              Activator =
                                  () => new Garvanex.Views.ViewWrapper
                                  {
                                      View = new UnknownEventDetailView { ViewModel = new UnknownEventDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                                      Caption = Properties.Resources.EventView_Caption
                                  }
                          });

            ViewInfos.Add(PageViewType.DigitalInputEvent,
                          new ViewInfo
                          {
                              Text = Properties.Resources.EventView_Text,
                              Image = Helpers.ImageHelper.GetImage16(ImageType.Server_Server_16),
                              Activator =
                                  () => new Garvanex.Views.ViewWrapper
                                  {
                                      View = new DigitalInputEventDetailView { ViewModel = new DigitalInputEventDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                                      Caption = Properties.Resources.EventView_Caption
                                  }
                          });

            ViewInfos.Add(PageViewType.VcaEvent,
                          new ViewInfo
                          {
                              Text = Properties.Resources.EventView_Text,
                              Image = Helpers.ImageHelper.GetImage16(ImageType.Server_Server_16),
                              Activator =
                                  () => new Garvanex.Views.ViewWrapper
                                  {
                                      View = new VcaEventDetailView { ViewModel = new VcaEventDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                                      Caption = Properties.Resources.EventView_Caption
                                  }
                          });

            ViewInfos.Add(PageViewType.ExternalServiceEvent,
                          new ViewInfo
                          {
                              Text = Properties.Resources.EventView_Text,
                              Image = Helpers.ImageHelper.GetImage16(ImageType.Server_Server_16),
                              Activator =
                                  () => new Garvanex.Views.ViewWrapper
                                  {
                                      View = new ExternalServiceDetailView { ViewModel = new ExternalServciceEventDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                                      Caption = Properties.Resources.EventView_Caption
                                  }
                          });

            ViewInfos.Add(PageViewType.ScheduledEvent,
                          new ViewInfo
                          {
                              Text = Properties.Resources.EventView_Text,
                              Image = Helpers.ImageHelper.GetImage16(ImageType.Server_Server_16),
                              Activator =
                                  () => new Garvanex.Views.ViewWrapper
                                  {
                                      View = new ScheduledEventDetailView { ViewModel = new ScheduledEventDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                                      Caption = Properties.Resources.EventView_Caption
                                  }
                          });

            ViewModel = new EventViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the resources stored for User.UserView to this control and sets its Name, with
        /// layout suspended so the changes take effect in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(User.UserView));

            this.SuspendLayout();

            resources.ApplyResources(this, "$this");
            this.Name = "UserView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

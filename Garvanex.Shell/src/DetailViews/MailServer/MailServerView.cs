/*
 * Shell view for a mail server resource. Its constructor registers a single Details page and sets
 * a MailServerViewModel as the view model. The page's Activator builds a new MailServerDetailView
 * with a new MailServerDetailViewModel on every call, so view state is not shared between
 * activations.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public class MailServerView : CSGarvanexObjectView
    {
        IContainer components;

        public MailServerView()
        {
            InitializeComponent();

            // Text and Image describe the page entry. The wrapper's Caption is set separately from
            // Text.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Garvanex.Shell.Properties.Resources.MailServerView_Text,
                Image = ImageHelper.GetImage16(ImageType.MailServer),
                Activator = () => new ViewWrapper
                {

                    View = new MailServerDetailView { ViewModel = new MailServerDetailViewModel(), Margin = new Padding(0) },
                    Caption = Garvanex.Shell.Properties.Resources.MailServerView_Caption
                }
            });

            ViewModel = new MailServerViewModel();
        }

        /// <summary>
        /// components is only disposed when non-null and disposing is true, then the base view
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UserView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "UserView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

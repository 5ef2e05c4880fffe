/*
 * Builds the server editor shell: it registers a Details page whose Activator creates a
 * ServerDetailView bound to a new ServerDetailViewModel, and gives the shell a ServerViewModel
 * that decides which pages exist and when they are shown.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Activator is a factory, so each call yields a new view and a new view model rather than
        /// a shared instance; the page text, caption and 16-pixel server icon come from resources.
        /// </summary>
        public ServerView()
        {
            InitializeComponent();

            // create child view infos

            ViewInfos.Add(PageViewType.Details, new ViewInfo
                                                    {
                                                        Text = Resources.ServerView_Text,
                                                        Image = ImageHelper.GetImage16(ImageType.Server),
                                                        Activator =
                                                            () => new ViewWrapper
                                                                    {
                                                                        View =
                                                                            new ServerDetailView
                                                                                {
                                                                                    ViewModel =
                                                                                        new ServerDetailViewModel()
                                                                                }, Caption = Resources.ServerView_Caption
                                                            }
                                                    });


            // create own view model

            ViewModel = new ServerViewModel();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base view
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only names the control and sets inherited scaling; no child controls are created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ServerView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

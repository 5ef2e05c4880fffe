/*
 * Registers one details page for a video wall, built on demand as a VideoWallDetailView inside a
 * captioned wrapper, and pairs this view with a VideoWallViewModel.
 */
using System;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components;

        public VideoWallView()
        {
            InitializeComponent();

            // Each call of the activator creates a new detail view, so no detail view is built
            // when this view is constructed.
            ViewInfos.Add( PageViewType.Details,
                           new ViewInfo
                           {
                               Text = Resources.VideoWallView_Text,
                               Image = ImageHelper.GetImage16( ImageType.VideoWall ),
                               Activator = () => new ViewWrapper
                               {
                                   View = new VideoWallDetailView(),
                                   Caption = Resources.VideoWallView_Caption
                               }
                           } );

            ViewModel = new VideoWallViewModel();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true and they exist, and the base
            // class is called in every case.
            if(disposing &&
               (components != null))
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // VideoWallView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Name = "VideoWallView";
            ResumeLayout( false );
            PerformLayout();
        }
    }
}

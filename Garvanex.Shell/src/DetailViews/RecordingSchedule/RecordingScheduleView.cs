/*
 * Sets up a recording-schedule object view with one Details page: the constructor applies the
 * designer layout, registers the page's title, 16-pixel icon and a factory for its content, then
 * attaches a new view model.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using V = Garvanex.ImageType;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// View for a recording schedule, showing a single details page.
    /// </summary>
    public class RecordingScheduleView : CSGarvanexObjectView
    {
        private IContainer components;

        public RecordingScheduleView()
        {
            InitializeComponent();

            // The Activator lambda builds a new RecordingScheduleDetailView wrapper each time it
            // is invoked, rather than reusing one instance.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.RecordingScheduleView_Text,
                Image = ImageHelper.GetImage16(V.utility_16x16),
                Activator = () => new ViewWrapper {View = new RecordingScheduleDetailView(), Caption = Resources.RecordingScheduleView_Caption} 
            });
            ViewModel = new RecordingScheduleViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Applies the designer resources stored under "$this" to the control while layout is
        /// suspended, so layout is recalculated once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingScheduleView));
            SuspendLayout();
            // 
            // RecordingScheduleView
            // 
            resources.ApplyResources(this, "$this");
            Name = "RecordingScheduleView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

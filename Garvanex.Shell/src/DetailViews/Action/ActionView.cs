/*
 * Builds the action detail screen by registering one detail page for each action page type, then
 * attaching an ActionViewModel whose action type decides which registered page is shown. Each
 * entry pairs a page type with the same details caption and 16-pixel icon, and an Activator
 * delegate that builds the page only when invoked. Each call to an Activator creates a new detail
 * view with its own new detail view model, wrapped in a ViewWrapper. Pages for two action types
 * are built from the same view class as another type, and differ only in the view model they get.
 * The view model is assigned after all 17 entries are in ViewInfos.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using CentralServer;
using Garvanex.Shell.ViewModels.DetailViewModels.Actions;

namespace Garvanex.Shell.Views.DetailViews.Action {
    /// <summary>
    /// Container view for a single action; the page-specific editing is done by the detail views
    /// created through the ViewInfos activators.
    /// </summary>
    public class ActionView : CSGarvanexObjectView {
        /// <summary>
        /// Disposed in Dispose only when it has been assigned; the shown InitializeComponent does
        /// not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Registers 17 page types, one per key of the view model's action-type map, including the
        /// external service page. The view model only offers that page when the session has the
        /// external services feature.
        /// </summary>
        public ActionView() {
            InitializeComponent();
            // The Unknown page is the fallback the view model switches to when an action type has
            // no mapping of its own. The lambda defers construction until the page is first
            // requested.
            ViewInfos.Add(PageViewType.UnknownAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new UnknownActionDetailView { ViewModel = new UnknownActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.WriteToApplicationLogAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new WriteToApplicationLogActionDetailView { ViewModel = new WriteToApplicationLogActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.WriteToAuditLogAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new WriteToAuditLogActionDetailView { ViewModel = new WriteToAuditLogActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // The main-stream and substream recording profile pages share
            // ActivateRecordingProfileActionDetailView. The ActionTypes value passed to the view
            // model constructor tells them apart.
            ViewInfos.Add(PageViewType.ActivateRecordingProfileAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new ActivateRecordingProfileActionDetailView { ViewModel = new ActivateRecordingProfileActionDetailViewModel(ActionTypes.ActivateRecordingProfile), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // The same view class as the page above, but the view model is built for
            // ActivateSubStreamRecordingProfile, so the two pages edit different action types.
            ViewInfos.Add(PageViewType.ActivateSubstreamRecordingProfileAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new ActivateRecordingProfileActionDetailView { ViewModel = new ActivateRecordingProfileActionDetailViewModel(ActionTypes.ActivateSubStreamRecordingProfile), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.SendMailAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new SendMailActionDetailView { ViewModel = new SendMailActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // Reuses SendMailActionDetailView. Only the view model differs, so the
            // mail-and-snapshot page shows the mail layout driven by
            // SendMailAndSnapshotDetailViewModel.
            ViewInfos.Add(PageViewType.SendMailAndSnapshotAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new SendMailActionDetailView { ViewModel = new SendMailAndSnapshotDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.RunProgramAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new RunProgramActionDetailView { ViewModel = new RunProgramActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.ActivatePtzPresetAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new ActivatePtzPresetActionDetailView { ViewModel = new ActivatePtzPresetActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.ControlDigitalOutputAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new ControlDigitalOutputActionDetailView { ViewModel = new ControlDigitalOutputActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.PopupObjectAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new PopupObjectActionDetailView { ViewModel = new PopupObjectActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.HighlightOnMapAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new HighlightOnMapActionDetailView { ViewModel = new HighlightOnMapActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // Besides SendHttpRequest, the view model also routes ExternalService actions to this
            // page when the external services feature is absent.
            ViewInfos.Add(PageViewType.SendHttpRequestAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new SendHttpRequestActionDetailView { ViewModel = new SendHttpRequestActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.SnmpTrapAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new SnmpTrapActionDetailView { ViewModel = new SnmpTrapActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.CreateBookmarkAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new CreateBookmarkActionDetailView { ViewModel = new CreateBookmarkActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            ViewInfos.Add(PageViewType.SendEventToClientAction, new ViewInfo
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new SendEventToClientActionDetailView { ViewModel = new SendEventToClientActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // Registered whether or not the external services feature is present. Without the
            // feature, no action type maps to this page, so no page view model info exists for it.
            ViewInfos.Add(PageViewType.ExternalServiceAction, new ViewInfo {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Users),
                Activator = () => new ViewWrapper { View = new ExternalServiceActionDetailView { ViewModel = new ExternalServiceActionDetailViewModel(), Margin = new System.Windows.Forms.Padding(0, 0, 0, 0) }, Caption = Resources.ActionView_Str_Details }
            });
            // Set only after every page type is in ViewInfos.
            ViewModel = new ActionViewModel();
        }

        /// <summary>
        /// Releases the optional component container, then lets the base view release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Applies the "$this" resources from the resource set of the type
        /// passed to ComponentResourceManager. The work runs between SuspendLayout and
        /// ResumeLayout(false), followed by one PerformLayout, so the layout is computed once at
        /// the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "UserView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Registers a Details page for organizations on a shared object view and attaches the organization
 * view model. The constructor first builds the designer layout, then adds a ViewInfo whose
 * Activator creates the detail view on demand, and only after that assigns the ViewModel.
 */
namespace Garvanex.Shell.Views.DetailViews.Organization
{
    using System.Windows.Forms;

    using Garvanex.Shell.Helpers;

    public class OrganizationView : CSGarvanexObjectView
    {
        #region  Private Members

        private System.ComponentModel.IContainer components;

        #endregion

        #region  Constructors and Destructors

        public OrganizationView()
        {
            InitializeComponent();

            // The Activator is a lambda, so each call builds a new ViewWrapper holding a fresh
            // OrganizationDetailView and OrganizationDetailViewModel rather than reusing one.
            ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Properties.Resources.OrganizationView_Text,
                    Image = ImageHelper.GetImage16(ImageType.OrganizationList),
                    Activator = () => new Garvanex.Views.ViewWrapper
                    {
                        View = new OrganizationDetailView { ViewModel = new OrganizationDetailViewModel() },
                        Caption = Properties.Resources.OrganizationView_Caption
                    }
                });
            
            ViewModel = new OrganizationViewModel();
        }

        #endregion

        #region  Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "OrganizationView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

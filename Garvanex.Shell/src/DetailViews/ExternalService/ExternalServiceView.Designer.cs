using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    public class ExternalServiceView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components = null;

        public ExternalServiceView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.ExternalServiceView_Text,
                Image = ImageHelper.GetImage16(ImageType.ExternalService),
                Activator = delegate { return new ViewWrapper
                {
                    View = new ExternalServiceDetailView
                    {
                        ViewModel = new ExternalServiceDetailViewModel(),
                        Margin = new System.Windows.Forms.Padding(0)
                    },
                    Caption = Resources.ExternalServiceView_Caption
                }; }
            });
            base.ViewModel = new ExternalServiceViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExternalServiceView
            // 
            this.Name = "ExternalServiceView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

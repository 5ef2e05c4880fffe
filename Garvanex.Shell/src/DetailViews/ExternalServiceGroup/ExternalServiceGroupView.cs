using System;
using System.Windows.Forms;

using Garvanex.Views;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup 
{       
    /// <summary>
    /// Localizable view.
    /// </summary>
    public class ExternalServiceGroupView : CSGarvanexObjectView
    {
        #region Constructor

        
        /// <summary>
        /// The Constructor
        /// </summary>
        public ExternalServiceGroupView()
        {
            // Designer setup runs first so the view's layout exists before any page info or view
            // model is attached.
            InitializeComponent();

            // The details page is registered with a factory delegate, so its detail view and view
            // model are built only when the page is activated, and each activation gets fresh
            // instances.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Garvanex.Shell.Properties.Resources.ExternalServiceGroupView_Text,
                Image = Garvanex.Shell.Helpers.ImageHelper.GetImage16(Garvanex.ImageType.hiddenkey),
                Activator = () => new ViewWrapper
                {
                    View = new ExternalServiceGroupDetailView
                    {
                        ViewModel = new ExternalServiceGroupDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Garvanex.Shell.Properties.Resources.ExternalServiceGroupView_Caption,
                }
            });


            // The view model is assigned last, after the details page is registered in ViewInfos.
            ViewModel = new ExternalServiceGroupViewModel(); // SET VIEW MODEL
        }    
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; disposal of the base view is left to
            // the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            // 
            // ExternalServiceGroupView
            // 
            this.Name = "ExternalServiceGroupView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


    }
}

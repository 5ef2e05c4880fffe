/*
 * Registers the network record type with the shell. The constructor adds one Details page and sets
 * NetworkViewModel, which lists the Details page type, as the view's model. The page's activator
 * builds a new NetworkDetailView with its own NetworkDetailViewModel each time it runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Network
{
    public class NetworkView : CSGarvanexObjectView
    {
        private IContainer components;

        public NetworkView()
        {
            InitializeComponent();
            // The activator is a delegate, so the detail view and its view model are constructed
            // only when the activator is invoked, not here.
            ViewInfos.Add( PageViewType.Details, new ViewInfo
            {
                Text = Resources.NetworkView_Text,
                Image = ImageHelper.GetImage16( ImageType.UserButtonActivation ),
                Activator = () => new ViewWrapper
                {
                    View = new NetworkDetailView()
                    {
                        ViewModel = new NetworkDetailViewModel(),
                        Margin = new Padding( 0 ),
                    },
                    Caption = Resources.NetworkView_Caption,
                }
            } );

            ViewModel = new NetworkViewModel();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // NetworkView
            //
            Name = "NetworkView";
            ResumeLayout( false );
            PerformLayout();
        }
    }

    public class NetworkViewModel : ResourceViewModel<CentralServer.Network>
    {
        public NetworkViewModel()
        {
            PageViewModelInfos.Add( PageViewType.Details);
        }
    }
}

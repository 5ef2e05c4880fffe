/*
 * Registers the user-button record type with the shell. It adds a Details page whose activator
 * builds a UserButtonDetailView with a fresh UserButtonDetailViewModel, and it sets a
 * UserButtonViewModel as the view's model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.UserButton {
    public class UserButtonView : CSGarvanexObjectView {
        private IContainer components;

        public UserButtonView() {
            InitializeComponent();
            // Each activation produces a new detail view with zero margin and a new view model, so
            // no edit state carries over between activations.
            ViewInfos.Add(PageViewType.Details,
                          new ViewInfo {
                              Text = Resources.UserButtonView_Text,
                              Image = ImageHelper.GetImage16(ImageType.UserButtonActivation),
                              Activator = () => new ViewWrapper {
                                  View = new UserButtonDetailView {
                                      ViewModel = new UserButtonDetailViewModel(),
                                      Margin = new Padding(0),
                                  },
                                  Caption = Resources.UserButtonView_Caption,
                              }
                          });

            ViewModel = new UserButtonViewModel();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            SuspendLayout();
            //
            // GlobalEventView
            //
            Name = "GlobalEventView";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}

/*
 * Lays out a wizard page with a user list docked left, a splitter, a resources editor filling the
 * rest, and a header with a search box on top. Binding gives the list and the editor the page view
 * model's two child view models and routes search text to the editor; unbinding undoes each of
 * these steps.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    public class UserResourcesPageView : GarvanexXtraView {
        private IContainer components;
        private ListView _listView;
        private GarvanexSplitterControl garvanexSplitterControl1;
        private PermissionsView _resourcesView;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;

        public UserResourcesPageView() {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the base ViewModel, so a view model of any other type fails here.
        /// </summary>
        public UserResourcesPageViewModel PagePageViewModel
        {
            get { return (UserResourcesPageViewModel)ViewModel; }
        }

        protected override void BindViewModel() {
            _listView.ViewModel = PagePageViewModel.ListViewModel;
            _resourcesView.ViewModel = PagePageViewModel.ResourcesViewModel;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _resourcesView.Search(e.SearchString);
        }

        /// <summary>
        /// Detaching the handler keeps a later BindViewModel from subscribing a second time.
        /// </summary>
        protected override void UnbindViewModel()
        {
            _listView.ViewModel = null;
            _resourcesView.ViewModel = null;
            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill view is added first and the header last because WinForms docks controls from
        /// the end of the collection, so the header and the list claim their edges before the
        /// editor takes the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            this._listView = new ListView();
            this.garvanexSplitterControl1 = new GarvanexSplitterControl();
            this._resourcesView = new PermissionsView();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this.SuspendLayout();
            // 
            // _listView
            // 
            this._listView.Caption = "Users";
            this._listView.Dock = System.Windows.Forms.DockStyle.Left;
            this._listView.Location = new System.Drawing.Point(0, 50);
            this._listView.Name = "_listView";
            this._listView.Size = new System.Drawing.Size(300, 257);
            this._listView.TabIndex = 0;
            // 
            // garvanexSplitterControl1
            // 
            this.garvanexSplitterControl1.Location = new System.Drawing.Point(300, 50);
            this.garvanexSplitterControl1.Name = "garvanexSplitterControl1";
            this.garvanexSplitterControl1.Size = new System.Drawing.Size(5, 257);
            this.garvanexSplitterControl1.TabIndex = 1;
            this.garvanexSplitterControl1.TabStop = false;
            // 
            // _resourcesView
            // 
            this._resourcesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourcesView.LeftHeadingText = "Selected resources";
            this._resourcesView.Location = new System.Drawing.Point(305, 50);
            this._resourcesView.Margin = new System.Windows.Forms.Padding(0);
            this._resourcesView.Name = "_resourcesView";
            this._resourcesView.RightHeadingText = "Available resources";
            this._resourcesView.Size = new System.Drawing.Size(353, 257);
            this._resourcesView.TabIndex = 2;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.Text = "Resources";
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(658, 50);
            this._header.TabIndex = 4;
            // 
            // UserResourcesPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesView);
            this.Controls.Add(this.garvanexSplitterControl1);
            this.Controls.Add(this._listView);
            this.Controls.Add(this._header);
            this.Name = "UserResourcesPageView";
            this.Size = new System.Drawing.Size(658, 307);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

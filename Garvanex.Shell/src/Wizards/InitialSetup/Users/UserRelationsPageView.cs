/*
 * Builds the user membership wizard page with a user list on the left, a splitter, and a group
 * selector filling the rest, under a header with a search box. The page view model lists the
 * parent wizard's users and holds a relations view model built over the parent's data set. Each
 * time the list's current user changes, that user is handed to the relations view model, so the
 * selector shows the groups for that user. Header search text goes straight to the selector view
 * rather than through a view model.
 */
using System;
using System.Linq;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Infrastructure.Bindings;

    /// <summary>
    /// View class used to view a page for user relations.
    /// </summary>
    public class UserRelationsPageView : GarvanexXtraView
    {
        /// <summary>
        /// Initializes a new instance of the UserRelationsPageView class.
        /// </summary>
        public UserRelationsPageView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the <see cref="UserRelationsPageViewModel"/> instance.
        /// </summary>
        public UserRelationsPageViewModel PagePageViewModel
        {
            // The cast throws if ViewModel holds another type, and gives null while no view model
            // is set.
            get { return (UserRelationsPageViewModel)ViewModel; }
        }

        /// <summary>
        /// Binds the <see cref="GarvanexXtraView.ViewModel"/> instance to control properties.
        /// </summary>
        protected override void BindViewModel()
        {
            // Must run after ViewModel is set, since both child view models are read from the page
            // view model.
            _listView.ViewModel = PagePageViewModel.ListViewModel;
            _resourcesView.ViewModel = PagePageViewModel.RelationsViewModel;

            // This subscription is paired with the removal in UnbindViewModel, so rebinding never
            // stacks handlers.
            _header.SearchControl.SearchTextChanged += this.SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // The selector view does the filtering itself.
            _resourcesView.Search(e.SearchString);
        }

        /// <summary>
        /// Unbinds the <see cref="GarvanexXtraView.ViewModel"/> instance from control properties.
        /// </summary>
        protected override void UnbindViewModel()
        {
            _listView.ViewModel = null;
            _resourcesView.ViewModel = null;
            
            _header.SearchControl.SearchTextChanged -= this.SearchControl_SearchTextChanged;

            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added in the reverse of their docking order: the header takes the top, the
        /// list the left 300 pixels, and the group selector fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this._listView = new Garvanex.Shell.Views.Wizards.InitialSetup.ListView();
            this.garvanexSplitterControl1 = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._resourcesView = new Garvanex.Shell.Views.Common.ResourceSelectorView();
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
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.Text = "Membership";
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(658, 50);
            this._header.TabIndex = 4;
            // 
            // _resourcesView
            // 
            this._resourcesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourcesView.LeftHeadingText = "Selected groups";
            this._resourcesView.Location = new System.Drawing.Point(305, 50);
            this._resourcesView.Margin = new System.Windows.Forms.Padding(0);
            this._resourcesView.Name = "_resourcesView";
            this._resourcesView.RightHeadingText = "Available groups";
            this._resourcesView.Size = new System.Drawing.Size(353, 257);
            this._resourcesView.TabIndex = 5;
            // 
            // UserRelationsPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesView);
            this.Controls.Add(this.garvanexSplitterControl1);
            this.Controls.Add(this._listView);
            this.Controls.Add(this._header);
            this.Name = "UserRelationsPageView";
            this.Size = new System.Drawing.Size(658, 307);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private InitialSetup.ListView _listView;
        private GarvanexSplitterControl garvanexSplitterControl1;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Shell.Views.Common.ResourceSelectorView _resourcesView;
    }

    /// <summary>
    /// Pairs this view model with UserRelationsPageView as its view.
    /// </summary>
    [ViewAttribute(typeof(UserRelationsPageView))]
    public class UserRelationsPageViewModel : Garvanex.Views.PageViewModel
    {
        /// <summary>
        /// The list and the relations view model share the parent's users and data set. The
        /// relations view model has no current user until the list's current row first changes.
        /// </summary>
        public UserRelationsPageViewModel(UserWizardViewModel parent)
        {
            ListViewModel = new ListViewModel<UserTableItem>(parent.Users);
            RelationsViewModel = new UserRelationsViewModel(parent.DataSet);

            ListViewModel.CurrentChanged += this.ListViewModel_CurrentChanged;
        }

        /// <summary>
        /// Gets the <see cref="ListViewModel"/> instance.
        /// </summary>
        public ListViewModel<UserTableItem> ListViewModel { get; private set; }

        /// <summary>
        /// Gets the <see cref="UserRelationsViewModel"/> instance containing group to user relations.
        /// </summary>
        public UserRelationsViewModel RelationsViewModel { get; private set; }

        private void ListViewModel_CurrentChanged(object sender, EventArgs e)
        {
            // Passes the row's underlying user, or null when no row is current, which clears the
            // selector's subject.
            RelationsViewModel.Current = ListViewModel.Current != null ? ListViewModel.Current.User : null;
        }
    }
}

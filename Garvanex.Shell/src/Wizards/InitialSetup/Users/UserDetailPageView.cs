/*
 * Builds the user details wizard page with an editor pane on the left, a splitter, a user table
 * filling the rest, and a header with a search box, all bound to one page view model. The view
 * model wraps the parent wizard's user list in a table view model and keeps the editor on the
 * first selected row. The create command clears the selection. The editor's NewItem, Saved and
 * Cancelled events call back into the page to get a fresh user, to commit an edit, or to restore
 * the table's current row. Header search text is sent to the table's view model.
 */
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// View class used to view a page for user details.
    /// </summary>
    public class UserDetailPageView : GarvanexXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserDetailPageView"/> class.
        /// </summary>
        public UserDetailPageView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the <see cref="UserDetailPageViewModel"/> instance.
        /// </summary>
        public UserDetailPageViewModel PagePageViewModel
        {
            // The cast throws if ViewModel holds another type, and gives null while no view model
            // is set.
            get { return (UserDetailPageViewModel)ViewModel; }
        }

        /// <summary>
        /// Binds the <see cref="GarvanexXtraView.ViewModel"/> instance to control properties.
        /// </summary>
        protected override void BindViewModel()
        {
            // The child views take their view models from the page view model, so this must run
            // only after ViewModel is set, or PagePageViewModel is null and this line throws.
            this._tableView.ViewModel = PagePageViewModel.TableViewModel;
            this._editorView.ViewModel = PagePageViewModel.EditorViewModel;

            // Clicking the table's create button runs CreateCommand, which only clears the table
            // selection.
            this.ControlBindings.AddCommandBinding(this._tableView.CreateButton, this.PagePageViewModel.CreateCommand);

            // This subscription is paired with the removal in UnbindViewModel. Without that
            // removal, each rebind would add another handler and run every search once more.
            _header.SearchControl.SearchTextChanged += this.SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // Filtering is done by the table's own view model, reached through the table view.
            _tableView.UserTableViewModel.Search(e.SearchString);
        }

        /// <summary>
        /// Unbinds the <see cref="GarvanexXtraView.ViewModel"/> instance from control properties.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Detaching both child view models lets a later bind attach new ones without the old
            // view models staying bound.
            this._tableView.ViewModel = null;
            this._editorView.ViewModel = null;

            _header.SearchControl.SearchTextChanged -= this.SearchControl_SearchTextChanged;

            // Removes the create-button command binding added in BindViewModel.
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no component container was ever created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added in the reverse of their docking order, because WinForms lays out
        /// docked controls from the last added back to the first. The header takes the top, the
        /// editor the left 300 pixels, and the table fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this._splitter = new GarvanexSplitterControl();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._tableView = new Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserTableView();
            this._editorView = new Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserEditorView();
            this.SuspendLayout();
            // 
            // _splitter
            // 
            this._splitter.Location = new System.Drawing.Point(300, 50);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new System.Drawing.Size(5, 284);
            this._splitter.TabIndex = 1;
            this._splitter.TabStop = false;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.Text = "Details";
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(807, 50);
            this._header.TabIndex = 3;
            // 
            // _tableView
            // 
            this._tableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableView.Location = new System.Drawing.Point(305, 50);
            this._tableView.Name = "_tableView";
            this._tableView.Size = new System.Drawing.Size(502, 284);
            this._tableView.TabIndex = 2;
            // 
            // _editorView
            // 
            this._editorView.Dock = System.Windows.Forms.DockStyle.Left;
            this._editorView.Location = new System.Drawing.Point(0, 50);
            this._editorView.Name = "_editorView";
            this._editorView.Size = new System.Drawing.Size(300, 284);
            this._editorView.TabIndex = 0;
            // 
            // UserDetailPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorView);
            this.Controls.Add(this._header);
            this.Name = "UserDetailPageView";
            this.Size = new System.Drawing.Size(807, 334);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private UserEditorView _editorView;
        private GarvanexSplitterControl _splitter;
        private UserTableView _tableView;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
    }

    /// <summary>
    /// Pairs this view model with UserDetailPageView as its view.
    /// </summary>
    [ViewAttribute(typeof(UserDetailPageView))]
    public class UserDetailPageViewModel : PageViewModel
    {
        /// <summary>
        /// Parent is set first because the table view model reads Parent.Users. All handlers are
        /// attached before the editor gets its first item.
        /// </summary>
        public UserDetailPageViewModel(UserWizardViewModel parent)
        {
            this.Parent = parent;
            this.EditorViewModel = new UserEditorViewModel();
            this.TableViewModel = new UserTableViewModel(this.Parent.Users);

            this.TableViewModel.SelectedItemsChanged += this.TableViewModelSelectedItemsChanged;
            this.EditorViewModel.Cancelled += this.EditorViewModel_Cancelled;
            this.EditorViewModel.Saved += this.EditorViewModel_Saved;
            this.EditorViewModel.NewItem += this.EditorViewModel_NewItem;

            // The command is built from execute and can-execute delegates and then registered with
            // the base page view model.
            var c = new HardCommand(
                this.ExecuteCreateCommnd,
                this.CanExecuteCreateCommnd);
            this.CreateCommand = c;
            this.RegisterCommand(c);

            // The editor starts on a new, unsaved user rather than on an empty selection.
            this.EditorViewModel.TableItem = this.CreateNewItem();
        }

        /// <summary>
        /// Gets the <see cref="Parent"/> instance.
        /// </summary>
        public UserWizardViewModel Parent { get; private set; }

        /// <summary>
        /// Gets the <see cref="UserEditorViewModel"/> instance used to edit.
        /// </summary>
        public UserEditorViewModel EditorViewModel { get; private set; }

        /// <summary>
        /// Gets the <see cref="UserTableViewModel"/> instance used to list users.
        /// </summary>
        public UserTableViewModel TableViewModel { get; private set; }

        /// <summary>
        /// Gets the <see cref="ICommand"/> instance used to create new items.
        /// </summary>
        public ICommand CreateCommand { get; private set; }

        private void EditorViewModel_NewItem(object sender, UserEditorViewModel.EditItemEventArgs e)
        {
            // New items always come from CreateNewItem, so each one takes its id from the
            // session's object factory.
            e.Item = CreateNewItem();
        }

        private void EditorViewModel_Saved(object sender, UserEditorViewModel.EditItemEventArgs e)
        {
            // A new item has IsNew cleared, is added to the data set's users, and becomes the
            // table's current and only selected row.
            if (e.Item.IsNew)
            {
                e.Item.IsNew = false;

                this.Parent.DataSet.Users.Add(e.Item);
                TableViewModel.Current = e.Item;
                TableViewModel.SetSelectedItems(TableViewModel.Current != null ? new[] { TableViewModel.Current } : null);
            }
            else
            {
                // An existing item is already in the list, so ResetItem on its index tells bound
                // controls to redraw that row.
                TableViewModel.ItemsSource.ResetItem(TableViewModel.ItemsSource.IndexOf(e.Item));
            }

            // In both cases the editor then reloads the first selected row, or null if nothing is
            // selected.
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private void EditorViewModel_Cancelled(
            object sender,
            UserEditorViewModel.EditItemEventArgs e)
        {
            // Cancelling goes back to the table's current row, or clears the selection when there
            // is none, and reloads the editor to match.
            TableViewModel.SetSelectedItems(TableViewModel.Current != null ? new[] { TableViewModel.Current } : null);
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private void TableViewModelSelectedItemsChanged(object sender, EventArgs e)
        {
            // Only the first of several selected rows is edited. With no selection, the editor
            // gets null.
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private bool CanExecuteCreateCommnd()
        {
            // Creating is always allowed.
            return true;
        }

        private void ExecuteCreateCommnd()
        {
            // This only clears the selection; it does not give the editor a new item itself.
            TableViewModel.SetSelectedItems(null);
        }

        private UserTableItem CreateNewItem()
        {
            // IsNew makes the Saved handler add this user to the data set instead of refreshing an
            // existing row. Title and FullName start from resource texts.
            return new UserTableItem(
                new CentralServer.User
                {
                    Id = Globals.CurrentSession.ObjectFactory.GetNextId(), 
                    Title = Resources.UserDetailPageViewModel_CreateNewItem_Name, 
                    FullName = Resources.UserDetailPageViewModel_CreateNewItem_Title
                }) { IsNew = true };
        }
    }
}

/*
 * A dialog control that lists the view model's items in a read-only grid and passes OK, cancel,
 * edit and delete to the view model's commands. The constructor builds the grid, binder and
 * handler but binds no data. Binding waits for the Load event, so ViewModel must be assigned
 * before the control loads. On load the earlier current item and selection are saved, the view
 * model is bound, and then they are written back. Subclasses add their columns through
 * GridViewBinder in their own constructors, which run after this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Common
{
    public partial class GridSelectorViewBase<T> : DialogControlBase, IDialogView, ISearchable, IInputEventPerformer
    {
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        public GridSelectorViewBase()
        {
            InitializeComponent();

            _gridView.DefaultUi();
            _okButton.Text = Resources.GridSelectorViewBase_OkButtonText;
            _cancelButton.Text = Resources.GridSelectorViewBase_CancelButtonText;


            GridViewBinder = new GridViewBinder(_gridView);
            GridViewHandler = new GridViewHandler(_gridView);

            // Adds a filler column named "_dummy" before any subclass column.
            GridViewBinder.SetDefaultRowVisibility().AddColumn(c => c.NewFillerColumn(0, "_dummy"));
            _gridView.SingleSelect().Readonly().ColumnAutoWidth(true);
            // A double-click on a row does the same as the OK button: it runs the view model's OK
            // command.
            _gridView.RowDoubleClicked += GridRowDoubleClicked;
            Load += GridSelectorViewBase_Load;
        }

        [Category("Appearance")]
        [UsedImplicitly, DefaultValue("")]
        public string TableCaption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        private void GridSelectorViewBase_Load(object sender, EventArgs e)
        {
            // Applies the grid's multi-select setup only when the view model asks for it and the
            // grid's selection options are not yet multi-select.
            if (ViewModel.IsMultiSelect && !this._gridView.OptionsSelection.MultiSelect)
            {
                _gridView.MultiSelect(false);
            }

            // Selection and Current are read before BindViewModel replaces the grid's data source,
            // then written back after it.
            List<object> selectedItems = null;
            var selectableViewModel = ViewModel as ISelectItems;

            if (selectableViewModel != null)
            {
                var set = selectableViewModel.GetSelectedItems();
                if (set != null)
                    selectedItems = set.Cast<object>().ToList();
            }

            var oldCurent = ViewModel.Current;

            BindViewModel();

            if (oldCurent != null)
            {
                ViewModel.Current = oldCurent;
            }

            if (selectableViewModel != null)
            {
                // Priority: the saved selection, else the saved current item, else whatever is
                // Current after binding. For example, with nothing selected and no earlier current
                // item, the item that is Current after binding becomes the only selection.
                if (selectedItems != null && selectedItems.Any())
                    selectableViewModel.SetSelectedItems(selectedItems);
                else if (oldCurent != null)
                    selectableViewModel.SetSelectedItems(oldCurent.AsEnumerable());
                else if (ViewModel.Current != null)
                    selectableViewModel.SetSelectedItems(ViewModel.Current.AsEnumerable());
            }

            // Refreshes the grid only after the data source and selection are both in place.
            GridViewHandler.UpdateGridView();
        }

        public GridSelectorViewModelBase<T> ViewModel { get; set; }

        #region IView Members

        object IView.ViewModel
        {
            get { return ViewModel; }
            // The setter ignores the value, so assigning through IView has no effect; only the
            // typed ViewModel property sets it.
            set { }
        }


        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        #endregion

        #region IInputEventPerformer

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marks the key as handled after passing it to the grid, so the host does not process
            // it again.
            e.Handled = true;   
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        #endregion


        #region ISearchable

        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        #endregion

        private void GridRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            this.ViewModel.ExecuteOkCommand();
        }

        private void BindViewModel()
        {
            // A null delete or edit command hides its button instead of binding it.
            if (ViewModel.DeleteCommand != null)
                ControlBindings.AddCommandBinding(_delete, ViewModel.DeleteCommand);
            else
                _delete.Visible = false;

            if (ViewModel.EditCommand != null)
                ControlBindings.AddCommandBinding(_edit, ViewModel.EditCommand);
            else
                _edit.Visible = false;

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            // The grid shows the Items collection, while the handler gets the whole view model.
            _grid.DataSource = ViewModel.Items;
            GridViewHandler.DataSource = ViewModel;
        }
    }
}

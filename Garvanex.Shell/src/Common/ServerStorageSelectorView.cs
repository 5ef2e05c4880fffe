/*
 * Lists server storages in a grid selector and, when editable, lets the user edit or delete the
 * selected one. The view model builds its Edit and Delete commands only when isEditable is true.
 * Both commands are enabled only for a current item that is not a system object. After an applied
 * edit, or a delete that the server reports with ErrorCode 0, the list is reloaded through
 * RefreshData.
 */
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Maps;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common {
    public class ServerStorageSelectorView : CommandGridSelectorView<ServerStorage> {
            
        public ServerStorageSelectorView() {
            // Columns appear in the order icon, Title, id, type. Titles sort by their displayed
            // text using the shared default string comparer.
            GridViewBinder.AddColumn(_imageColumn)
              .AddColumn(x => x.NewColumn<ServerStorage, string>(GridColumnType.Name, Resources.ResourceView_TitleColumn_Caption, 200, s => s.Title)
                            .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
              .AddColumn(_idColumn)
              .AddColumn(_typeColumn);
        }

    }

    public class ServerStorageSelectorViewModel : SingleItemSelectorViewModel<ServerStorage> {
        /// <summary>An editable selector offers edit and delete of the listed storages.</summary>
        public ServerStorageSelectorViewModel(bool isEditable, System.Func<System.Collections.Generic.IEnumerable<ServerStorage>> getItems) : base(getItems) {
            // When the selector is not editable, EditCommand and DeleteCommand are not assigned
            // here.
            if (isEditable) {
                EditCommand = new Garvanex.Infrastructure.Bindings.Commands.HardCommand(ExecuteEditCommand, CanExecuteEditCommand);
                DeleteCommand = new Garvanex.Infrastructure.Bindings.Commands.HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
            }
        }

        private bool CanExecuteEditCommand() {
            return Current != null && !Current.IsSystemObject;
        }

        private void ExecuteEditCommand() {
            // The list is reloaded only when the edit result is applied; an edit that is not
            // applied leaves it as it is.
            if (Current.EditCSObject().IsApplied) {
                RefreshData();
            }
        }

        private bool CanExecuteDeleteCommand() {
            return Current != null && !Current.IsSystemObject;
        }

        private void ExecuteDeleteCommand() {
            var requestRoot = new UpdateRequest();
            // The request carries a single Delete operation for the current storage.
            var updateRequestObject = new UpdateRequestObject(RequestOperationType.Delete, Current);
            requestRoot.UpdateRequestObjects.Add(updateRequestObject);
            var updateResult = requestRoot.UpdateObjects();
            // A null result or a nonzero ErrorCode leaves the list unchanged, and this method
            // reports nothing.
            if (updateResult != null && updateResult.ErrorCode == 0) {
                RefreshData();
            }

        }
    }


}

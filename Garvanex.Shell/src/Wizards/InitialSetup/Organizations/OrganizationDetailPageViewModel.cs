/*
 * Keeps the organization table and the editor in step. Whenever the table selection changes, or
 * the editor saves or cancels, the editor is given the first selected row, or null if nothing is
 * selected. New rows are made here with the next id from the session's object factory and are
 * marked IsNew. The Saved handler uses that flag to decide whether to add the row to the parent's
 * data set or only refresh it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Logic;
using Garvanex.Shell.Models;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
  [View(typeof(OrganizationDetailPageView))]
  public class OrganizationDetailPageViewModel : PageViewModel
  {
    public OrganizationDetailPageViewModel(OrganizationWizardViewModel parent)
    {
      Parent = parent;

      EditorViewModel = new OrganizationEditorViewModel();
      // The table lists the parent's organizations, so rows added to the parent data set on save
      // belong to the same data.
      TableViewModel = new OrganizationTableViewModel(parent.Organizations);
      
      TableViewModel.SelectedItemsChanged += TableViewModelSelectedItemsChanged;
      EditorViewModel.Cancelled += EditorViewModel_Cancelled;
      EditorViewModel.Saved += EditorViewModel_Saved;
      EditorViewModel.NewItem += EditorViewModel_NewItem;

      var createCommand = new HardCommand(ExecuteCreateCommnd, CanExecuteCreateCommnd);
      RegisterCommand(CreateCommand = createCommand);

      // The editor starts on a fresh unsaved organization rather than on a table row.
      EditorViewModel.TableItem = CreateNewItem();
    }

    public OrganizationWizardViewModel Parent { get; private set; }
    public OrganizationEditorViewModel EditorViewModel { get; private set; }
    public OrganizationTableViewModel TableViewModel { get; private set; }

    public ICommand CreateCommand { get; private set; }


    private void EditorViewModel_NewItem(object sender, OrganizationEditorViewModel.EditItemEventArgs e)
    {
      e.Item = CreateNewItem();
    }

    private void EditorViewModel_Saved(object sender, OrganizationEditorViewModel.EditItemEventArgs e)
    {
      if (e.Item.IsNew)
      {
        // The flag is cleared before the row is added, so any later save of the same row goes to
        // the refresh branch.
        e.Item.IsNew = false;
        Parent.DataSet.Organizations.Add(e.Item);

        // The newly saved row becomes the current row and the only selected one.
        TableViewModel.Current = e.Item;
        TableViewModel.SetSelectedItems(TableViewModel.Current != null ? new List<OrganizationTableItem> { TableViewModel.Current } : null);
      }
      else
      {
        // An edited row already in the list is reset at its own index so its new values are shown.
        TableViewModel.ItemsSource.ResetItem(TableViewModel.ItemsSource.IndexOf(e.Item));
      }

      EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
    }

    private void EditorViewModel_Cancelled(object sender, OrganizationEditorViewModel.EditItemEventArgs e)
    {
      // Cancelling puts the selection back on the current row and reloads it into the editor.
      TableViewModel.SetSelectedItems(TableViewModel.Current != null ? new List<OrganizationTableItem> { TableViewModel.Current } : null);
      EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
    }

    private void TableViewModelSelectedItemsChanged(object sender, EventArgs e)
    {
      EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
    }

	  private bool CanExecuteCreateCommnd()
	  {
			return true;
	  }

	  private void ExecuteCreateCommnd()
	  {
		  // Creating only clears the table selection; CanExecuteCreateCommnd always allows it.
		  TableViewModel.SetSelectedItems(null);
	  }

	  private OrganizationTableItem CreateNewItem()
	  {
			var organization = new CentralServer.Organization
			{
				Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
				Title = Resources.OrganizationDetailPageViewModel_CreateNewItem_Title
			};

			// IsNew tells the Saved handler to add this row instead of refreshing it.
			return new OrganizationTableItem(organization) { IsNew = true };
	  }
  }
}

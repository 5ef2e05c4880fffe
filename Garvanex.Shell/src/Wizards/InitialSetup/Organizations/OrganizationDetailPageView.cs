/*
 * Hosts an organization table and an editor under a header with a search box. Binding gives each
 * child view its own view model from the page model, ties the table's create button to
 * CreateCommand, and passes search text to the table model.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
  public partial class OrganizationDetailPageView : GarvanexXtraView
  {
    public OrganizationDetailPageView()
    {
	    InitializeComponent();
    }

	  public OrganizationDetailPageViewModel PagePageViewModel
	  {
		  get { return (OrganizationDetailPageViewModel)ViewModel; }
	  }
	 
	  protected override void BindViewModel()
	  {
			_tableView.ViewModel = PagePageViewModel.TableViewModel;
			_editorView.ViewModel = PagePageViewModel.EditorViewModel;
			
			ControlBindings.AddCommandBinding(_tableView.CreateButton, PagePageViewModel.CreateCommand);

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
    }

	  private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
	  {
			_tableView.OrganizationTableViewModel.Search(e.SearchString);
		}

	  protected override void UnbindViewModel()
	  {
			_tableView.ViewModel = null;
			_editorView.ViewModel = null;
			// Unbinding must remove the search handler, because every bind adds one and a later
			// rebind would otherwise run the search twice.
			_header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

			ControlBindings.Clear();
	  }
  }
}

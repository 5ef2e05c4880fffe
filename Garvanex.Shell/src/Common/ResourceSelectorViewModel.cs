/*
 * Keeps a two-list picker in sync: a full list of resources, and the subset the user has chosen.
 * The chosen subset is tracked both as objects and as a sorted set of ids. Load seeds the current
 * id set and the original id set identically; Select, Add and Remove then edit only the current
 * set, so the registered change check and GetChanges compare the two. The view reports its
 * highlighted rows through SelectLeft and SelectRight, which feed the Add and Remove commands, and
 * it asks GetIsSelected for each row position.
 */
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Shell.Views.Common
{
  public abstract class ResourceSelectorViewModel : GarvanexPageViewModel, ISelector, IResourceSelectorViewModel
  {
    /// <summary>
    /// Ids as loaded, changed only by Load; this is the baseline for change detection and for
    /// GetChanges.
    /// </summary>
    private readonly SortedSet<int> _oldIds = new SortedSet<int>(Comparer<int>.Default);
    private readonly SortedSet<int> _ids = new SortedSet<int>(Comparer<int>.Default);
    private readonly Infrastructure.Bindings.UiBindingList<IResource> _resources = new Infrastructure.Bindings.UiBindingList<IResource>();
    private readonly ObservableCollection<IResource> _selectedResources = new ObservableCollection<IResource>();
    /// <summary>
    /// Row positions into _resources, not into the selected list, highlighted by the view; each
    /// stays null until SelectLeft or SelectRight is first called.
    /// </summary>
    private IList<int> _leftIndexes;
    private IList<int> _rightIndexes;
    /// <summary>
    /// Positions in _resources of the selected items, used by GetIsSelected.
    /// </summary>
    private readonly ISet<int> _indexes;

    public ObservableCollection<IResource> SelectedResources
    {
      get
      {
        return this._selectedResources;
      }
    }

    protected ResourceSelectorViewModel()
    {
      this.RegisterGetIsChangedDelegate(() => {
          // Both sets are sorted, so the sequences match whenever they hold the same ids, whatever
          // the order of selection; e.g. loading {3,5}, removing 5 and adding it back counts as
          // unchanged.
          return !_oldIds.SequenceEqual<int>(_ids);
         }, 0);
      this.RegisterCommand(this.AddCommand = new Infrastructure.Bindings.Commands.HardCommand(this.ExecuteAddCommand, this.CanExecuteAddCommand));
      this.RegisterCommand(this.RemoveCommand = new Infrastructure.Bindings.Commands.HardCommand(this.ExecuteRemoveCommand, this.CanExecuteRemoveCommand));
      this.Updating += new EventHandler(this.ResourceSelectorViewModelUpdating);
      this._indexes = new SortedSet<int>();
    }

    private void ResourceSelectorViewModelUpdating(object sender, EventArgs e)
    {
      this._resources.ResetBindings();
    }

    public ICommand AddCommand { get; private set; }

    public ICommand RemoveCommand { get; private set; }

    public IList<int> SelectedIds
    {
      get
      {
        // Returns an ascending, read-only copy, so callers cannot alter the set.
        return this._ids.ToList<int>().AsReadOnly();
      }
    }

    public BindingList<IResource> Resources
    {
      get
      {
        return this._resources;
      }
    }

    public void Select(object @object)
    {
      // The argument must be a boxed int id; an id not found in Resources adds nothing, but
      // UpdateState still runs.
      IResource resource = Enumerable.FirstOrDefault<IResource>(this.Resources, x => x.Id == (int) @object);
      if (resource != null)
      {
        this._ids.Add(resource.Id);
        this._selectedResources.Add(resource);
      }
      int index = this._resources.IndexOfFirst(x => x.Id == (int) @object);
      if (index >= 0)
        this._indexes.Add(index);
      this.UpdateState();
    }

    protected void Load(IList<Resource> resources, IList<int> selectedIds)
    {
      this._oldIds.Clear();
      this._ids.Clear();
      // The list is reset before indexes are recomputed, so stored positions refer to the new
      // rows.
      this._resources.Reset(resources);
      this._selectedResources.Clear();
      this._indexes.Clear();
      foreach (int selectedId in selectedIds)
      {
        this._oldIds.Add(selectedId);
        this._ids.Add(selectedId);
        // Ids with no matching resource stay in both id sets but get no selected object and no row
        // index.
        IResource resource = Enumerable.FirstOrDefault<IResource>(this._resources, x => x.Id == selectedId);
        if (resource != null)
          this._selectedResources.Add(resource);
        int index = this._resources.IndexOfFirst(x => x.Id == selectedId);
        if (index >= 0)
          this._indexes.Add(index);
      }
      this.UpdateState();
    }

    protected void GetChanges(out IList<int> addedIds, out IList<int> removedIds)
    {
      // Both lists come out of the sorted sets in ascending order.
      this._oldIds.ToList<int>().Compare<int>(this._ids.ToList<int>(), out addedIds, out removedIds);
    }

    public void ExecuteAddCommand(object item)
    {
      if (this._rightIndexes == null)
        return;
      // Both the left and right indexes address _resources; ToList resolves every row to its
      // resource before any collection is changed.
      foreach (IResource resource in Enumerable.ToList<IResource>(Enumerable.Select<int, IResource>(this._rightIndexes, x => this._resources[x])))
      {
        this._selectedResources.Add(resource);
        this._ids.Add(resource.Id);
        int index = this._resources.IndexOfFirst(x => x.Id == resource.Id);
        if (index >= 0)
          this._indexes.Add(index);
      }
      this.UpdateState();
    }

    public virtual bool CanExecuteAddCommand(object item)
    {
      if (this._rightIndexes != null)
        return this._rightIndexes.Count > 0;
      return false;
    }

    public void ExecuteRemoveCommand(object item)
    {
      if (this._leftIndexes == null)
        return;
      foreach (IResource resource in Enumerable.ToList<IResource>(Enumerable.Select<int, IResource>(this._leftIndexes, x => this._resources[x])))
      {
        this._selectedResources.Remove(resource);
        this._ids.Remove(resource.Id);
        int index = this._resources.IndexOfFirst(x => x.Id == resource.Id);
        if (index >= 0)
          this._indexes.Remove(index);
      }
      this.UpdateState();
    }

    public virtual bool CanExecuteRemoveCommand(object item)
    {
      if (this._leftIndexes != null)
        return this._leftIndexes.Count > 0;
      return false;
    }

    public void SelectRight(IList<int> indexes)
    {
      this._rightIndexes = indexes;
      // Lets the commands re-check whether they can run now that the highlight has changed.
      this.NotifyCommands();
    }

    public void SelectLeft(IList<int> indexes)
    {
      this._leftIndexes = indexes;
      this.NotifyCommands();
    }

    public bool GetIsSelected(int index)
    {
      // Takes a row position in Resources, not an id.
      return this._indexes.Contains(index);
    }
  }
}

/*
 * Binds the resource picker to one server object and its Relation records. The four delegates say
 * which side of a Relation is the owner and which is the chosen resource. Load builds the
 * candidates and the initial picks from the response and the session data. Save turns the picker's
 * diff into create and delete requests.
 */
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
  public abstract class CsObjectPageSelectorViewModel : ResourceSelectorViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, IViewModel
  {
    private readonly Func<Relation, int> _relationIdentifierGetter;
    private readonly Action<Relation, int, int> _relationIdentifiersSetter;
    private readonly Func<IResource, bool> _resourceIncludedGetter;
    private readonly Func<Relation, int> _selectedResourceIdGetter;
    private IList<Relation> _relations;
    private ICSObject _resource;

    protected CsObjectPageSelectorViewModel(Func<IResource, bool> resourceIncludedGetter, Func<Relation, int> relationIdentifierGetter, Func<Relation, int> selectedResourceIdGetter, Action<Relation, int, int> relationIdentifiersSetter)
    {
      this._resourceIncludedGetter = resourceIncludedGetter;
      this._relationIdentifierGetter = relationIdentifierGetter;
      this._selectedResourceIdGetter = selectedResourceIdGetter;
      this._relationIdentifiersSetter = relationIdentifiersSetter;
    }

    public virtual void Load(ICSObject resource, ObjectResult response)
    {
      this._resource = resource;
      // A null response means no relations; otherwise only relations owned by this object's id are
      // kept.
      this._relations = response == null ? new List<Relation>() : Enumerable.Where<Relation>(response.GetCsObjects<Relation>(), x => this._relationIdentifierGetter(x) == this._resource.Id).ToList<Relation>();
      // Candidates must pass the include filter and cannot be the object itself; with no filter
      // there are no candidates.
      List<Resource> resources = this._resourceIncludedGetter != null ? Enumerable.ToList<Resource>(Enumerable.Where<Resource>(Globals.CurrentSession.DataReader.GetData<Resource>().Values, x =>
      {
        if (this._resourceIncludedGetter(x))
          return x.Id != this._resource.Id;
        return false;
      })) : new List<Resource>();
      List<int> selectedIds = new List<int>(Enumerable.Select<Relation, int>(this._relations, this._selectedResourceIdGetter));
      this.Load(resources, selectedIds);
    }

    public virtual void Save(ICSObject resource, UpdateRequest request)
    {
      IList<int> addedIds;
      IList<int> removedIds;
      this.GetChanges(out addedIds, out removedIds);
      foreach (int addedId in addedIds)
      {
        Relation relation = new Relation();
        // Each new relation gets a fresh id, and its owner is the object given to Load, not the
        // resource argument.
        relation.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
        this._relationIdentifiersSetter(relation, this._resource.Id, addedId);
        UpdateRequestObject updateRequestObject = new UpdateRequestObject(RequestOperationType.Create, relation);
        request.UpdateRequestObjects.Add(updateRequestObject);
      }
      foreach (int id in removedIds)
      {
        // Removed ids come from the baseline, which was built from _relations, so First finds the
        // matching relation.
        Relation relation = Enumerable.First<Relation>(this._relations, x => this._selectedResourceIdGetter(x) == id);
        UpdateRequestObject updateRequestObject = new UpdateRequestObject(RequestOperationType.Delete, relation);
        request.UpdateRequestObjects.Add(updateRequestObject);
      }
    }

    bool IGarvanexPageViewModel.IsValid
    {
      get
      {
        // Explicit implementation forwarding to the inherited IsValid.
        return this.IsValid;
      }
    }
  }
}

/*
 * Edits which verbs a recipient may use on each resource of a local data set, turning edits to a
 * bound list of selected verbs into added or removed permission rows. Setting Current filters the
 * data set's resources to the types the recipient has verbs for, then picks a resource, which sets
 * SelectedResource. That setter rebuilds the available and selected verb lists from the
 * permissions already stored. While these rebuilds run, the _update monitor is held so the list
 * handler ignores them; after that, each change to SelectedVerbs is written to the data set and to
 * a parallel verb list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using CentralServer.BuiltIn;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
   public class UserResourcesViewModel : CommandViewModel, IPermissionsViewModel
   {
      private readonly CsObjectDataSet _dataSet;
      private readonly UiBindingList<IResource> _resources = new UiBindingList<IResource>();
      private readonly UiBindingList<ILookupEntry> _selectedVerbs = new UiBindingList<ILookupEntry>();
      /// <summary>
      /// Holds the keys of _selectedVerbs in the same order. A deletion event only gives the index
      /// after the item is gone, so the removed verb is read from here.
      /// </summary>
      private readonly List<Verbs> _selectedVerbsCopy = new List<Verbs>();
      /// <summary>
      /// Held while the lists are rebuilt from stored data, so _selectedVerbs_ListChanged does not
      /// treat those changes as user edits.
      /// </summary>
      private readonly SimpleMonitor _update = new SimpleMonitor();
      private readonly UiBindingList<ILookupEntry> _verbs = new UiBindingList<ILookupEntry>();
      private IResource _current;
      private IResource _selectedResource;

      public UserResourcesViewModel(CsObjectDataSet dataSet)
      {
         _dataSet = dataSet;
         _selectedVerbs.ListChanged += _selectedVerbs_ListChanged;
      }

      [UsedImplicitly]
      public IResource Current
      {
         get { return _current; }
         set
         {
            _current = value;
            using (_update.Lock())
            {
               // A null recipient, or a null result from the data manager, gives an empty verb
               // list, which filters out every resource.
               var verbsForRecipient = (_current == null
                  ? null
                  : Globals
                     .CurrentSession
                     .DataManager
                     .Do(x => x.GetVerbs(_current.Type, ResourceType.Undefined)))
                  ??
                  new List<Verb>();

               // filter resources down to the ones that are accessible

               var filteredResources =
                  _dataSet
                     .Resources
                     .Where(x => verbsForRecipient.Select(t => t.To).Contains(x.CsObject.Type))
                     .Select(x => x.CsObject);
               _resources.Reset(filteredResources);

               // Prefers the first resource that has no permission for this recipient yet, then
               // falls back to the first in the list. It stays null when the list is empty.
               var nextResource =
                  _resources.FirstOrDefault(x => !GetIsSelected(x))
                  ?? _resources.FirstOrDefault();
               // Force the verb lists to be rebuilt for the new recipient even when the resource
               // stays the same.
               if (ReferenceEquals(nextResource, _selectedResource))
               {
                  _selectedResource = null;
               }
               SelectedResource = nextResource;
            }
         }
      }

      public IResource SelectedResource
      {
         get { return _selectedResource; }
         set
         {
            // SetField reports whether the value changed. Setting the same resource again rebuilds
            // nothing, which is why Current clears the field first.
            if (PropertyChangedNotifier.SetField(ref _selectedResource, value))
            {
               // Nested usings dispose innermost first, so the update lock is released last, after
               // list change events resume.
               using (_update.Lock())
               using (_verbs.SuspendListChangedEvents())
               using (_selectedVerbs.SuspendListChangedEvents())
               {
                  _verbs.Clear();
                  _selectedVerbs.Clear();
                  _selectedVerbsCopy.Clear();

                  if (_selectedResource != null)
                  {
                     // Available verbs depend on both the recipient's type and the resource's
                     // type. A verb counts as selected only when a stored permission links this
                     // recipient, this resource and that verb.
                     var verbsForResourceAndRecipient = Globals.CurrentSession.DataManager.Do(
                        x => x.GetVerbs(_current.Type, _selectedResource.Type)) ?? new List<Verb>();

                     var availableVerbs = verbsForResourceAndRecipient
                        .Select(x => new LookupEntry<Verbs>(x.AllowedVerb, x.AllowedVerb.ToString()))
                        .ToList();

                     var permissions = _dataSet
                        .Permissions
                        .Where(x =>
                           x.CsObject.RecipientId == _current.Id &&
                           x.CsObject.ResourceId == _selectedResource.Id).ToList();

                     var availableSelectedVerbs = availableVerbs
                        .Where(
                           v =>
                              permissions.Any(p => p.CsObject.Verb == v.Key))
                        .ToList();
                     _verbs.Reset(availableVerbs);
                     _selectedVerbs.Reset(availableSelectedVerbs);
                     // Fills the parallel list in the same order as _selectedVerbs, so later
                     // deletions can be matched by index.
                     _selectedVerbsCopy.AddRange(availableSelectedVerbs.Select(x => x.Key));
                  }
               }

               // Raised only when the selection actually changed, and only after both verb lists
               // are complete.
               OnSelectedResourceChanged();
               NotifyCommands();
            }
         }
      }

      public event EventHandler SelectedResourceChanged;

      public BindingList<IResource> Resources
      {
         get { return _resources; }
      }

      public BindingList<ILookupEntry> Verbs
      {
         get { return _verbs; }
      }

      public BindingList<ILookupEntry> SelectedVerbs
      {
         get { return _selectedVerbs; }
      }

      /// <summary>
      /// True when any permission row links the resource to the current recipient, whatever its
      /// verb.
      /// </summary>
      public bool GetIsSelected(IResource resource)
      {
         return
            _dataSet.Permissions.Any(
               x => x.CsObject.ResourceId == resource.Id && x.CsObject.RecipientId == _current.Id);
      }

      private void _selectedVerbs_ListChanged(object sender, ListChangedEventArgs e)
      {
         if (_update.IsBusy)
         {
            return;
         }

         switch (e.ListChangedType)
         {
            case ListChangedType.ItemAdded:
               // Each added verb becomes a new permission row with a fresh id. The verb is
               // inserted into the parallel list at the same index, so the two lists keep matching
               // positions.
               var verbAdded = (Verbs) _selectedVerbs[e.NewIndex].Key;
               var permission = new Permission
               {
                  Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                  RecipientId = _current.Id,
                  ResourceId = _selectedResource.Id,
                  Verb = verbAdded
               };
               _dataSet
                  .Permissions
                  .Add(new CsObjectRow<Permission>(permission));
               _selectedVerbsCopy.Insert(e.NewIndex, verbAdded);
               break;

            case ListChangedType.ItemDeleted:
               // Example: the parallel list is [A, B] and the user removes index 1. B is read from
               // the parallel list, its row is removed, and the list becomes [A].
               var verb = _selectedVerbsCopy[e.NewIndex];
               var permissionRow = _dataSet
                  .Permissions
                  .SingleOrDefault(
                     x => x.CsObject.RecipientId == _current.Id && x.CsObject.ResourceId == _selectedResource.Id && x.CsObject.Verb == verb);
               // A missing row is skipped, but the parallel entry is still removed so the indices
               // stay aligned.
               if (permissionRow != null)
               {
                  _dataSet
                     .Permissions
                     .Remove(permissionRow);
               }
               _selectedVerbsCopy.RemoveAt(e.NewIndex);
               break;
            case ListChangedType.Reset:
               // A reset gives no index, so the whole list is compared with the parallel list.
               // Verbs found only in the parallel list lose their rows, and verbs found only in
               // the bound list gain new rows. Example: parallel [A, B] and list [B, C] delete A
               // and add C.
               var verbsToDelete = _selectedVerbsCopy
                  .Where(x => _selectedVerbs.All(v => (Verbs)v.Key != x));
               var verbsToAdd = _selectedVerbs
                  .Where(v => _selectedVerbsCopy.All(x => (Verbs)v.Key != x))
                  .Select(x=>(Verbs)x.Key);
               foreach (var verbse in verbsToDelete)
               {
                  var current = _dataSet
                     .Permissions
                     .SingleOrDefault(
                        x =>
                           x.CsObject.RecipientId == _current.Id && x.CsObject.ResourceId == _selectedResource.Id && x.CsObject.Verb == verbse);

                  if (current != null)
                  {
                     _dataSet.Permissions.Remove(current);
                  }
               }
               foreach (var v in verbsToAdd)
               {
                  var p = new Permission
                  {
                     Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                     RecipientId = _current.Id,
                     ResourceId = _selectedResource.Id,
                     Verb = v
                  };

                  _dataSet.Permissions.Add(new CsObjectRow<Permission>(p));
               }
               // Both queries above are lazy, but they have already run in the loops, so clearing
               // the parallel list here cannot change them.
               _selectedVerbsCopy.Clear();
               _selectedVerbsCopy.AddRange(_selectedVerbs.Select(x => (Verbs) x.Key));
               break;
         }

         // Runs after every change type, including those the switch does not handle.
         UpdateState();
      }

      protected virtual void OnSelectedResourceChanged()
      {
         // Copied to a local, so a handler removed between the check and the call cannot cause a
         // null invocation.
         var handler = SelectedResourceChanged;
         if (handler != null) handler(this, EventArgs.Empty);
      }
   }
}

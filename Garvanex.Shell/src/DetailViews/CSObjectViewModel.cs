/*
 * Base for dialogs that edit one server object of type T. Load keeps a working copy in CsObject
 * and a second clone in CsObjectClone, and Reload loads from that second clone. ApplyChanges
 * validates the visible pages and builds one UpdateRequest from the dialog's and the pages' Save
 * methods, plus a create or update entry for the object. It sends the request, takes the server's
 * id and refreshes the snapshot.
 */
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews
{
    public abstract class CSObjectViewModel<T> : GarvanexObjectViewModel, ICSObjectViewModel where T : class, ICSObject, new()
    {
        /// <summary>
        /// Computed once for each closed type T and shared by all its dialogs.
        /// </summary>
        private static readonly CSObjectTypes CSObjectTypes = ServerDataExtensions.GetCsObjectType<T>();

        /// <summary>
        /// Snapshot of the last loaded or saved state; Reload loads from it.
        /// </summary>
        protected T CsObjectClone;


        public CSObjectViewModel()
        {
            Result = new CsObjectViewDialogResult();

            // A new object counts as changed even before any edit.
            RegisterGetIsChangedDelegate(() => CsObject != null && CsObject.IsNew());
        }

        public T CsObject { get; protected set; }

        public CSObjectTypes CsObjectType { get { return CSObjectTypes; } }

        public override string GetDisplayName()
        {
            return CsObjectType.GetCsObjectName();
        }

        public override void LoadObject(object resource)
        {
            Load((T)resource);
        }

        public override void CreateObject()
        {
            // Uses the context's resource when it is a T; otherwise it builds a fresh object with
            // GetNewItem.
            var contextResource = Context.Get(x => x.Resource) as T;
            if (contextResource == null)
            {
                contextResource = GetNewItem();
            }

            var resource = contextResource;
            Load(resource);
        }

        protected virtual T GetNewItem()
        {
            // The id comes from the session's object factory. After a create, ApplyChanges
            // replaces it with the server's id when the result maps it.
            var resource = new T
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId()
            };

            return resource;
        }

        public override Bitmap IconBitmap
        {
            get { return (Bitmap)CsObjectType.GetImage16(); }
        }

        public override void RaiseValidationError()
        {
            base.RaiseValidationError();

            // Picks the first visible page that reports itself invalid. When none is found,
            // FirstOrDefault yields the enum's default value, and the active page changes only if
            // that differs from Unknown.
            var selectedPage = PageViewModelInfos.Where(resourcePageViewModel => resourcePageViewModel.Value.IsVisible && !((IGarvanexPageViewModel)resourcePageViewModel.Value.ViewModel).IsValid).Select(resourcePageViewModel => resourcePageViewModel.Key).FirstOrDefault();
            if (selectedPage != PageViewType.Unknown)
            {
                ActiveViewType = selectedPage;
            }

            if (ActiveViewModel != null)
            {
                // Lets the page that is now active show its own error.
                ActiveViewModel.RaiseValidationError();
            }
        }

        /// <summary>
        /// Validates the visible pages (an invalid dialog shows its first error and sends nothing), sends the object
        /// and its pages' changes in one request, and on success keeps the server's id for a created object in
        /// Result.Id. A refused request (its error already shown) leaves the dialog as it is.
        /// </summary>
        protected override bool ApplyChanges()
        {
            if (CsObject == null)
            {
                return false;
            }

            if (!Validate())
            {
                RaiseValidationError();
                return false;
            }

            // Read before the request is sent and the id is replaced, so the data-set step below
            // uses the state the object had when it was sent.
            var created = CsObject.IsNew();
            var request = CreateUpdateRequest();
            var result = Common.Utils.UpdateObjects(request);
            if (result == null || result.ErrorCode != 0)
            {
                return false;
            }

            int id;
            // Map is keyed by the ids that were sent; an id with no entry is kept as it is.
            if (result.Map.TryGetValue(CsObject.Id, out id))
            {
                CsObject.Id = id;
            }

            // Created from a wizard's picker: the object joins the wizard's data set, where the picker takes it from.
            Garvanex.Data.Local.IRowCollection rows;
            if (created && Context != null && Context.DataSet != null && Context.DataSet.Collections.TryGetValue(typeof(T), out rows))
            {
                ((System.Collections.IList)rows).Add(Context.DataSet.GetNewRow((T)CsObject.Clone()));
            }

            OnDatabaseUpdated(request, result);
            Result.Id = CsObject.Id;
            // Reload now returns to the saved state.
            CsObjectClone = (T)CsObject.Clone();
            return true;
        }

        protected virtual void OnDatabaseUpdated(UpdateRequest request, UpdateResult result)
        {
        }

        protected virtual UpdateRequest CreateUpdateRequest()
        {
            var request = new UpdateRequest();
            // The dialog writes first, then each visible page; hidden pages add nothing. The
            // object's own entry is added last, after the pages have written their values into it.
            Save(CsObject, request);

            foreach (var garvanexPageViewModel in GetVisibleViewModels())
            {
                ((ICSObjectPageViewModel)garvanexPageViewModel).Save(CsObject, request);
            }

            var requestOperation = CsObject.IsNew() ? RequestOperationType.Create : RequestOperationType.Update;
            var updateRequestObject = new UpdateRequestObject(requestOperation, CsObject);
            request.UpdateRequestObjects.Add(updateRequestObject);

            return request;
        }

        protected virtual void Save(T resource, UpdateRequest request)
        {
            
        }

        protected virtual void Load(T resource)
        {
            // Two Clone calls: one for editing and one kept as the snapshot for Reload.
            CsObject = (T)resource.Clone();
            CsObjectClone = (T)CsObject.Clone();
        }

        protected virtual void Reload()
        {
            // Load makes new clones of the snapshot rather than editing it directly.
            Load(CsObjectClone);
        }

        public override void ReloadObject()
        {
            Reload();
        }
    }
}

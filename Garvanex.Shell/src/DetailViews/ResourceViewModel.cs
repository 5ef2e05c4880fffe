/*
 * Adds server round trips to the object dialog for resources. Loading an existing object reads it
 * again from the server, together with membership or user links when matching pages are
 * registered. The object and the response then go to the dialog and to every registered page, and
 * the context's parent group is preselected on a membership page. A new object is used as passed,
 * with a null response.
 */
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    public abstract class ResourceViewModel<T> : CSObjectViewModel<T> where T : class, IResource, new()
    {
        protected virtual void LoadContext()
        {
            // Applies only when the context names a parent group and a Membership page exists
            // whose model implements ISelector.
            if (Context != null && Context.ParentGroup != null && PageViewModelInfos.ContainsKey(PageViewType.Membership))
            {
                var membershipViewModel = PageViewModelInfos[PageViewType.Membership].ViewModel as ISelector;
                if (membershipViewModel != null)
                {
                    membershipViewModel.Select(Context.ParentGroup.Id);
                }
            }
        }

        protected override void Load(T resource)
        {
            ObjectResult objectResult;
            T res;
            if (!resource.IsNew())
            {
                objectResult = ReadFromDataBase(resource);
                // An object the server no longer has (another user deleted it) is reported as the
                // server's object-not-found error.
                res = objectResult.GetCsObjects<T>().FirstOrDefault(x => x.Id == resource.Id);
                if (res == null)
                {
                    throw new CSException(CSException.ObjectNotFound);
                }
            }
            else
            {
                objectResult = null;
                res = resource;
            }

            base.Load(res);
            ProcessResponse(objectResult);
            LoadContext();
        }

        protected override void Reload()
        {
            ObjectResult objectResult;
            T res;

            // An existing object is read again from the server rather than restored from the
            // snapshot, so the dialog shows the server's current state; a new object is restored
            // from the snapshot.
            if (!CsObject.IsNew())
            {
                objectResult = ReadFromDataBase(CsObject);
                res = objectResult.GetCsObjects<T>().FirstOrDefault(x => x.Id == CsObject.Id);
                if (res == null)
                {
                    throw new CSException(CSException.ObjectNotFound);
                }

                base.Load(res);
                ProcessResponse(objectResult);
            }
            else
            {
                base.Reload();
                ProcessResponse(null);
                LoadContext();
            }
        }

        private void ProcessResponse(ObjectResult response)
        {
            Load(CsObject, response);            

            // Every registered page is loaded, visible or not, so every entry's model must be an
            // ICSObjectPageViewModel.
            foreach (var pair in PageViewModelInfos)
            {
                ((ICSObjectPageViewModel)pair.Value.ViewModel).Load(CsObject, response);
            }

            // Runs after the dialog and all pages have their data.
            OnLoaded(CsObject);
        }

        protected virtual void Load(T resource, ObjectResult response)
        {
            
        }

        protected virtual void OnLoaded(T resource)
        {
            
        }

        protected virtual ObjectResult ReadFromDataBase(T resource)
        {
            var getRequest = new ObjectRequestEx
            {
                Resources = { resource }
            };

            FillObjectRequestEx(getRequest);
            return Globals.CurrentSession.DataManager.GetObjects(getRequest);
        }

        protected virtual void FillObjectRequestEx(ObjectRequestEx request)
        {
            // For example, a dialog with a Membership page also asks for ResourceMembership, and
            // one with a UserResources page also asks for ResourceUser.
            if (PageViewModelInfos.ContainsKey(PageViewType.Members) || PageViewModelInfos.ContainsKey(PageViewType.Membership))
            {
                request.ObjectTypes.Add(CSObjectTypes.ResourceMembership);
            }

            if (PageViewModelInfos.ContainsKey(PageViewType.ResourceUsers) || PageViewModelInfos.ContainsKey(PageViewType.UserResources) || PageViewModelInfos.ContainsKey(PageViewType.UserResources2))
            {
                request.ObjectTypes.Add(CSObjectTypes.ResourceUser);
            }
        }
    }
}

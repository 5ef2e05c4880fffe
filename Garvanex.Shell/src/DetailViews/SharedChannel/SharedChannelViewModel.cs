/*
 * Editor for a shared channel with a single navigation group and item leading to one detail page.
 * LoadObject copies the given object, and all pages load from and save into that copy, so the
 * original is left alone until Apply succeeds. Apply saves the pages into the copy, sends it in an
 * update request, and records the resulting id in Result. CreateObject starts a new object with an
 * id from the session's object factory and a GenericRtmp config with audio enabled.
 */
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    public class SharedChannelViewModel : MultiPageViewModel, ITitleProvider, ICsObjectEditor, ISaveLoadUpdateRequest
    {
        /// <summary>
        /// The working copy that every page edits and that Apply sends; _object keeps the instance
        /// that was passed in.
        /// </summary>
        private CentralServer.SharedChannel _clone;
        private CentralServer.SharedChannel _object;

        public SharedChannelViewModel()
        {
            Groups.Add(new NavBarGroupViewModel
                           {
                               Image = ImageHelper.GetImage16(ImageType.SharedChannels),
                               Text = ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.SharedChannel).Name
                           });
            Items.Add(new NavBarItemViewModel
                          {
                              Image = ImageHelper.GetImage16(ImageType.General),
                              Text = Resources.SharedChannelView_Details,
                              Group = Groups[0],
                              Value = 0
                          });

            // The only page, bound to the only navigation item created above.
            Pages.Add(SharedChannelDetailViewModel = new SharedChannelDetailViewModel(this)
                                          {
                                              NavBarItem = Items[0]
                                          });
            RegisterSubModel(()=>SharedChannelDetailViewModel);

            Result = new CsObjectViewDialogResult();
        }
        
        public SharedChannelDetailViewModel SharedChannelDetailViewModel { get; private set; }
       
        public void LoadObject(object @object)
        {
            _object = (CentralServer.SharedChannel)@object;
            _clone = _object.CloneEx();
            // The stores-only load must come first, because the parameterless Load of the detail
            // page reads the object that it stored.
            Load(_clone, null);
            Load();
        }

        public void CreateObject()
        {
            var detail = new CentralServer.SharedChannel
                              {
                                  Id = Globals.CurrentSession.ObjectFactory.GetNextId()
                              };
            // A new channel starts as GenericRtmp with audio on, and the detail page then loads it
            // like any existing object.
            detail.SetGenericRtmpConfig(new GenericRtmpConfig()
                                            {
                                                EnableAudio = true
                                            });
            LoadObject(detail);
        }
     
        public ResourceContext Context { get; set; }

        public CsObjectViewDialogResult Result { get; private set; }

        /// <summary>
        /// Ignores the resource argument and always hands each page the clone.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            foreach (var page in Pages)
            {
                ((ISaveLoadUpdateRequest) page).Load(_clone, response);
            }
        }
        /// <summary>
        /// Each page writes its fields into the clone; the request is passed along but filled later
        /// by CreateUpdateRequest.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            foreach (var page in Pages)
            {
                ((ISaveLoadUpdateRequest) page).Save(_clone, request);
            }
        }

        public string Title
        {
            get { return SharedChannelDetailViewModel.Title; }
        }

        public override bool Apply()
        {
            try
            {
                var req = CreateUpdateRequest();
                var res = Utils.UpdateObjects(req);
                
                /// Error occured.
                if (res == null || res.ErrorCode != 0)
                {
                    return false;
                }

                /// Correct the object's id.
                if (_clone.IsNew())
                {
                    // A new object is sent with its temporary id, and the response maps that id to
                    // the one the server assigned.
                    var newId = res.Map[_clone.Id];
                    _clone.Id = newId;
                }

                Result.Id = _clone.Id;
                Result.IsApplied = true;
     
                return true;
            }
            catch (System.Exception ex)
            {
                Infrastructure.Bindings.DialogUtils.ShowError(ex.Message);
                return false;
            }
        }

        protected virtual UpdateRequest CreateUpdateRequest()
        {
            var req = new UpdateRequest();
            // Pages must write into the clone before it is converted, or the request would carry
            // the old values.
            Save(_clone, req);
            req.UpdateRequestObjects.Add(_clone.ToUpdateRequestObject());
            return req;
        }
    }
}

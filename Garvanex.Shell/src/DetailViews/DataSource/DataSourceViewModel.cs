/*
 * Builds the data source editor with one navigation group, one item and one details page, and runs
 * the load and apply cycle. LoadObject clones the given object, and all pages read and write that
 * clone, so edits stay off the passed object. Apply has every page save into the clone and sends
 * it as one update request. On success it records the final id in Result; a failed response or an
 * exception returns false.
 */
using CentralServer;
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class DataSourceViewModel : MultiPageViewModel, ITitleProvider, ICsObjectEditor, ISaveLoadUpdateRequest
    {
        private CentralServer.DataSource _clone;
        private CentralServer.DataSource _object;

        public DataSourceViewModel()
        {
            Groups.Add(
                new NavBarGroupViewModel
                    {
                        Image = ImageHelper.GetImage16(ImageType.DataSource),
                        Text = Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSource).Name
                    });

            Items.Add(
                new NavBarItemViewModel
                    {
                        Image = ImageHelper.GetImage16(ImageType.Details),
                        Text = Properties.Resources.DataSourceView_Details,
                        Group = Groups[0],
                        Value = 0
                    });

            // The page gets this as its parent and is linked to the single navigation item.
            Pages.Add(DataSourceDetailViewModel = new DataSourceDetailViewModel(this) {NavBarItem = Items[0]});

            RegisterSubModel(() => DataSourceDetailViewModel);

            Result = new CsObjectViewDialogResult();
        }

        public DataSourceDetailViewModel DataSourceDetailViewModel { get; private set; }

        public void LoadObject(object @object)
        {
            _object = (CentralServer.DataSource) @object;
            // Pages work only on the clone; Load, Save and Apply never write to the object passed
            // in.
            _clone = _object.CloneEx();

            // Pages first receive the clone and then Load() makes them read it. The order matters
            // because the detail page's Load() uses the stored resource.
            Load(_clone, null);

            Load();
        }

        public void CreateObject()
        {
            // The id comes from the session's object factory. For a new object, Apply later
            // replaces it with the id from the response map.
            var resource = new CentralServer.DataSource {Id = Globals.CurrentSession.ObjectFactory.GetNextId()};

            LoadObject(resource);
        }
        #region Context

        public ResourceContext Context { get; set; }

        #endregion
        #region Result

        public CsObjectViewDialogResult Result { get; private set; }
        #endregion
        #region ISaveLoadUpdateRequest Members

        public void Load(CentralServer.ICSObject resource, ObjectResult response)
        {
            // The resource argument is ignored; every page gets _clone.
            foreach (var pageViewModel in Pages)
            {
                ((ISaveLoadUpdateRequest) pageViewModel).Load(_clone, response);
            }
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            foreach (var pageViewModel in Pages)
            {
                ((ISaveLoadUpdateRequest) pageViewModel).Save(_clone, request);
            }
        }

        #endregion
        #region ITitleProvider Members

        public string Title
        {
            get { return DataSourceDetailViewModel.Title; }
        }
        #endregion
        #region Updating

        public override bool Apply()
        {
            try
            {
                var request = CreateUpdateRequest();

                var res = Utils.UpdateObjects(request);

                if (res == null ||
                    res.ErrorCode != ErrorCodes.NoError)
                {
                    return false;
                }

                // For a new object the response maps the local id to the server's id. If Map holds
                // 120 for the clone's current id, _clone.Id becomes 120 before it goes into
                // Result.
                if (_clone.IsNew())
                {
                    var serverId = res.Map[_clone.Id];
                    _clone.Id = serverId;
                }

                Result.Id = _clone.Id;
                Result.IsApplied = true;

                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from page saves or casts, is shown to the user and
                // reported as a failed apply.
                DialogUtils.ShowError(ex.Message);
                return false;
            }
        }

        protected virtual UpdateRequest CreateUpdateRequest()
        {
            UpdateRequest request = new UpdateRequest();

            // Pages write their fields into the clone first; only then is the filled clone added
            // as the single object of the request.
            Save(_clone, request);

            request.UpdateRequestObjects.Add(_clone.ToUpdateRequestObject());

            return request;
        }

        #endregion
    }
}

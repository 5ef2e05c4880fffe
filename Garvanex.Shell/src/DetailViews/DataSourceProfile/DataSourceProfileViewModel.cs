/*
 * Drives the two-page editor for a data source profile, a details page and a configuration page,
 * each with a nav bar item. LoadObject keeps the given profile, edits a clone made with CloneEx,
 * and passes that clone to every page. Apply has each page save into the clone and sends it as an
 * update request; on success it records the stored id in Result. CreateObject runs the same flow
 * for a new profile, and Closing runs the configuration page's StopCommand before the base closing
 * logic.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;

    using Garvanex.Controls.NavBar;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Data;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Common;
    using Garvanex.Views;

    using CentralServer;

    public class DataSourceProfileViewModel : MultiPageViewModel, ITitleProvider, ICsObjectEditor, ISaveLoadUpdateRequest
    {
        /// <summary>
        /// Pages read and write only this copy; this class never modifies _object, the profile
        /// given to LoadObject.
        /// </summary>
        private DataSourceProfile _clone;
        
        private DataSourceProfile _object;

        public DataSourceProfileViewModel()
        {
            Groups.Add(new NavBarGroupViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.Device),
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).Name
            });
            Items.Add(new NavBarItemViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.IconDetails),
                Text = Resources.DataSourceProfileView_Details,
                Group = Groups[0],
                Value = 0
            });
            Items.Add(new NavBarItemViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.Configuration),
                Text = Resources.DataSourceProfileView_Configuration,
                Group = Groups[0],
                Value = 1
            });

            // Pages are added in the same order as Items, and each page gets its nav item by
            // index.
            Pages.Add(DataSourceProfileDetailViewModel = new DataSourceProfileDetailViewModel(this)
            {
                NavBarItem = Items[0]
            });
            Pages.Add(DataSourceProfileConfigurationViewModel = new DataSourceProfileConfigurationViewModel(this)
            {
                NavBarItem = Items[1]
            });

            RegisterSubModel(() => DataSourceProfileDetailViewModel);
            RegisterSubModel(() => DataSourceProfileConfigurationViewModel);

            Result = new CsObjectViewDialogResult();
        }

        public DataSourceProfileDetailViewModel DataSourceProfileDetailViewModel
        {
            get;
            private set;
        }

        public DataSourceProfileConfigurationViewModel DataSourceProfileConfigurationViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Throws InvalidCastException unless the object is a DataSourceProfile. Every page loads
        /// from the clone first, and only then does the parameterless Load run.
        /// </summary>
        public void LoadObject(object @object)
        {
            _object = (DataSourceProfile)@object;
            _clone = _object.CloneEx();
            Load(_clone, null);
            Load();
        }

        public void CreateObject()
        {
            // A new profile gets its id from the session's object factory and then goes through
            // the normal LoadObject path.
            LoadObject(new DataSourceProfile
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId()
            });
        }

        public ResourceContext Context
        {
            get;
            set;
        }

        public CsObjectViewDialogResult Result
        {
            get;
            private set;
        }

        /// <summary>
        /// The resource argument is ignored in favour of _clone, and every page must implement
        /// ISaveLoadUpdateRequest or the cast throws.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            foreach (var page in Pages)
            {
                ((ISaveLoadUpdateRequest)page).Load(_clone, response);
            }
        }

        /// <summary>
        /// Like Load, every page writes into _clone, whatever resource is passed.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            foreach (var page in Pages)
            {
                ((ISaveLoadUpdateRequest)page).Save(_clone, request);
            }
        }

        public string Title
        {
            get
            {
                return DataSourceProfileDetailViewModel.Title;
            }
        }

        /// <summary>
        /// Returns false without a message when UpdateObjects gives null or an error code; any
        /// exception is shown through DialogUtils.ShowError and also yields false, so Result is set
        /// only on success.
        /// </summary>
        public override bool Apply()
        {
            try
            {
                var request = CreateUpdateRequest();
                var updateResult = Common.Utils.UpdateObjects(request);
                if (updateResult == null || updateResult.ErrorCode != ErrorCodes.NoError)
                {
                    return false;
                }

                // For a new profile, updateResult.Map gives the id to use in place of the clone's
                // current one, and the clone takes it before the id is copied to Result.
                if (_clone.IsNew())
                {
                    var newId = updateResult.Map[_clone.Id];
                    _clone.Id = newId;
                }
                Result.Id = _clone.Id;
                Result.IsApplied = true;
                return true;
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The pages save into the clone first, so the update object built from it carries all
        /// their edits.
        /// </summary>
        protected virtual UpdateRequest CreateUpdateRequest()
        {
            var request = new UpdateRequest();
            Save(_clone, request);
            request.UpdateRequestObjects.Add(_clone.ToUpdateRequestObject());
            return request;
        }

        public override bool Closing(bool result)
        {
            // StopCommand runs whatever the dialog result is, before the base class decides on
            // closing.
            DataSourceProfileConfigurationViewModel.StopCommand.Execute(null);
            return base.Closing(result);
        }
    }
}

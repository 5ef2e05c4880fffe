/*
 * Edits an action of the popup-object type, where the user picks a video wall resource and one of
 * its screens. Load reads the wall from the session cache by the action's resource parameter id
 * and the screen from the decoded popup data. RespondVideoWallChange then rebuilds the Screens
 * lookup list from that wall's screens; picking another wall through ChangeVideoWallCommand
 * rebuilds it the same way. The screen number is stored 0-based in _screenDisplayIndex, as the
 * server keeps it, but is shown 1-based through ScreenDisplayIndex and the Screens keys, so
 * validation compares like with like. Save writes the wall id and re-encodes the screen id into
 * the action.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class PopupObjectActionDetailViewModel : ActionDetailViewModel
    {
        private int _screenDisplayIndex;
        private IResource _videoWall;

        public PopupObjectActionDetailViewModel()
            : base(ActionTypes.CynotecPopupObject, UseOption.Hidden)
        {
            Screens = new BindingList<LookupEntry<int>>();

            RegisterProperty<PopupObjectActionDetailViewModel, string>(x => x.VideoWallTitle);
            RegisterProperty<PopupObjectActionDetailViewModel, Image>(x => x.RecordingProfileImage);

            var cmd = new HardCommand(ExecuteChangeVideoWallCommand);
            ChangeVideoWallCommand = cmd;
            RegisterCommand(cmd);

            // The first rule marks the title field while no wall is chosen; the second applies
            // only once a wall is set and needs the shown screen number to be one of the Screens
            // keys.
            AddValidationRule(()=>VideoWallTitle, () => this,
                                                  x => x.VideoWall != null,
                                                  x => Resources.PopupObjectActionDetailViewModel_SendToField_Error);

            AddValidationRule(() => ScreenDisplayIndex, () => this,
                                                  x => x.VideoWall == null || x.Screens.Any(s => s.Key == x.ScreenDisplayIndex),
                                                  x => Resources.PopupObjectActionDetailViewModel_ScreenIndexNotInList);
        }

        public ICommand ChangeVideoWallCommand { get; private set; }

        public IResource VideoWall
        {
            get { return _videoWall; }
            set { SetProperty2(ref _videoWall, value); }
        }

        public int ScreenDisplayIndex
        {
            // The property adds one on read and subtracts one on write: a stored 0 reads as 1, and
            // setting 3 stores 2.
            get { return _screenDisplayIndex + 1; }
            set { SetProperty2(ref _screenDisplayIndex, value - 1); }
        }

        public Image RecordingProfileImage
        {
            get
            {
                // A wall with id 0 is handled like no wall, so no image is returned.
                if (_videoWall != null && _videoWall.Id != 0)
                {
                    return ImageHelper.GetImage16(_videoWall);
                }

                return null;
            }
        }

        public string VideoWallTitle
        {
            get
            {
                // With no wall chosen, the title falls back to a "none" resource text.
                return _videoWall == null
                           ? Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileTitle_None
                           : _videoWall.GetDisplayTitle();
            }
        }

        public BindingList<LookupEntry<int>> Screens { get; private set; }

        private void ExecuteChangeVideoWallCommand()
        {
            // A copy is passed by ref so the field changes only when the selection returns true;
            // on false nothing is touched.
            var videoWall = _videoWall;
            if (!Utils.SelectVideoWallForPopupObjectAction(ref videoWall))
                return;

            VideoWall = videoWall;
            RespondVideoWallChange();
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var d = (CentralServer.Action) resource;
            // An action that is already saved and of another type is left alone; a new one is
            // loaded with defaults.
            if (!resource.IsNew() && d.ActionType != _actionType) return;
            base.Load(resource, response);

            // The wall is looked up only for an action of this type with a nonzero parameter id;
            // otherwise it is null.
            _videoWall = d.ActionType == _actionType && d.ResourceParameterId != 0
                           ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(d.ResourceParameterId)
                           : null;

            // An action of another type gets a fresh PopupObjectData, so its default screen id is
            // used.
            var data = d.ActionType == _actionType ? d.DecodeAsPopupObjectData() : new PopupObjectData();
            _screenDisplayIndex = data.ScreenId; //0-based in server

            RespondVideoWallChange();

            // Tracking is set up only after both fields hold the loaded values.
            TrackChanges(() => _videoWall);
            TrackChanges(() => _screenDisplayIndex);

            UpdateState();
        }

        private void RespondVideoWallChange()
        {
            // List-changed events are suspended while the list is cleared and refilled.
            using (Screens.SuspendListChangedEvents(true))
            {
                Screens.Clear();
                if (_videoWall != null)
                {
                    var videoWall = Globals.CurrentSession.DataManager.LoadObject<global::CentralServer.VideoWall>(_videoWall);
                    var screens = videoWall.GetScreens();
                    foreach (var screen in screens)
                    {
                        // Key and text are both 1-based: a screen with id 2 gives key 3 and text
                        // "3 - title".
                        var item = new LookupEntry<int>(screen.Id + 1, string.Format("{0} - {1}", screen.Id + 1, screen.Title));
                        Screens.Add(item);
                    }
                }
            }

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var d = (CentralServer.Action) resource;
            // This reads _videoWall.Id, so a wall must be selected before Save.
            d.ResourceParameterId = _videoWall.Id;

            var data = new PopupObjectData
                {
                    ScreenId = d.ResourceParameterId == 0 ? 0 : _screenDisplayIndex
                };
            data.Encode(d);
        }

        protected override string GenerateTitle()
        {
            string name = Target != null ? Target.Title : string.Empty;
            string actionType = _actionType.GetDisplayName();
            string videoWallTitle = VideoWallTitle ?? string.Empty;
            // The title joins the target's title, the action type's display name and the wall
            // title.
            return string.Format(Resources.PopupObjectActionDetailViewModell_GenerateTitle_Format, name, actionType, videoWallTitle);
        }
    }
}

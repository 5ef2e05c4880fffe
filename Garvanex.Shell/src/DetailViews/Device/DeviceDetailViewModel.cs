/*
 * Edits a device's title, model, hosting server and hardware identity, and writes them back on
 * save. The constructor sets validation rules (a non-blank title and a chosen model), the commands
 * and change tracking. Load reads the device and its cached model and server into fields, then
 * resets tracking so those values become the unchanged baseline. Model selection is only possible
 * for new devices. For external-source models the hardware id saved is a generated code rather
 * than the typed id.
 */
using System.Collections.Generic;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Resource = CentralServer.Resource;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class DeviceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel,
        ITitleProvider
    {
        #region Fields

        private CentralServer.DeviceModel _deviceModel;

        private string _hardwareId;

        private CentralServer.Device _resource;

        private CentralServer.IResource _server;

        private string _title;

        #endregion

        public DeviceDetailViewModel()
        {
            // These two rules make IsValid false until the title is non-blank and a model is set.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.DeviceDetailViewModel_TitleField_Error);
            AddValidationRule(() => DeviceModelName, () => this, x => x.DeviceModel != null,
                              x => Resources.DeviceDetailViewModel_ModelField_Error);

            var selectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
            SelectServerCommand = selectServerCommand;
            RegisterCommand(selectServerCommand);

            var selectModelCommand = new HardCommand(ExecuteSelectDeviceModelCommand, CanExecuteSelectDeviceModelCommand);
            SelectDeviceModelCommand = selectModelCommand;
            RegisterCommand(selectModelCommand);

            var generateCodeCommand = new HardCommand(ExecuteGenerateExternalSourceCodeCommand, CanExecuteGenerateExternalSourceCodeCommand);
            GenerateExternalSourceCodeCommand = generateCodeCommand;
            RegisterCommand(generateCodeCommand);

            // These properties are computed from other values and raise no change notifications of
            // their own; UpdateState is relied on to refresh them.
            RegisterProperty<DeviceDetailViewModel, string>(x => x.ServerName, isNotifyChanged: false);
            RegisterProperty<DeviceDetailViewModel, Image>(x => x.ServerImage, isNotifyChanged: false);
            RegisterProperty<DeviceDetailViewModel, string>(x => x.DeviceModelName, isNotifyChanged: false);
            RegisterProperty<DeviceDetailViewModel, Image>(x => x.DeviceModelImage, isNotifyChanged: false);
            RegisterProperty<DeviceDetailViewModel, string>(x => x.ExternalSourceCode, isNotifyChanged: false);

            TrackChanges(() => _title);
            TrackChanges(() => _deviceModel);
            TrackChanges(() => _server);
            TrackChanges(() => _hardwareId);
            // ExternalSourceCode is tracked as a property, so generating a new code counts as an
            // unsaved change.
            TrackChanges(() => ExternalSourceCode);
        }

        public ICommand SelectDeviceModelCommand { get; private set; }

        public ICommand SelectServerCommand { get; private set; }

        public ICommand GenerateExternalSourceCodeCommand { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether this instance allow edit title.
        /// </summary>
        public bool IsTitleEditable { get; private set; }

        /// <summary>
        ///     Gets or sets the model.
        /// </summary>
        /// <value>The model.</value>
        public CentralServer.DeviceModel DeviceModel
        {
            get { return _deviceModel; }
            private set { SetProperty2(ref _deviceModel, value, x => DeviceModel); }
        }

        /// <summary>
        ///     Gets or sets the server.
        /// </summary>
        /// <value>The server.</value>
        public CentralServer.IResource Server
        {
            get { return _server; }
            set { SetProperty2(ref _server, value, x => Server); }
        }

        /// <summary>
        ///     Gets the name of the model.
        /// </summary>
        /// <value>The name of the model.</value>
        public string DeviceModelName
        {
            get { return (DeviceModel == null) ? string.Empty : DeviceModel.GetDisplayTitle(); }
        }

        /// <summary>
        ///     Gets the model_image.
        /// </summary>
        /// <value>The model_image.</value>
        public Image DeviceModelImage
        {
            // The image depends only on whether a model is set, not on which model it is.
            get { return (DeviceModel == null) ? null : ImageHelper.GetImage16(ImageType.DeviceModel); }
        }

        /// <summary>
        ///     Gets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName
        {
            get { return (Server == null) ? null : Server.GetDisplayTitle(); }
        }

        /// <summary>
        ///     Gets the server_image.
        /// </summary>
        /// <value>The server_image.</value>
        public Image ServerImage
        {
            // The placeholder server built in Load has Id 0, so no image is shown for it.
            get { return (Server == null || Server.Id == 0) ? null : Server.GetImage16(); }
        }

        /// <summary>
        ///     Gets or sets the hard ware id.
        /// </summary>
        /// <value>The hard ware id.</value>
        public string HardwareId
        {
            get { return _hardwareId; }
            [UsedImplicitly]
            set { SetProperty2(ref _hardwareId, value, x => HardwareId); }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        public bool IsNew { get; private set; }

        /// <summary>
        /// Gets the external source code.
        /// </summary>
        public string ExternalSourceCode { get; private set; }

        #region IGarvanexObjectViewModel

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Device)resource;
            _hardwareId = _resource.HardwareId;
            ExternalSourceCode = _resource.HardwareId;

            // GetValueOrDefault gives null when the model id is not in the cache, which then fails
            // the model validation rule.
            var dm = Globals.CurrentSession.DataReader.GetCachedDataDirect<CentralServer.DeviceModel>()
                            .GetValueOrDefault(_resource.ModelId);
            _deviceModel = dm;
            // Negative ids mark devices not yet stored on the server.
            IsNew = _resource.Id < 0;

            // With no parent, a server entry with Id 0 and the empty-server title is shown, so
            // Save then writes ParentId 0.
            _server = (_resource.ParentId == 0)
                          ? new DefaultResource(CSObjectTypes.Server, (ResourceType)CustomResourceType.Server,
                                                Resources.DeviceDetailViewModel_ServerTitle_Empty, 0)
                          : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(_resource.ParentId);

            _title = _resource.Title;
            IsTitleEditable = !_resource.ConfigFlags.HasFlag(DeviceModelCapabilities.IsSystemDevice);

            // A new device gets a code at load time, so an external-source model has one before
            // the user asks.
            if (IsNew) UpdateExternalSourceCode();

            // Fields were set directly, so this makes the loaded values the unchanged baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var r = (CentralServer.Device)resource;
            r.Title = _title;
            r.ParentId = Server.Id;
            r.ModelId = _deviceModel.Id;
            // External-source models save the generated code as the hardware id; every other model
            // saves the typed HardwareId.
            if (DeviceModel.IsExternalSource())
                r.HardwareId = ExternalSourceCode;
            else
                r.HardwareId = _hardwareId;
            // The device's flags are replaced by the chosen model's capabilities on every save.
            r.ConfigFlags = _deviceModel.Capabilities;
        }

        #endregion

        #region ITitleProvider

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, x => Title); }
        }

        #endregion

        #region ExecuteSelectDeviceModelCommand

        private bool CanExecuteSelectDeviceModelCommand()
        {
            return IsNew;
        }

        private void ExecuteSelectDeviceModelCommand()
        {
            var model = DeviceModel;
            // System, virtual and NVR models are filtered out of the picker; if the picker returns
            // false, the current model is kept.
            if (!Utils.SelectDeviceModel(
                x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.IsSystemDevice | DeviceModelCapabilities.IsVirtual | DeviceModelCapabilities.IsNVR),
                ref model))
                return;
            DeviceModel = model;
        }

        #endregion

        #region ExecuteSelectServerCommand

        private bool CanExecuteSelectServerCommand()
        {
            // NVR devices cannot be moved to another server.
            return _resource.Get(x => !x.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.IsNVR));
        }

        private void ExecuteSelectServerCommand()
        {
            var server = Server;
            if (!Utils.SelectServerForDevice(ref server))
                return;
            Server = server;
        }
            
        #endregion

        #region GenerateExternalSourceCodeCommand

        public bool CanExecuteGenerateExternalSourceCodeCommand()
        {
            // The generate command is enabled only while an external-source model is chosen.
            return DeviceModel.Get(x => x.IsExternalSource());
        }

        public void ExecuteGenerateExternalSourceCodeCommand()
        {
            UpdateExternalSourceCode();
            // Refreshes the state of the non-notifying properties, so the new code is displayed
            // and marked as changed.
            UpdateState();
        }

        private void UpdateExternalSourceCode()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ" + "0123456789";
            // Builds the code from the prefix plus a random string requested at length 8 from the
            // 36 uppercase letters and digits.
            ExternalSourceCode = "CODE:" + Misc.RandomString(8, chars.ToCharArray());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reports the base validation result for the page interface.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid => base.IsValid;

        #endregion
    }
}

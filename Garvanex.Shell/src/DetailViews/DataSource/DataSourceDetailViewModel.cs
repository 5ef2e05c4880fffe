/*
 * Edits the details page of a data source: its title, server, profile and a type-specific
 * connection config. Load(resource, response) only stores the resource. The parameterless Load
 * then copies title and ids into the properties, fills the matching config view model, selects it
 * through DataSourceType and clears change tracking. Changing DataSourceType swaps ConfigModel to
 * one of three config view models that the constructor builds once, so each type keeps its own
 * edited values. Save writes the properties back and lets the current config model write its own
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [View(typeof(DataSourceDetailPageView))]
    public class DataSourceDetailViewModel : PageViewModel, ISaveLoadUpdateRequest, ITitleProvider
    {
        DataSourceViewModel _parent;
        string _title;
        /// <summary>
        /// Resource stored by Load(resource, response) and read by the parameterless Load; it is
        /// null until the former has run.
        /// </summary>
        CentralServer.DataSource _resource;
        DataSourceTypes _dataSourceType;

        /// <summary>
        ///     Gets the config view models for each data source type.
        /// </summary>
        [NotNull]
        private readonly System.Collections.Generic.IDictionary<DataSourceTypes, DataSourceConfigViewModel> _configViewModels =
            new System.Collections.Generic.Dictionary<DataSourceTypes, DataSourceConfigViewModel>();
        /// <summary>
        /// The config view model currently shown; once DataSourceType has been set it is one of the
        /// values in _configViewModels.
        /// </summary>
        object _configModel;

        public ICommand SelectServerIdCommand { get; private set; }
        public ICommand SelectDataSourceProfileIdCommand { get; private set; }

        public DataSourceDetailViewModel(DataSourceViewModel parent)
        {
            Debug.Assert(parent != null);

            _parent = parent;
            ServerId = new ResourceIdImageTextProperty();
            RegisterSubModel(() => ServerId);
            DataSourceProfileId = new ResourceIdImageTextProperty();
            RegisterSubModel(() => DataSourceProfileId);

            AddValidationRule(
                    () => Title,
                    () => this,
                    x => !string.IsNullOrWhiteSpace(x.Title),
                    x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));


            // Zero is the id that the select command passes in when nothing is picked, so a zero
            // Value counts as not selected.
            ServerId.AddValidationRule(
                    x => x.Text,
                    () => ServerId,
                    x => !Equals(x.Value, 0),
                    x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            AddValidationRule(
                    () => DataSourceType,
                    () => this,
                    x => x.DataSourceType != DataSourceTypes.Undefined,
                    x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // IsNew feeds the change check, so a new data source still reports changes right after
            // Load resets them.
            RegisterGetIsChangedDelegate(() => IsNew);

            SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand,
                CanExecuteSelectServerIdCommand);
            RegisterCommand(SelectServerIdCommand);

            SelectDataSourceProfileIdCommand = new HardCommand(ExecuteSelectDataSourceProfileIdCommand,
                CanExecuteSelectDataSourceProfileIdCommand);
            RegisterCommand(SelectDataSourceProfileIdCommand);

            // Only these three types get a config view model. The DataSourceType setter and Load
            // index this dictionary, so any other value, Undefined included, has no entry.
            _configViewModels.Add(DataSourceTypes.ComPort, new ComPortConfigViewModel(this));
            _configViewModels.Add(DataSourceTypes.Tcp, new TcpConfigViewModel());
            _configViewModels.Add(DataSourceTypes.Udp, new UdpConfigViewModel());
        }

        public bool CanExecuteSelectServerIdCommand()
        {
            return true;
        }

        public void ExecuteSelectServerIdCommand()
        {
            // A null Value becomes id 0. The chosen id is written back only when the dialog
            // returns true, so cancelling keeps the old value.
            var res = new Resource { Id = (int) (ServerId.Value ?? 0) } as CentralServer.IResource;
            if (Utils.SelectServerForDevice(ref res, true, false))
                ServerId.Value = res.Id;
        }

        public bool CanExecuteSelectDataSourceProfileIdCommand()
        {
            return true;
        }

        public void ExecuteSelectDataSourceProfileIdCommand()
        {
            // Same pattern as the server command: the current id or 0 goes in, and the chosen id
            // comes back only on true.
            var res = new Resource { Id = (int)(DataSourceProfileId.Value ?? 0) } as CentralServer.IResource;
            if (Utils.SelectDataSourceProfile(ref res, true))
                DataSourceProfileId.Value = res.Id;
        }

        [TrackChanges(TrackChangesDetectionOptions.OnlyProperties)]
        public ImageTextProperty ServerId { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.OnlyProperties)]
        public ImageTextProperty DataSourceProfileId { get; private set; }

        [TrackChanges]
        public DataSourceTypes DataSourceType
        {
            get { return _dataSourceType; }
            set
            {
                // SetProperty returns false when the value is unchanged, so ConfigModel is not
                // swapped again and UpdateState is not called.
                if (!SetProperty(ref _dataSourceType, value, () => DataSourceType))
                    return; // nothing has just been done

                // The indexer throws KeyNotFoundException for a type with no entry. The previous
                // config view model keeps its values in case its type is chosen again.
                ConfigModel = _configViewModels[value];
                UpdateState();
            }
        }

        #region Common

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, () => Title); }
        }

        public void Load(CentralServer.ICSObject resource, ObjectResult response)
        {
            // Only stores the resource; the fields are read by the parameterless Load, which has
            // to be called afterwards.
            _resource = (CentralServer.DataSource) resource;
        }

        #endregion

        #region Config model

        [TrackChanges(TrackChangesDetectionOptions.OnlyProperties)]
        public object ConfigModel
        {
            get { return _configModel; }
            private set { this.SetSubmodel(ref _configModel, value, true, () => ConfigModel); }
        }

        #endregion
        #region ISaveLoadUpdateRequest Implementation

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var res = (CentralServer.DataSource) resource;
            // The current config model writes the type-specific fields, so this cast throws unless
            // that model implements ISaveable.
            var model = (ISaveable) ConfigModel;

            res.Title = Title;
            res.ServerId = (int)ServerId.Value;
            res.ProfileId = (int)DataSourceProfileId.Value;

            model.Save(res);
        }

        public override void Load()
        {
            // IsNew is set before ResetChanges, so the change check registered in the constructor
            // still reports a new object as changed.
            IsNew = _resource.Id < 0;

            Title = _resource.Title;
            ServerId.Value = _resource.ServerId;
            DataSourceProfileId.Value = _resource.ProfileId;

            // The dictionary has no Undefined entry, so a resource without a type is given a COM
            // port config before the lookup below.
            if (_resource.DataSourceType == DataSourceTypes.Undefined)
                _resource.SetComPortConfig(new DataSourceComPortConfig());

            // The config view model is filled before DataSourceType is set, so when the setter
            // makes it ConfigModel it already holds the resource's values.
            var model = (ILoadable)_configViewModels[_resource.DataSourceType];
            model.Load(_resource);

            DataSourceType = _resource.DataSourceType;

            // Clears the changes made by the assignments above, so loading does not count as an
            // edit.
            ResetChanges();
            UpdateState();
        }

        #endregion
    }
}

/*
 * Holds the data of an action that moves a device channel's PTZ camera to a preset, together with
 * the presets the UI may choose from. Load decodes the action's parameters into _data and, when a
 * target is set, loads its channel, which starts a background fetch of that channel's presets from
 * its server. The result comes back on the UI synchronization context, and the reference in _task
 * decides whether a result is still current, so stale results are dropped. Save encodes _data back
 * into the action.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Data;
using Garvanex.Data.Localization;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Utililities;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Infrastructure;
using Garvanex.Shell.Views.DetailViews.Action;

namespace Garvanex.Shell.ViewModels.DetailViewModels.Actions
{
    public class ActivatePtzPresetActionDetailViewModel : ActionDetailViewModel
    {
        public ActivatePtzPresetActionDetailViewModel()
            : base(ActionTypes.ActivatePTZPreset, Infrastructure.Validation.UseOption.OptIfAnySet)
        {
            var command = new HardCommand(ExecuteLoadServerDataCommand, CanExecuteLoadServerDataCommand);
            
            LoadServerDataCommand = command;
            RegisterCommand(command);

            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => IsPtzEditable);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => HasServer);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, string>(x => PtzPresetTitle);

            // Priorities 0 through 10 inclusive, eleven entries, each keyed by the number and
            // shown as its decimal text.
            for (var i = 0; i <= 10; ++i)
            {
                _ptzPriorities.Add(new LookupEntry<int>(i, i.ToString()));
            }
        }

        private readonly System.Collections.Generic.List<ILookupEntry<string>> _ptzPresets = new System.Collections.Generic.List<ILookupEntry<string>>();
        public System.Collections.Generic.IEnumerable<ILookupEntry<string>> PtzPresets
        {
            get
            {
                return _ptzPresets;
            }
        }

        public ICommand LoadServerDataCommand { get; private set; }

        private DeviceChannel _channel;

        private PTZPresetData _data;

        public string PtzPresetTitle
        {
            get
            {
                // Reads _data, which is null until Load runs, so every data property needs Load
                // first.
                return _data.Title;
            }
        }

        public int PtzPriority
        {
            get
            {
                return _data.Priority;
            }
            set
            {
                SetProperty2(() => _data.Priority, x => _data.Priority = x, value, "PtzPriority");
            }
        }

        public string PtzPresetId
        {
            get
            {
                return _data.Preset;
            }
            set
            {
                SetProperty(() => _data.Preset, x => _data.Preset = x, value);
                // The title is copied from the loaded preset list, so a non-empty id must be
                // present there, or First throws. Setting an empty id, as OnTargetChanged does,
                // blanks the title.
                this._data.Title = !string.IsNullOrEmpty(_data.Preset)
                 ?   this._ptzPresets.First(x => x.Key == _data.Preset).Text
                  : string.Empty;
                this.UpdateState();
            }
        }

        private System.Collections.Generic.List<PTZPresetDef> _ptzPresetDefs;

        private Task _task;


        private readonly System.ComponentModel.BindingList<ILookupEntry> _ptzPriorities = new System.ComponentModel.BindingList<ILookupEntry>();

        public System.ComponentModel.BindingList<ILookupEntry> PtzPriorities
        {
            get
            {
                return _ptzPriorities;
            }
        }

        public bool IsPtzEditable
        {
            get
            {
                // False while a fetch is pending or when the channel has no presets, so the lookup
                // stays disabled until real choices exist.
                return _task == null && _ptzPresets.Count > 0;
            }
        }

        public bool HasServer
        {
            get
            {
                return _channel != null && _channel.ServerId != 0;
            }
        }

        protected override void OnTargetChanged()
        {
          // Clearing the preset first also clears its title, because the old preset belongs to the
          // previous channel.
          PtzPresetId = string.Empty;
          LoadChannel();
        }

        private void LoadChannel()
        {
          _channel = Globals.CurrentSession.DataManager.LoadObject<DeviceChannel>(Target);
          _ptzPresets.Clear();
          // Drops any load still in flight for the previous channel; its completion is ignored.
          _task = null;
          // Goes through Execute, so the fetch still runs only when the channel has a server.
          LoadServerDataCommand.Execute(null);
        }

        private bool CanExecuteLoadServerDataCommand()
        {
            // Refuses to start a second fetch while one is pending, and refuses channels whose
            // ServerId is 0.
            return _channel != null && _channel.ServerId != 0 &&_task == null;
        }

        private void ExecuteLoadServerDataCommand()
        {
            // The channel is captured so the background fetch keeps using it even if the target
            // changes meanwhile.
            var channel = _channel;
            System.Collections.Generic.List<PTZPresetDef> defs = null;
            _task = Garvanex.Shell.Helpers.TaskHelpers.HandleAndShowException(Task.Factory.StartNew(() => defs = GetObjectData(channel)));
            _task.ContinueWith(t =>
            {
                // The continuation runs on the calling thread's synchronization context. A fetch
                // superseded by LoadChannel, which resets or replaces _task, does not overwrite
                // the stored definitions.
                if (_task == t)
                {
                    _ptzPresetDefs = defs;
                }
                NotifyUiTask(t);
            }, TaskScheduler.FromCurrentSynchronizationContext());
            // Refreshes state at once so the command and the lookup reflect the pending fetch.
            UpdateState();
        }

        private System.Collections.Generic.List<PTZPresetDef> GetObjectData(DeviceChannel channel)
        {
            // Starts from null so a failed or skipped fetch is never mistaken for a result from an
            // earlier channel.
            System.Collections.Generic.List<PTZPresetDef> defs = null;
            if (channel.ServerId != 0)
            {
                Exception exception;
                ServerHelpers.TryExecute(channel.ServerId, session =>
                    session.GetPTZPresets(channel),
                    out defs, out exception);
            }
            return defs;
        }

        private void NotifyUiTask(Task parent)
        {
            if (_task != parent)
            {
                return;
            }

            _task = null;
            // The list is rebuilt even when the fetch produced nothing, which leaves it empty and
            // turns IsPtzEditable false.
            _ptzPresets.Clear();

            if (_ptzPresetDefs != null)
            {
                // Each definition becomes an entry keyed by its Id and shown by its Title, and
                // that key is what PtzPresetId later looks up.
                _ptzPresets.AddRange(_ptzPresetDefs.Select(x => new LookupEntry<string>(x.Id, x.Title)));
            }

            OnDataReceived();

            UpdateState();
        }

        public event EventHandler DataReceived;

        protected virtual void OnDataReceived()
        {
            EventHandler handler = DataReceived;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
          var target = (CentralServer.Action) resource;
          // An existing action of another type is left untouched: neither base state nor _data is
          // loaded.
          if (target.IsNew() == false && target.ActionType != _actionType)
            return;

            base.Load(resource, response);

          // A new action of another type starts from default data instead of decoding its
          // parameters.
          _data = target.ActionType == _actionType
                      ? target.DecodeAsPTZPresetData()
                      : new PTZPresetData();

            if (Target != null)
            {
              // Unlike OnTargetChanged, this keeps the stored preset and title, so the saved
              // choice survives until the presets arrive.
              LoadChannel();
            }

            TrackChanges(() => _data.Preset);
            TrackChanges(() => _data.Title);
            TrackChanges(() => _data.Priority);

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            var target = (CentralServer.Action) resource;
            base.Save(resource, request);
            
            // Base parameters are saved first, then the preset, title and priority are encoded
            // into the action.
            ParameterHelper.Encode(_data, target);
        }

        protected override string GenerateTitle()
        {
            var deviceTitle = Target != null ? Target.Title : string.Empty;
            var actionType = _actionType.GetDisplayName();
            // A missing title becomes empty so the format always receives three values.
            var ptzPresetTitle = (PtzPresetTitle ?? string.Empty);
            return String.Format(Resources.ActivatePtzPresetActionDetailViewModel_GenerateTitle_Format, deviceTitle, actionType, ptzPresetTitle);
        }
    }
}

/*
 * Edits the trigger of a digital-input event: which input of the bound channel fires it, and in
 * which mode. Load decodes the event's parameters into _data and Save encodes them back. When a
 * source is bound, LoadObject looks up its channel and executes GetObjectDataCommand, which
 * fetches the channel's digital inputs on a background task. A continuation on the UI
 * synchronization context then rebuilds the input and mode lists. Setting InputId reloads the
 * modes and picks a mode. While _task is set, both editability flags are false, and a continuation
 * whose task has since been replaced does not apply its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class DigitalInputEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Entries for the channel's inputs, rebuilt only by RefreshLookups.
        /// </summary>
        private readonly List<Infrastructure.Utililities.ILookupEntry<string>> _inputs = new List<Infrastructure.Utililities.ILookupEntry<string>>();
        /// <summary>
        /// Entries for the modes of the current input, rebuilt only by LoadModes.
        /// </summary>
        private readonly List<Infrastructure.Utililities.ILookupEntry<string>> _modes = new List<Infrastructure.Utililities.ILookupEntry<string>>();

        /// <summary>
        /// Raised by RefreshLookups after the input list has been rebuilt.
        /// </summary>
        public event EventHandler OutputsReloaded;

        protected virtual void OnOutputsReloaded()
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot leave a null to invoke.
            var handler = OutputsReloaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler ModesReloaded;

        protected virtual void OnModesReloaded()
        {
            var handler = ModesReloaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Channel found for the current Source by LoadObject, or null when the response holds
        /// none.
        /// </summary>
        private CentralServer.DeviceChannel _channel;
        /// <summary>
        /// The property getters read this directly, so Load has to run before they are used.
        /// </summary>
        private CentralServer.DigitalInputData _data;
        /// <summary>
        /// Inputs keyed by Id from the last fetch that was still current when it finished. It is
        /// null when the fetch failed or the channel has no server.
        /// </summary>
        private IDictionary<string, CentralServer.DigitalInputDef> _inputsById;
        /// <summary>
        /// Running fetch, or null when idle; continuations compare against it to detect that they
        /// were superseded.
        /// </summary>
        private Task _task;


        public DigitalInputEventDetailViewModel()
            : base(CentralServer.EventTypes.DigitalInputInactive, UseOption.Mandatory)
        {

            // The predicate allows execution only when the channel has a server and no fetch is
            // running.
            GetObjectDataCommand = new HardCommand(ExecuteGetObjectDataCommand,
                                                   CanExecuteGetObjectDataCommand).RegisterCommand(this);

            this.RegisterProperty((DigitalInputEventDetailViewModel x) => x.IsInputEditable, false);
            this.RegisterProperty((DigitalInputEventDetailViewModel x) => x.HasServer, false);
            this.RegisterProperty((DigitalInputEventDetailViewModel x) => x.IsModeEditable, false);

            // These lambdas read the field each time they run, so a later Load that replaces _data
            // is still tracked.
            TrackChanges(() => _data.Get(x => x.Id, default(string)));
            TrackChanges(() => _data.Get(x => x.Title, default(string)));
            TrackChanges(() => _data.Get(x => x.ModeId, default(string)));
            TrackChanges(() => _data.Get(x => x.ModeTitle, default(string)));
        }

        /// <summary>
        /// Gets the list of available inputs for the channel being monitored.
        /// </summary>
        public IEnumerable<Infrastructure.Utililities.ILookupEntry<string>> Inputs
        {
            get { return _inputs; }
        }

        /// <summary>
        /// Gets the list of available modes for the currently chosen input.
        /// </summary>
        public IEnumerable<Infrastructure.Utililities.ILookupEntry<string>> Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// Method used to refresh the input choices. This is a slow operation that should not be called locally unnecessarily
        /// because it makes a round trip to the server.
        /// </summary>
        public ICommand GetObjectDataCommand { get; private set; }


        public string InputTitle
        {
            get
            {
                return _data.Title;
            }

            private set
            {
                SetProperty(()
                          => _data.Title, x => _data.Title = x, value, () => InputTitle);
            }
        }

        /// <summary>
        /// Gets or sets the input identifier used in the definition of the event's trigger. Setting to a different value
        /// reloads the available modes.
        /// </summary>
        public string InputId
        {
            get
            {
                return _data.Id;
            }

            set
            {
                // SetProperty reports a change, so modes reload only when the id actually differs.
                if (SetProperty(()
                              => _data.Id, x => _data.Id = x, value, () => InputId))
                {
                    LoadModes();
                }
                // First throws when the id is not in _inputs, so an id that is not empty must come
                // from the loaded list.
                InputTitle = !string.IsNullOrEmpty(_data.Id)
                               ? _inputs.First(x => x.Key == _data.Id).Text
                               : string.Empty;
                // Keeps the current mode if the new list has it, otherwise takes the first mode.
                // Example: with modes [A, B] and ModeId B, B stays; with modes [C], C is taken. An
                // empty input or empty list gives string.Empty.
                ModeId =
                    InputId == string.Empty ||
                    _modes.Count == 0 ? string.Empty : _modes.Any(x => x.Key == ModeId) ? ModeId : _modes.First().Key;
            }
        }

        /// <summary>
        /// Gets or sets the mode identifier when the source is active.
        /// </summary>
        public string ModeId
        {
            get
            {
                return _data.ModeId;
            }

            set
            {
                SetProperty(()
                          => _data.ModeId, x => _data.ModeId = x, value, () => ModeId);
                // As with inputs, a mode id that is not empty must exist in _modes or First
                // throws.
                ModeTitle = !string.IsNullOrEmpty(_data.ModeId) ? _modes.First(x => x.Key == _data.ModeId).Text : string.Empty;

                UpdateState();
            }
        }


        public string ModeTitle
        {
            get
            {
                return _data.ModeTitle;
            }

            private set
            {
                SetProperty(()
                          => _data.ModeTitle, x => _data.ModeTitle = x, value, () => ModeTitle);
            }
        }

        /// <summary>
        /// Gets a flag indicating if the InputId can currently be changed.
        /// </summary>
        public bool IsInputEditable
        {
            get
            {
                // False while a fetch runs or before any inputs have loaded.
                return _task == null && _inputs.Count > 0;
            }
        }

        /// <summary>
        /// Gets a flag indicating if the ModeId can currently be changed.
        /// </summary>
        public bool IsModeEditable
        {
            get
            {
                return _task == null && _modes.Count > 0;
            }
        }

        /// <summary>
        /// Gets a flag indicating if the source is a channel managed by a remote server.
        /// </summary>
        public bool HasServer
        {
            get
            {
                // A ServerId of 0 counts as no server, here and in GetObjectData.
                return _channel != null && _channel.ServerId != 0;
            }
        }

        /// <summary>
        /// Called when the source/response is bound to the view.
        /// </summary>
        protected override void OnSourceChanged()
        {
            // Clearing the input first also clears its title and the mode, so no values from the
            // previous source remain while the new channel loads.
            InputId = string.Empty;

            LoadObject();
        }

        private void LoadModes()
        {
            // The list is always cleared and ModesReloaded always raised, even when no matching
            // input is found.
            _modes.Clear();

            CentralServer.DigitalInputDef def;

            // With no fetch result, a null id, an unknown id, or an input without modes, the list
            // stays empty.
            if (_inputsById != null && InputId != null &&
                _inputsById.TryGetValue(InputId, out def) &&
                def.Modes != null)
            {
                _modes.AddRange(def.Modes.Select(x => new Infrastructure.Utililities.LookupEntry<string>(x.Id, x.Title)));
            }

            OnModesReloaded();
        }

        private void LoadObject()
        {
            // Asks only for the bound source object.
            var request = new CentralServer.ObjectRequestEx
            {
                Resources = { Source }
            };

            var response = Globals.CurrentSession.DataManager.GetObjects(request);

            var channels = response.GetCsObjects<CentralServer.DeviceChannel>();

            // SingleOrDefault gives null when no channel came back, and throws if more than one
            // did.
            _channel = channels.SingleOrDefault();

            // Drops any fetch still running for the previous source; its completion is ignored.
            _task = null;
            // _task was reset just above, so the command's "no fetch running" condition holds
            // here.
            GetObjectDataCommand.Execute(null);
        }


        private bool CanExecuteGetObjectDataCommand()
        {
            return HasServer && _task == null;
        }

        private void ExecuteGetObjectDataCommand()
        {
            // Captured so the background work uses the channel as it was at start, even if
            // LoadObject replaces _channel meanwhile.
            var channel = _channel;
            // Written by the background task and read only in the continuation, which runs after
            // that task completes.
            IDictionary<string, CentralServer.DigitalInputDef> inputsById = null;
            _task =
                TaskHelpers.HandleAndShowException(System.Threading.Tasks.Task.Factory.StartNew(() => inputsById = GetObjectData(channel)));
            // Runs on the captured synchronization context, so the lists and events are touched on
            // the calling thread. FromCurrentSynchronizationContext throws when the caller has no
            // context.
            _task.ContinueWith(t =>
            {
                // Only the result of the still-current fetch is stored; RefreshLookups repeats the
                // check before using it.
                if (_task == t)
                {
                    _inputsById = inputsById;
                }
                RefreshLookups(t);
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // _task is now set, so both editability flags read false until the refresh.
            UpdateState();
        }


        private IDictionary<string, CentralServer.DigitalInputDef> GetObjectData(CentralServer.DeviceChannel channel)
        {
            List<CentralServer.DigitalInputDef> inputs;
            Exception ex;

            // Any failure reported by TryExecute gives null, which the refresh shows as an empty
            // input list. ToDictionary throws if two inputs share an Id.
            return
                channel.ServerId != 0 &&
                ServerHelpers.TryExecute(channel.ServerId, x => x.GetDigitalInputs(channel), out inputs, out ex)
                    ?
                        inputs.ToDictionary(x => x.Id) :
                            null;
        }

        private void RefreshLookups(Task parent)
        {
            if (_task != parent)
            {
                // A newer operation.
                return;
            }

            // Cleared before rebuilding, so IsInputEditable can turn true once inputs exist.
            _task = null;

            _inputs.Clear();

            if (_inputsById != null)
            {
                // Entries follow the dictionary's enumeration order.
                _inputs.AddRange(_inputsById.Select(x => new Infrastructure.Utililities.LookupEntry<string>(x.Value.Id, x.Value.Title)));
            }

            OnOutputsReloaded();

            // Modes are reloaded after the inputs because they come from _inputsById for the
            // current InputId.
            LoadModes();

            UpdateState();
        }



        /// <summary>
        /// Data for an existing event of another type is left untouched. A new event of another
        /// type gets empty DigitalInputData rather than decoded values.
        /// </summary>
        public override void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            var e = (CentralServer.Event)resource;

            if (!resource.IsNew() && e.EventType != _eventType)
            {
                return;
            }

            base.Load(resource, response);

            _data = e.EventType == _eventType ? CentralServer.ParameterHelper.DecodeAsDigitalInputData(e) : new CentralServer.DigitalInputData();

            if (_source != null)
            {
                LoadObject();
            }

            // Called after the data and channel are loaded, so the loaded values become the
            // baseline for tracked changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            base.Save(resource, request);

            var e = (CentralServer.Event)resource;

            // Encoded after base.Save, so the trigger parameters are written onto the event last.
            CentralServer.ParameterHelper.Encode(_data, e);
        }


        protected override string GenerateTitle()
        {
            // With no source, the channel part of the title is empty.
            var channel = Source != null ? Source.Title : string.Empty;
            var type = Garvanex.Data.Localization.Utils.GetDisplayName(_eventType);
            var input = InputTitle ?? string.Empty;

            return string.Format(Properties.Resources.DigitalInputEventDetailViewModel_GenerateTitle_Format, channel, type, input);
        }


    }
}

/*
 * A view model for the detail pane of a VCA event lets the user pick one of the VCA rules the
 * channel's server offers. Load decodes the rule data from the event and looks up the event's
 * source channel. If that channel has a server, the rules are fetched on a background task and
 * then copied into VcaRules on the UI context. Save writes the chosen rule id and title back into
 * the event's parameters. _task is shared state: while it is set, the load command and rule
 * editing are disabled, and only the latest task's completion updates the list.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Extensions;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    public class VcaEventDetailViewModel : EventDetailViewModel
    {
        private readonly List<ILookupEntry<string>> _vcaRules = new List<ILookupEntry<string>>();
        private DeviceChannel _channel;
        private VcaRuleData _data;
        private Task _task;
        private List<VcaRuleDef> _vcaRuleDefs;

        public VcaEventDetailViewModel()
            : base(EventTypes.VcaEvent, Garvanex.Infrastructure.Validation.UseOption.ApplyToSource)
        {
            RegisterCommand(LoadServerDataCommand = new HardCommand(ExecuteLoadServerDataCommand, CanExecuteLoadServerDataCommand));
            RegisterProperty<VcaEventDetailViewModel, bool>(x => x.IsVcaEditable);
            RegisterProperty<VcaEventDetailViewModel, bool>(x => x.HasServer);

            // These lambdas read _data when they run rather than now, so _data, which is still
            // null here, must be set by Load before changes are tracked.
            TrackChanges(() => _data.Get(x => x.Id));
            TrackChanges(() => _data.Get(x => x.Title));
        }

        public IEnumerable<ILookupEntry<string>> VcaRules
        {
            get { return _vcaRules; }
        }

        public ICommand LoadServerDataCommand { get; private set; }

        public string VcaTitle
        {
            get { return _data.Title; }
            private set
            {
                SetProperty(() => _data.Title, x => _data.Title = x, value, () => VcaTitle);
            }
        }

        public string VcaId
        {
            get { return _data.Id; }
            set
            {
                SetProperty(() => _data.Id, x => _data.Id = x, value, () => VcaId);
                // The title is taken from the loaded rules, so a non-empty id must be a key in
                // VcaRules, or First throws.
                VcaTitle = !string.IsNullOrEmpty(_data.Id) ? _vcaRules.First(x => x.Key == _data.Id).Text : string.Empty;
                UpdateState();
            }
        }

        public bool IsVcaEditable
        {
            // Editing is off while a fetch is pending or when no rules have arrived.
            get { return _task == null && _vcaRules.Count > 0; }
        }

        public bool HasServer
        {
            // A ServerId of 0 means the channel has no server to ask for rules.
            get { return _channel != null && _channel.ServerId != 0; }
        }

        protected override void OnSourceChanged()
        {
            // The old selection belongs to the previous channel's rules, so it is cleared before
            // the new channel is loaded.
            VcaId = string.Empty;
            LoadChannel();
        }

        private void LoadChannel()
        {
            ObjectRequestEx r = new ObjectRequestEx();
            r.Resources.Add(Source);
            ObjectResult or = Globals.CurrentSession.DataManager.GetObjects(r);

            IEnumerable<DeviceChannel> channels = or.GetCsObjects<DeviceChannel>();
            // This is null when the source is not a channel, which also makes HasServer false.
            _channel = channels.SingleOrDefault();
            _vcaRules.Clear();

            // A load still running for the previous source must not block the load for this one.
            if (HasServer)
            {
                ExecuteLoadServerDataCommand();
            }
        }

        private bool CanExecuteLoadServerDataCommand()
        {
            return _channel != null && _channel.ServerId != 0 && _task == null;
        }

        private void ExecuteLoadServerDataCommand()
        {
            // A fetch still running shares _vcaRuleDefs, so the new fetch waits for it to finish.
            Task previous = _task;
            Task fetch = previous == null
                ? Task.Factory.StartNew(GetObjectData)
                : previous.ContinueWith(t => GetObjectData(), TaskScheduler.Default);
            // _task holds the wrapped task. The continuation compares against that wrapped task,
            // not against fetch.
            _task = TaskHelpers.HandleAndShowException(fetch);
            // NotifyUiTask runs on the captured UI context because it changes bound collections
            // and raises events.
            _task.ContinueWith(NotifyUiTask, TaskScheduler.FromCurrentSynchronizationContext());
            UpdateState();
        }

        private void GetObjectData()
        {
            // On the early return, the definitions stay null, so NotifyUiTask leaves the list
            // empty instead of showing the previous channel's rules.
            _vcaRuleDefs = null;

            if (_channel.ServerId == 0)
            {
                return;
            }

            Exception e;
            // The exception from a failed call is not used here.
            ServerHelpers.TryExecute(_channel.ServerId, x => x.GetVcaRules(_channel), out _vcaRuleDefs, out e);
        }

        private void NotifyUiTask(Task parent)
        {
            // Here is a worked case: fetch T1 is running and a new load chains T2 after it, so
            // _task is T2. When T1's continuation arrives, parent is T1, which does not equal
            // _task, so it returns. Only T2's completion fills the list and clears _task.
            if (_task != parent) { return; }
            _task = null;

            _vcaRules.Clear();

            if (_vcaRuleDefs != null)
            {
                _vcaRules.AddRange(_vcaRuleDefs.Select(x => new LookupEntry<string>(x.Id, x.Title)));
            }

            OnDataReceived();
            UpdateState();
        }

        public event EventHandler DataReceived;

        protected virtual void OnDataReceived()
        {
            EventHandler handler = DataReceived;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            Event e = (Event)resource;

            // An existing event of another type is left alone. A new event is taken over with
            // empty VCA data.
            if (!resource.IsNew() && e.EventType != _eventType)
            {
                return;
            }

            base.Load(resource, response);
            _data = e.EventType == _eventType ? ParameterHelper.DecodeAsVcaRuleData(e) : new VcaRuleData();

            if (_source != null)
            {
                LoadChannel();
            }

            // The freshly loaded values become the baseline, so they do not count as user edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            Event e = (Event)resource;
            // The base class saves first, and then the VCA id and title are encoded into the same
            // event.
            ParameterHelper.Encode(_data, e);
        }

        protected override string GenerateTitle()
        {
            string sourceTitle = Source != null ? Source.Title : string.Empty;
            string eventName = Garvanex.Data.Localization.Utils.GetDisplayName(_eventType);
            // Before any rule is chosen, the title can be null, so an empty string keeps the
            // format argument defined.
            string vcaTitle = VcaTitle ?? string.Empty;

            return string.Format(Resources.VcaEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventName, vcaTitle);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// Represents a <see cref="ActionDetailViewModel"/> for the control digital output action.
	/// </summary>
	public class ControlDigitalOutputActionDetailViewModel : ActionDetailViewModel
	{
		private readonly List<ILookupEntry<string>> _modes;
		private readonly List<ILookupEntry<string>> _outputs;

		private DeviceChannel _channel;
		private DigitalOutputData _data;
		private IDictionary<string, DigitalOutputDef> _outputsById;
		private readonly object _outputsLock = new object();
		private Task _task;

		/// <summary>
		/// Initializes a new instance of the <see cref="ControlDigitalOutputActionDetailViewModel"/> class.
		/// </summary>
		public ControlDigitalOutputActionDetailViewModel()
			: base(ActionTypes.DigitalOutputControl, UseOption.Optional)
		{
			_modes = new List<ILookupEntry<string>>();
			_outputs = new List<ILookupEntry<string>>();

			var command = new HardCommand(ExecuteGetObjectDataCommand, CanExecuteGetObjectDataCommand);
			GetObjectDataCommand = command;
			RegisterCommand(command);

			RegisterProperty<ControlDigitalOutputActionDetailViewModel, bool>(x => x.IsOutputEditable);
			RegisterProperty<ControlDigitalOutputActionDetailViewModel, bool>(x => x.HasServer);
			RegisterProperty<ControlDigitalOutputActionDetailViewModel, bool>(x => x.IsModeEditable);
		}

		#region Bindings

		/// <summary>
		/// Gets a value indicating whether the output is editable.
		/// </summary>
		public bool IsOutputEditable
		{
			// Editing is blocked while a load is running or when no outputs are available.
			get { return _task == null && _outputs.Count > 0; }
		}

		/// <summary>
		/// Gets the outputs.
		/// </summary>
		public IEnumerable<ILookupEntry<string>> Outputs
		{
			get { return _outputs; }
		}

		/// <summary>
		/// Gets a value indicating whether the mode is editable.
		/// </summary>
		public bool IsModeEditable
		{
			get { return _task == null && _modes.Count > 0; }
		}

		/// <summary>
		/// Gets the modes.
		/// </summary>
		public IEnumerable<ILookupEntry<string>> Modes
		{
			get { return _modes; }
		}

		/// <summary>
		/// Gets a value indicating whether there is a server.
		/// </summary>
		public bool HasServer
		{
			get { return _channel != null && _channel.ServerId != 0; }
		}

		/// <summary>
		/// Gets the command to load the digital outputs from the server.
		/// </summary>
		public ICommand GetObjectDataCommand { get; private set; }

		/// <summary>
		/// Gets the output title.
		/// </summary>
		public string OutputTitle
		{
			get { return _data.Title; }

			private set
			{
				SetProperty(
					() => _data.Title,
					x => _data.Title = x,
					value);
			}
		}

		/// <summary>
		/// Gets or sets the output.
		/// </summary>
		public string OutputId
		{
			get { return _data.Id; }

			set
			{
				if (SetProperty(
					() => _data.Id,
					x => _data.Id = x,
					value))
				{
					// Modes are reloaded only when the id actually changed, so the mode list
					// matches the newly chosen output before the mode is picked below.
					LoadModes();
				}

				// Throws if the id is not in _outputs, so a non-empty id must come from the loaded
				// outputs. An empty id clears the title.
				OutputTitle = !string.IsNullOrEmpty(_data.Id)
					? _outputs.First(x => x.Key == _data.Id).Text
					: string.Empty;

				// Keeps the current mode if the new output still offers it, otherwise falls back
				// to the first mode. An empty output or an empty mode list clears the mode.
				ModeId = OutputId == string.Empty || _modes.Count == 0 ? string.Empty
					: _modes.Any(x => x.Key == ModeId) ? ModeId
						: _modes.First().Key;
			}
		}

		/// <summary>
		/// Gets or sets the mode.
		/// </summary>
		public string ModeId
		{
			get { return _data.ModeId; }

			set
			{
				SetProperty(
					() => _data.ModeId,
					x => _data.ModeId = x,
					value);

				// Throws if the mode id is not in _modes, so callers must set only ids taken from
				// the current mode list.
				ModeTitle = !string.IsNullOrEmpty(_data.ModeId)
					? _modes.First(x => x.Key == _data.ModeId).Text
					: string.Empty;

				UpdateState();
			}
		}

		/// <summary>
		/// Gets the mode title.
		/// </summary>
		public string ModeTitle
		{
			get { return _data.ModeTitle; }

			private set
			{
				SetProperty(
					() => _data.ModeTitle,
					x => _data.ModeTitle = x,
					value);
			}
		}

		#endregion

		/// <summary>
		/// Is invoked when the target has changed.
		/// </summary>
		protected override void OnTargetChanged()
		{
			// The output is cleared before loading, because the old selection belongs to the
			// previous target.
			OutputId = string.Empty;
			LoadObject();
		}

		private void LoadModes()
		{
			_modes.Clear();

			DigitalOutputDef output;
			// Leaves the mode list empty when the outputs are not loaded yet or the current output
			// is unknown.
			if (_outputsById != null && OutputId != null
				&& _outputsById.TryGetValue(OutputId, out output)
				&& output.Modes != null)
			{
				_modes.AddRange(output.Modes.Select(x => new LookupEntry<string>(x.Id, x.Title)));
			}

			OnModesReloaded();
		}

		private void LoadObject()
		{
			var channel = Globals.CurrentSession.DataManager.LoadObject<DeviceChannel>(Target);
			lock (_outputsLock)
			{
				_channel = channel;
				_outputsById = null;
			}
			// A load still running for the previous target must not block the load for this one.
			if (HasServer)
			{
				ExecuteGetObjectDataCommand();
			}
		}

		private bool CanExecuteGetObjectDataCommand()
		{
			return HasServer && _task == null;
		}

		private void ExecuteGetObjectDataCommand()
		{
			// Setting _task makes CanExecuteGetObjectDataCommand false and disables both choice
			// lists until RefreshLookups runs.
			_task = Task.Factory.StartNew((GetObjectData)).HandleAndShowException();
			// The lists are refilled on the captured UI synchronization context, so this command
			// must be executed from the UI thread.
			_task.ContinueWith(RefreshLookups, TaskScheduler.FromCurrentSynchronizationContext());
			UpdateState();
		}

		private void GetObjectData()
		{
			List<DigitalOutputDef> data;
			Exception error;
			DeviceChannel channel;
			lock (_outputsLock)
			{
				channel = _channel;
			}

			// A zero server id or a failed server call yields null instead of throwing.
			// ToDictionary throws if two outputs share an id.
			var outputsById = channel.ServerId != 0 && ServerHelpers.TryExecute(
				channel.ServerId,
				x => x.GetDigitalOutputs(channel),
				out data,
				out error)
					? data.ToDictionary(x => x.Id)
					: null;

			// The result is kept only if the channel has not changed during the load.
			lock (_outputsLock)
			{
				if (channel == _channel)
				{
					_outputsById = outputsById;
				}
			}
		}

		private void RefreshLookups(Task parent)
		{
			// A continuation from an older load is ignored. Only the task that is still current
			// may clear _task and refill the lists.
			if (_task != parent)
			{
				return;
			}

			// _task is cleared before the lists are refilled so that IsOutputEditable and
			// IsModeEditable become true once UpdateState runs.
			_task = null;

			_outputs.Clear();

			// _outputsById is written on a worker thread, so it is read once into a local here. A
			// failed or skipped load leaves it null, which gives empty lists.
			var outputsById = _outputsById;
			if (outputsById != null)
			{
				_outputs.AddRange(outputsById.Select(x => new LookupEntry<string>(x.Value.Id, x.Value.Title)));
			}

			OnOutputsReloaded();
			LoadModes();
			UpdateState();
		}

		/// <summary>
		/// Loads data specific to this detail view.
		/// </summary>
		/// <param name="resource">The data to be loaded in the detail view.</param>
		/// <param name="response">The default platform response data of the resource.</param>
		public override void Load(ICSObject resource, ObjectResult response)
		{
			var action = (CentralServer.Action)resource;

			// An existing action of another type is not loaded into this view. A new action starts
			// with empty output data.
			if (!resource.IsNew() && action.ActionType != _actionType)
			{
				return;
			}

			base.Load(resource, response);

			_data = action.ActionType == _actionType
				? action.DecodeAsDigitalOutputData()
				: new DigitalOutputData();

			// The outputs are fetched only when a target is already set; otherwise OnTargetChanged
			// starts the load.
			if (_target != null)
			{
				LoadObject();
			}

			TrackChanges(() => _data.Id);
			TrackChanges(() => _data.Title);
			TrackChanges(() => _data.ModeId);
			TrackChanges(() => _data.ModeTitle);

			UpdateState();
		}

		/// <summary>
		/// Updates the specified data with the data from the detail view.
		/// </summary>
		/// <param name="resource">The data to update.</param>
		/// <param name="request">The default platform request data of the resource.</param>
		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var action = (CentralServer.Action)resource;
			_data.Encode(action);
		}

		/// <summary>
		/// Generates a title based on the action and target.
		/// </summary>
		/// <returns>A title.</returns>
		protected override string GenerateTitle()
		{
			var targetName = Target != null ? Target.Title : string.Empty;
			var type = _actionType.GetDisplayName();
			// The output title may be missing in decoded data, so null is treated as empty here.
			var output = OutputTitle ?? string.Empty;
			return string.Format(Resources.ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format, targetName, type, output);
		}

		#region Events

		/// <summary>
		/// Occurs when the outputs have been reloaded.
		/// </summary>
		public event EventHandler OutputsReloaded;

		/// <summary>
		/// Invokes the <see cref="OutputsReloaded"/> event.
		/// </summary>
		protected virtual void OnOutputsReloaded()
		{
			var handler = OutputsReloaded;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Occurs when the modes have been reloaded.
		/// </summary>
		public event EventHandler ModesReloaded;

		/// <summary>
		/// Invokes the <see cref="ModesReloaded"/> event.
		/// </summary>
		protected virtual void OnModesReloaded()
		{
			var handler = ModesReloaded;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}

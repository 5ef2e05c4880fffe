/*
 * Backs the channel configuration page with two commands registered in the constructor. Load
 * stores the channel and refreshes command state. The properties command opens the channel's
 * properties dialog on its own server, using the view's Handle. The browser command reads the
 * device from the parent ChannelViewModel and starts an http URL built from that device's host and
 * port. Save does nothing.
 */
using System;

using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using Garvanex.Infrastructure.Exceptions;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public class ChannelConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		private DeviceChannel _resource;
		private bool _isProcessing;

		public ChannelConfigurationViewModel()
		{
			ICommand openChannelPropertiesCommand = new HardCommand(ExecuteOpenChannelPropertiesCommand, CanExecuteOpenChannelPropertiesCommand);
			OpenChannelPropertiesCommand = openChannelPropertiesCommand;
			
			RegisterCommand(openChannelPropertiesCommand);

			ICommand openDeviceInBrowserCommand = new HardCommand(ExecuteOpenInBrowserCommand, CanExecuteOpenInBrowserCommand);
			OpenDeviceInBrowserCommand = openDeviceInBrowserCommand;

			RegisterCommand(openDeviceInBrowserCommand);
		}

		public ICommand OpenChannelPropertiesCommand { get; private set; }

		public ICommand OpenDeviceInBrowserCommand { get; private set; }

		public bool CanExecuteOpenChannelPropertiesCommand()
		{
			// Requires Load to have run, since _resource is read without a null check. Available
			// only for a channel with a nonzero server id and a zero replication channel id,
			// outside organization mode, and while no call is already running.
			return !_isProcessing
				&& _resource.ServerId != 0
				&& _resource.ReplicationChannelId == 0
				&& !Globals.CurrentSession.IsOrganizationMode;
		}

		public void ExecuteOpenChannelPropertiesCommand()
		{
			// The flag is cleared in finally so a failed call never leaves the command disabled.
			// Only GarvanexException is reported; other exceptions propagate and skip UpdateState.
			_isProcessing = true;

			try
			{
				ServerHelpers.Execute(_resource.ServerId, x => x.ShowChannelProperties(Handle, _resource.Title, _resource.Id));
			}
			catch (GarvanexException exc)
			{
				DialogUtils.ShowError(exc.Message);
			}
			finally
			{
				_isProcessing = false;
			}

			UpdateState();
		}

		public bool CanExecuteOpenInBrowserCommand()
		{
			if (this.ChannelViewModel.Device == null)
			{
				return false;
			}
			// A device whose configuration flags lack HTTP config support, or whose host is blank
			// or whitespace, gets no browser command.
			if (!this.ChannelViewModel.Device.ConfigFlags.HasFlag(DeviceModelCapabilities.SupportsHttpConfig))
			{
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.ChannelViewModel.Device.Host))
			{
				return false;
			}

			return true;
		}

		public void ExecuteOpenInBrowserCommand()
		{
			if (this.ChannelViewModel.Device != null)
			{
				string host = this.ChannelViewModel.Device.Host;
				int port = this.ChannelViewModel.Device.Port;
				string address = host.Trim();
				if (port != 0)
				{
					address = address + ":" + port;
				}
				try
				{
					var url = string.Format("http://{0}", address);
					System.Diagnostics.Process.Start(url);
				}
				catch (Exception)
				{
				}
			}
		}

		public int Handle
		{
			get; set;
		}

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (DeviceChannel) resource;
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			
		}

		public ChannelViewModel ChannelViewModel
		{
			// The cast throws if the parent is another view model type, and gives null when there
			// is no parent.
			get { return (ChannelViewModel)ParentViewModel; }
		}

		bool IGarvanexPageViewModel.IsValid
		{
			get { return IsValid; }
		}
	}
}

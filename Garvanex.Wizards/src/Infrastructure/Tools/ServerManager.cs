/*
 * Stops the installed services on a background task while the caller's thread shows a modal
 * progress dialog, or no dialog when showUi is false. For an upgrade it then also upgrades the
 * configuration database and starts the services again. Each static entry point builds a fresh
 * instance that captures the caller's SynchronizationContext, and every view-model change made by
 * the worker is sent back through that context. A 30-second timer enables the force button. The
 * volatile _forceStop and _cancel flags, set from the UI side, reach the service manager through
 * its Updated event.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Wizards.Properties;
using System.ServiceProcess;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Garvanex.Wizards.Infrastructure.Tools
{
	public class ServerManager
	{
		private readonly bool _showUi;
		private readonly SynchronizationContext _synchronizationContext;
		
		/// <summary>
		/// Volatile because the UI side writes these flags while the worker task reads them in
		/// manager_Updated.
		/// </summary>
		private volatile bool _cancel;
		private volatile bool _forceStop;
		private ServerManagerViewModel _viewModel;

		private ServerManager(bool showUi)
		{
			_showUi = showUi;
			_synchronizationContext = SynchronizationContext.Current;
		}

		private void UpgradeInternal()
		{
			try
			{
				_viewModel = new ServerManagerViewModel()
					{
						Caption = Garvanex.Data.Properties.Resources.ServerSetupWizardViewModel_Initialize_Database_upgrade, 
						CanClose = false,
						IsAutoForce = !_showUi,
					};
				_viewModel.ForceStopExecuted += _viewModel_ForceStopExecuted;

				// The continuation runs whether UiUpgrade succeeds or throws. Its Close ends
				// ShowDialog below, and waiting on work then rethrows any failure as it was thrown.
				Task work = Task.Factory.StartNew(UiUpgrade);
				Task task = work
					.ContinueWith(x => Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () => _viewModel.Close(false)));
				
				// ShowDialog blocks here until the continuation closes the view model. Without UI,
				// the thread goes straight on to the wait.
				if (_showUi)
				{
					var view = new ServerManagerView { ViewModel = _viewModel };
					ViewDialog dialog = DialogUtils.CreateDialog(view);
					dialog.MaximizeBox = false;
					dialog.CloseBox = false;

					DialogUtils.ShowDialog(dialog);
				}

				task.Wait();
				work.GetAwaiter().GetResult();
			}
			finally
			{
				_viewModel.ForceStopExecuted -= _viewModel_ForceStopExecuted;
			}
		}

		public static void Upgrade(bool showUi)
		{
			var serverManager = new ServerManager(showUi);
			serverManager.UpgradeInternal();
		}

		public static bool StopServices(bool showUi)
		{
			var serverManager = new ServerManager(showUi);
			return serverManager.StopServicesInternal();
		}

		private bool StopServicesInternal()
		{
			try
			{
				// Unlike the upgrade, this dialog may be closed by the user. _viewModel_Closing
				// turns a close that is not accepted into a cancel request for the manager instead
				// of closing.
				_viewModel = new ServerManagerViewModel()
				             	{
				             		Caption = Resources.ServerManager_Terminating_services,
									IsCancellable = false,
									CanClose = true,
									IsForceStopCommandApplicable = true,
									IsAutoForce = !_showUi,
				             	};
				_viewModel.ForceStopExecuted += _viewModel_ForceStopExecuted;
				_viewModel.Closing += _viewModel_Closing;

				Task task = Task.Factory.StartNew(UiStopServices)
					.ContinueWith(x =>
					              	{
					              		// Unsubscribed before the closing call, so that this
					              		// Close(false) is not vetoed by _viewModel_Closing and
					              		// turned into a cancel request.
					              		_viewModel.Closing -= _viewModel_Closing;
					              		Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, 
											() => _viewModel.Close(false));
					              	});

				if (_showUi)
				{
					var view = new ServerManagerView { ViewModel = _viewModel };
					ViewDialog dialog = DialogUtils.CreateDialog(view);
					dialog.MaximizeBox = false;

					DialogUtils.ShowDialog(dialog);
				}

				task.Wait();
			}
			finally
			{
				_viewModel.ForceStopExecuted -= _viewModel_ForceStopExecuted;
			}

			// The result is read back from the services themselves, not from the task. It is true
			// only when every installed service reports Stopped, and also true when none are
			// installed, since All over an empty sequence is true.
			using (ServiceManager manager = ServerHelpers.GetServiceManager())
			{
				return manager.GetInstalledServices().All(x => x.Status == ServiceControllerStatus.Stopped);
			}
		}

		/// <summary>
		/// A close that is not accepted is blocked, and the request is recorded in _cancel, which
		/// manager_Updated later copies onto the manager's event args.
		/// </summary>
		void _viewModel_Closing(object sender, ClosingEventArgs e)
		{
			if (!e.IsAccepted)
			{
				_cancel = true;
				e.Cancel = true;
			}
		}

		private void _viewModel_ForceStopExecuted(object sender, EventArgs e)
		{
			_forceStop = true;
		}

		/// <summary>
		/// Runs on the worker task. It resets both flags, then shows the force button through the
		/// captured context but keeps it disabled until the timer fires.
		/// </summary>
		private void UiStopServices()
		{
			_forceStop = false;
			_cancel = false;
			Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			{
				_viewModel.MarqueeText = Resources.ServerManager_Stopping_services;
				_viewModel.IsForceStopCommandApplicable = true;
				_viewModel.IsForceStopEnabled = false;
			});

			using (ServiceManager manager = ServerHelpers.GetServiceManager())
			{
				// Ticks once after 30 seconds, since timer_Elapsed stops it at the first tick. The
				// finally block detaches both handlers, so no later tick or update reaches this
				// instance.
				var timer = new Timer { Interval = 30*1000 };

				try
				{
					timer.Elapsed += timer_Elapsed;
					manager.Updated += manager_Updated;
					timer.Start();

					// A false result becomes a GarvanexException, which faults the task; the
					// caller's wait then surfaces it.
					if (!manager.StopServicesAndWait())
					{
						throw new GarvanexException(Resources.ServerManager_Unable_to_stop_services);
					}
				}
				finally
				{
					timer.Stop();
					timer.Elapsed -= timer_Elapsed;
					manager.Updated -= manager_Updated;
				}
			}
		}

		private void UiUpgrade()
        {
			_forceStop = false;
			Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			{
				_viewModel.MarqueeText = Resources.ServerManager_Stopping_services;
				_viewModel.IsForceStopEnabled = false;
				_viewModel.IsForceStopCommandApplicable = true;
			});

			using (ServiceManager manager = ServerHelpers.GetServiceManager())
			{
				var timer = new Timer { Interval = 30 * 1000 };

				try
				{
					timer.Elapsed += timer_Elapsed;
					manager.Updated += manager_Updated;
					timer.Start();

					if (!manager.StopServicesAndWait())
					{
						throw new GarvanexException(Resources.ServerManager_Unable_to_stop_services);
					}
				}
				finally
				{
					timer.Stop();
					timer.Elapsed -= timer_Elapsed;
					manager.Updated -= manager_Updated;
				}
			}

			// From here on the force button is hidden, and manager_Updated is no longer attached,
			// so the database upgrade and the restart cannot be forced.
			Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			{
				_viewModel.MarqueeText = Resources.ServerManager_Upgrading_database;
				_viewModel.IsForceStopCommandApplicable = false;
				_viewModel.IsForceStopEnabled = false;
			});

			CentralServer.InformationHelper.UpgradeConfigurationDB(true);

			_forceStop = false;
			Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			{
				_viewModel.MarqueeText = Resources.ServerManager_Starting_services;
				_viewModel.IsForceStopCommandApplicable = false;
				_viewModel.IsForceStopEnabled = false;
			});

			using (ServiceManager manager = ServerHelpers.GetServiceManager())
			{
				// Nothing here checks whether the services came up, so the upgrade does not fail
				// on that.
				manager.StartServicesAndWait(60000);
			}
        }

		/// <summary>
		/// Raised by the manager while it stops services. It copies the UI's requests onto the
		/// event args. Neither flag is cleared here, so once set, every later update carries it
		/// too.
		/// </summary>
		private void manager_Updated(object sender, ServiceManager.UpdatedEventArgs e)
		{
			if (_forceStop)
			{
				e.Force = true;
			}

			if (_cancel)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs on a timer thread, and stopping the timer first makes it one-shot. With UI, the
		/// user may then press the enabled force button. Without UI, IsAutoForce is true, so the
		/// command runs at once, raising ForceStopExecuted and setting _forceStop. Example: in a
		/// silent upgrade, a service still stopping after 30 s is forced on the next Updated call.
		/// </summary>
		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			var timer = (Timer)sender;
			timer.Stop();

			Garvanex.Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			{
				_viewModel.IsForceStopEnabled = true;

				if (_viewModel.IsForceStopCommandApplicable  && _viewModel.IsForceStopEnabled && _viewModel.IsAutoForce)
				{
					_viewModel.ForceStopCommand.Execute(null);
				}
			});
		}

		/// <summary>
		/// Waits for the services to start, then returns true only if every installed service
		/// reports Running; it is also true when none are installed.
		/// </summary>
		public bool StartServices()
		{
			using (ServiceManager manager = ServerHelpers.GetServiceManager())
			{
				manager.StartServicesAndWait(60000);

				return manager.GetInstalledServices().All(x => x.Status == ServiceControllerStatus.Running);
			}
		}
	}
}

/*
 * Dialog view model holding the progress text and the flags that the worker sets to show, enable
 * or auto-press the Force button. Both commands are built and registered in the constructor.
 * ForceStopCommand only raises ForceStopExecuted, while CancelCommand marks the model cancelled
 * and closes it with false. Every settable property goes through SetProperty2 with its own name,
 * so bound controls can follow it.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Wizards.Infrastructure.Tools
{
	public class ServerManagerViewModel : DialogViewModel
	{
		private bool _canExecuteForceStopCommand;
		private bool _isCancellable;
		private bool _isForceStopCommandApplicable;
		private string _marqueeText;
		private bool _isAutoForce;

		public ServerManagerViewModel()
        {
			ForceStopCommand = new HardCommand(ExecuteForceStopCommand, CanExecuteForceStopCommand);
			RegisterCommand(ForceStopCommand);

			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			RegisterCommand(CancelCommand);
		}

		public bool IsAutoForce
		{
			get { return _isAutoForce; }
			set { SetProperty2(ref _isAutoForce, value, "IsAutoForce"); }
		}

		public bool IsForceStopCommandApplicable
		{
			get { return _isForceStopCommandApplicable; }
			set { SetProperty2(ref _isForceStopCommandApplicable, value, "IsForceStopCommandApplicable"); }
		}

		public bool IsCancellable
		{
			get { return _isCancellable; }
			set { SetProperty2(ref _isCancellable, value, "IsCancellable"); }
		}

		public ICommand CancelCommand { get; private set; }

		public bool IsCancelled { get; private set; }

		/// <summary>
		/// Backs CanExecuteForceStopCommand, so one field decides both this flag and whether the
		/// force command may run.
		/// </summary>
		public bool IsForceStopEnabled
		{
			get { return _canExecuteForceStopCommand; }
			set { SetProperty2(ref _canExecuteForceStopCommand, value, "IsForceStopEnabled"); }
		}

		public ICommand ForceStopCommand { get; private set; }

		public string MarqueeText
		{
			get { return _marqueeText; }
			set { SetProperty2(ref _marqueeText, value, "MarqueeText"); }
		}

		/// <summary>
		/// Cancel works only once: after IsCancelled is set, this reports false.
		/// </summary>
		private bool CanExecuteCancelCommand()
		{
			return IsCancellable && !IsCancelled;
		}

		private void ExecuteCancelCommand()
		{
			IsCancelled = true;
			Close(false);
		}

		private bool CanExecuteForceStopCommand()
		{
			return _canExecuteForceStopCommand;
		}

		private void ExecuteForceStopCommand()
		{
			OnForceStopExecuted();
		}

		public event EventHandler ForceStopExecuted;

		/// <summary>
		/// Copying the handler to a local keeps an unsubscribe between the null check and the call
		/// from turning it into a call on null.
		/// </summary>
		protected virtual void OnForceStopExecuted()
		{
			var handler = ForceStopExecuted;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}

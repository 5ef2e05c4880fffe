/*
 * Coordinates validation of added files between the UI thread and one background dispatcher
 * thread. Each file is shown immediately and its validation is queued. Progress and the final
 * result are posted back to the UI dispatcher, and Dispose signals a shared termination event
 * passed to every validation.
 */
using System;
using System.Threading;
using System.Windows.Threading;

using CSM.Common;
using CSM.Common.Extensions;
using WatermarkValidator.Core;

namespace WatermarkValidator
{
    /// <summary>
    /// Must be constructed on the UI thread, because that thread's Dispatcher is captured for all
    /// later updates.
    /// </summary>
    public class ValidationViewModel : NotifyPropertyChanged, IDisposable
    {
        #region Fields

        private readonly Dispatcher _uiDispatcher;
        private readonly ManualResetEvent _terminationEvent = new ManualResetEvent(false);         
        private readonly DispatcherThread _dispatcherThread = new DispatcherThread(true, null);
      
        #endregion
        
        public ValidationViewModel()
        {
            _uiDispatcher = Dispatcher.CurrentDispatcher;
            Files = new BindingCollection<File>();
        }

        #region Properties

        public BindingCollection<File> Files { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The event is set before the worker thread is disposed, so a running Validator.Validate
        /// call has it signalled while the thread shuts down.
        /// </summary>
        public void Dispose()
        {
            _terminationEvent.Set();
            _dispatcherThread.SafeDispose();
            _terminationEvent.SafeDispose();
        }

        /// <summary>
        /// The file joins Files on the calling thread. Validation then runs on the worker thread,
        /// and SetResult is posted back to the UI thread.
        /// </summary>
        public void AddFile(string path)
        {
            File file = new File(path);
            Files.Add(file);
            _dispatcherThread.BeginInvoke(() =>
            {
                ValidationResult result = ValidateFile(file);
                _uiDispatcher.BeginInvoke(() => file.SetResult(result));
            }, false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each progress report from the validator is marshalled to the UI thread before it touches
        /// the bound File.
        /// </summary>
        private ValidationResult ValidateFile(File file)
        {
            ValidatorProgressCallback progressCallback = (progress) => {
                _uiDispatcher.BeginInvoke(() => file.Progress = progress);
            };

            return Validator.Validate(file.Path, progressCallback, _terminationEvent);
        }

        #endregion
    }
}

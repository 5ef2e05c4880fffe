/*
 * Models one file queued for watermark validation, exposing its name, kind, state and status text
 * for data binding. A file starts as Pending with a localized status. While validation runs,
 * progress updates overwrite the status with a percentage. SetResult then records the final
 * outcome.
 */
using System;
using System.IO;

using WatermarkValidator.Core;

namespace WatermarkValidator
{
    public enum FileType
    {
        Unknown,
        Jpeg,
        Avi,
    }

    public enum FileState
    {
        Pending,
        Succeeded,
        Failed,
    }

    /// <summary>
    /// Named File, so inside this namespace it hides System.IO.File. The constructor classifies the
    /// path once with FileTypeHelper.
    /// </summary>
    public class File : CSM.Common.NotifyPropertyChanged
    {
        #region Fields

        private readonly string _path;
        private FileState _state;
        private string _status;
        private int _progress;
  
        #endregion

        public File(string path)
        {
            _path = path;
            Type = FileTypeHelper.GetType(path);
            _state = FileState.Pending;
            _status = Properties.Resources.Pending;
            _progress = 0;
        }

        #region Properties

        public string Title { get { return System.IO.Path.GetFileName(_path); } }
        public FileType Type { get; private set; }
        public string Path { get { return _path; } }
        public FileState State
        {
            get { return _state; }
            set { SetProperty(ref _state, value, "State"); }
        }
        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, "Status"); }
        }
        /// <summary>
        /// Stores the value without its own change notice and shows it as Status, so 42 displays
        /// "42%".
        /// </summary>
        public int Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                Status = string.Format("{0}%", value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps the result to Succeeded or Failed and sets a localized OK text or the failure
        /// format filled with result.Error.
        /// </summary>
        public void SetResult(ValidationResult result)
        {
            State = result.Succeeded ? FileState.Succeeded : FileState.Failed;
            Status = result.Succeeded
                ? Properties.Resources.OK
                : string.Format(Properties.Resources.Failed, result.Error);
        }

        #endregion
    }    
}

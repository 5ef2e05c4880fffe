/*
 * Dialog view model that lets the user pick one icon id from the shared bitmap cache, offering
 * only entries whose bitmap is exactly 16 by 16. IconIds is filled once in the constructor, and
 * Current accepts only ids from that list, turning anything else into null. OK is enabled only
 * while Current is non-null and closes the dialog with true. Cancel is always enabled and closes
 * with false. Changes to Current, whether made through the typed property or through ICurrent,
 * raise CurrentChanged.
 */
namespace Garvanex.Shell.Views.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanex.Controls;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Properties;

    public class IconSelectorViewModel : DialogViewModel, ICurrent
    {
        private string _current;

        public IconSelectorViewModel()
        {
            Caption = Resources.IconSelectorViewModel_Caption;

            IconIds = new List<string>();

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            RegisterCommand(OkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            RegisterCommand(CancelCommand);

            // A bitmap of any other size, such as 32 by 32, is left out, and ids are added in the
            // order the cache enumerates them.
            foreach (var entry in UiGlobals.BitmapCache.Where(x => x.Value.Size == new System.Drawing.Size(16, 16)))
            {
                IconIds.Add(entry.Key);
            }
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public string Current
        {
            get
            {
                return _current;
            }
            set
            {
                // An id not in the list, or null, clears the selection rather than keeping the
                // previous one, so Current is always null or a listed id.
                if (!this.IconIds.Contains(value))
                    value = null;

                // CurrentChanged is raised only when SetProperty2 returns true, so setting the
                // same id twice raises it once.
                if (this.SetProperty2(ref _current, value, "Current"))
                    this.OnCurrentChanged();
            }
        }

        public List<string> IconIds { get; private set; }

        public event EventHandler CurrentChanged;

        protected virtual void OnCurrentChanged()
        {
            var handler = this.CurrentChanged;

            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        object ICurrent.Current
        {
            get
            {
                return this.Current;
            }

            set
            {
                // A non-string value becomes null through the cast and then clears the selection
                // in the typed setter.
                this.Current = value as string;
            }
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            this.Close(false);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            // Tying OK to a non-null Current means the dialog can only confirm with a listed icon.
            return this.Current != null;
        }

        public virtual void ExecuteOkCommand()
        {
            this.Close(true);
        }
    }
}

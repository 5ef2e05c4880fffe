/*
 * Supplies the main window caption, set once at construction. It joins a resource title, the
 * connection host and the server title with " - ", then passes the result through UiGlobals.ToUi.
 */
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views
{
    public class MainFormViewModel : CommandViewModel
    {
        public MainFormViewModel()
        {
            Text = UiGlobals.ToUi(string.Format("{0} - {1} - {2}", Resources.MainFormViewModel_MainFormViewModel_Text, Globals.CurrentSession.Connection.Host, Globals.CurrentSession.Server.Title));
        }

        #region Text
        /// <summary>
        /// Assigned only in the constructor, so no change notification is raised for it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Text { get; private set; }
        #endregion
    }
}

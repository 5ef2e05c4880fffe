/*
 * Wraps a clone of a layout record so its title can be edited without touching the caller's object
 * until Save. Load clones the record, tracks changes to its title and refreshes state. Save copies
 * the title back. Load must run before Title or IsNew is read, because both read the clone.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Data;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Layout
{
    public class LayoutDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private CentralServer.Layout _resource;

        public bool IsNew
        {
            get { return _resource.IsNew(); }
        }

        public string Title
        {
            get
            {
                return _resource.Title;
            }

            [UsedImplicitly]
            set
            {
                // UpdateState runs only when SetProperty reports a change, so assigning the same
                // title twice refreshes state once.
                if ( SetProperty( () => _resource.Title, x => _resource.Title = x, value ) )
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutDetailViewModel"/> class.
        /// </summary>
        public LayoutDetailViewModel()
        {
            // Marks the title invalid when it is null, empty or only whitespace, such as "  ".
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.LayoutDetailViewModel_TitleField_Error);

            RegisterProperty( (LayoutDetailViewModel x) => x.IsNew, false );
        }

        /// <summary>
        /// Loads the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="response">The response.</param>
        public void Load( ICSObject resource, CentralServer.ObjectResult response )
        {
            // Cloning keeps edits away from the caller's record, so nothing reaches it unless Save
            // is called.
            _resource = (CentralServer.Layout)resource.Clone();

            TrackChanges( () => _resource.Title );

            UpdateState();
        }

        /// <summary>
        /// Saves the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="request">The request.</param>
        public void Save( ICSObject resource, UpdateRequest request )
        {
            CentralServer.Layout layout = ( CentralServer.Layout )resource;
            // When the record passed in is the clone itself, its title is already current and
            // nothing is copied.
            if ( !ReferenceEquals( layout, _resource ) )
            {
                layout.Title = _resource.Title;
            }
        }
    }
}

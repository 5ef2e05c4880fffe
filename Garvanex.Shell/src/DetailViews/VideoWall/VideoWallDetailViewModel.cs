/*
 * Backs the details page of a video wall, where the user edits its title, its owning organization
 * and a grid of rows and columns whose screens a VideoWallController lays out. Load clones the
 * server object and turns each screen's fractional rectangle into whole grid cells on the
 * controller's data. Save turns the used cells back into fractions of the grid size. Changes to
 * the row and column counts go from the setters through UpdateState into OnStateChanged, which
 * resizes the controller. The controller's Updated event sends the current selection back, and
 * that selection enables the add, merge and remove commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Garvanex.D2D.VideoWall;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using SharpDX;
using Size = SharpDX.Size2;
using System.Windows;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Limits the grid to 100 cells in total and, through MaxItemCount, to 20 rows or columns;
        /// the column limit for a row count is the smaller of the two, so 8 rows allow Math.Min(20,
        /// 100 / 8) = 12 columns.
        /// </summary>
        private static readonly int MaxCellCount = 100;
        private static readonly int MaxItemCount = 20;

        public VideoWallDetailViewModel(VideoWallController controller)
        {
            // Unsaved changes are reported from _dataUpdated, which the controller's DataUpdated
            // event sets and Load resets to IsNew, so a wall that has never been saved counts as
            // changed.
            RegisterGetIsChangedDelegate(() => { return _dataUpdated; });

            AddValidationRule(
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace( x.Title ),
                x => Resources.VideoWallDetailViewModel_TitleField_Error );

            RegisterProperty( x => IsNew, false );
            RegisterProperty( x => MaximumViewPortCount, false );
            RegisterProperty( x => SelectionText, false );
            RegisterProperty( x => OrganizationName, false );
            RegisterProperty( x => OrganizationImage, false );

            var command = new HardCommand( ExecuteAddCommand, CanExecuteAddCommand );
            AddCommand = command;
            RegisterCommand( command );

            var command1 = new HardCommand( ExecuteMergeCommand, CanExecuteMergeCommand );
            MergeCommand = command1;
            RegisterCommand( command1 );

            var command2 = new HardCommand( ExecuteRemoveCommand, CanExecuteRemoveCommand );
            RemoveCommand = command2;
            RegisterCommand( command2 );

            var command3 = new HardCommand( ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand );
            ChangeOrganizationCommand = command3;
            RegisterCommand( command3 );

            // The controller gets empty data first so VideoWallData and the event handlers can be
            // used before Load supplies the real screens.
            _controller = controller;
            _controller.SetData( new VideoWallData() );
            _controller.DataUpdated += _controller_DataUpdated;
            _controller.Updated += Controller_Updated;
            TrackChanges( () => Title );
            TrackChanges( () => RowCount );
            TrackChanges( () => ColumnCount );
        }

        public ICommand ChangeOrganizationCommand { get; private set; }

        public string OrganizationName
        {
            get
            {
                if(_organization == null)
                {
                    return Resources.VideoWallDetailViewModel_OrganizationTitle_Empty;
                }

                return _organization.GetDisplayTitle();
            }
        }

        public Image OrganizationImage
        {
            get
            {
                // Id 0 is also the placeholder that ExecuteChangeOrganizationCommand builds for
                // choosing no organization, and that placeholder gets no icon.
                if(_organization == null ||
                   _organization.Id == 0)
                {
                    return null;
                }

                return ImageHelper.GetImage16( _organization );
            }
        }

        public VideoWallData VideoWallData
        {
            get { return _controller.Data; }
        }

        public ICommand AddCommand { get; private set; }

        public ICommand MergeCommand { get; private set; }

        public ICommand RemoveCommand { get; private set; }

        public string SelectionText
        {
            get
            {
                // Compares the number of selected cells with the number of screens in the
                // controller's data, for example 2 selected out of 4.
                return string.Format(
                    Resources.VideoWallDetailViewModel_SelectionText_Format,
                    GetSelectedViewPortCount(), GetActualViewPortCount() );
            }
        }

        public int RowCount
        {
            get { return _rowCount; }
            [UsedImplicitly]
            set
            {
                // Counts below one are raised to one, which also keeps the division by RowCount
                // below from dividing by zero.
                if(value <= 0)
                {
                    value = 1;
                }

                if(SetProperty( ref _rowCount, value, "RowCount" ))
                {
                    // Only a real change recomputes the column limit, shrinks ColumnCount to fit
                    // and rebuilds the column choices; 5 rows give a limit of 20 and 10 rows give
                    // 10, so a 15-column wall drops to 10 columns.
                    _maxColumnCount = Math.Min( MaxItemCount, MaxCellCount / RowCount );

                    if(ColumnCount > _maxColumnCount)
                    {
                        ColumnCount = _maxColumnCount;
                    }

                    UpdateLookup( _columnLookup, _maxColumnCount );
                    UpdateState();
                }
            }
        }

        public int ColumnCount
        {
            get { return _columnCount; }
            set
            {
                // This setter only enforces the lower bound; the upper bound comes from the
                // RowCount setter and the ColumnLookup choices.
                if(value <= 0)
                {
                    value = 1;
                }

                if(SetProperty( ref _columnCount, value, "ColumnCount" ))
                {
                    UpdateState();
                }
            }
        }

        public int MaximumViewPortCount
        {
            // Number of grid cells, not of screens, since a loaded screen rectangle can span
            // several cells.
            get { return RowCount * ColumnCount; }
        }

        public BindingList<LookupEntry<int>> ColumnLookup
        {
            get { return _columnLookup; }
        }

        public BindingList<LookupEntry<int>> RowLookup
        {
            get { return _rowLookup; }
        }

        public bool IsNew
        {
            get { return _resource.IsNew(); }
        }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Edits go to a clone, and Save copies the values onto the target resource it is
            // given.
            _resource = (CentralServer.VideoWall)resource.Clone();
            _organizationId = _resource.OrganizationId;

            // Row choices are always 1 to 20; the column limit here uses the RowCount held before
            // loading, and the RowCount assignment below recomputes it if the count changes.
            UpdateLookup( _rowLookup, MaxItemCount );
            _maxColumnCount = Math.Min( MaxItemCount, MaxCellCount / RowCount );
            UpdateLookup( _columnLookup, _maxColumnCount );
            // ColumnCount is assigned before RowCount so the RowCount setter can still clamp the
            // loaded column count to the limit for the loaded row count.
            ColumnCount = _resource.ColumnCount;
            RowCount = _resource.RowCount;
            VideoWallData.Items.Clear();

            foreach(var screen in _resource.GetScreens()
                                           .OrderBy( x => x.Id )
                                           .ToList() )
            {
                // Stored rectangles are fractions of the wall, so multiplying by the stored column
                // and row counts gives cell units: on a 2 by 2 wall, (0.5, 0, 0.5, 0.5) becomes
                // column 1, row 0, one cell wide and high. Math.Round absorbs floating point error
                // such as 1/3 times 3.
                VideoWallData.Items.Add( new Screen( new SharpDX.Rectangle(
                                                         (int)Math.Round(
                                                             screen.Rect.X *
                                                             _resource.ColumnCount ),
                                                         (int)Math.Round(
                                                             screen.Rect.Y *
                                                             _resource.RowCount ),
                                                         (int)Math.Round(
                                                             screen.Rect.Width *
                                                             _resource.ColumnCount ),
                                                         (int)Math.Round(
                                                             screen.Rect.Height *
                                                             _resource.RowCount ) ), VideoWallData )
                                                     {
                                                         IsUsed = true,
                                                         Title = screen.Title,
                                                         Index = screen.Id + 1
                                                     } );
            }

            _originalScreens = VideoWallData.Screens.ToList();
            // Resize is called here with the loaded counts because OnStateChanged only resizes
            // when the grid size differs.
            _controller.Resize( ColumnCount, RowCount, false );
            _dataUpdated = IsNew;
            _controller.Update();
            // Organization id 0 means none, so only a nonzero id is looked up in the session's
            // cache.
            _organization = _organizationId != 0
                                ? Globals.CurrentSession.DataReader.GetCachedEntity<CentralServer.Resource>(
                                     _organizationId )
                                : null;
            ResetChanges();
            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            var result = (CentralServer.VideoWall)resource;
            // The title comes from the edited clone; the organization and the counts come from
            // this page's own state.
            result.Title = _resource.Title;
            result.OrganizationId = _organizationId;
            result.RowCount = RowCount;
            result.ColumnCount = ColumnCount;

            // Only used cells are saved, ordered by top edge and then right edge, and each cell is
            // divided by the grid size to give fractions again: cell (1, 0, 1, 1) on a 2 by 2 grid
            // becomes (0.5, 0, 0.5, 0.5).
            result.SetScreens(
                VideoWallData.Screens.OrderBy( x => x.Cell.Top )
                             .ThenBy( x => x.Cell.Right )
                             .Where( x => x.IsUsed )
                             .Select(
                                 x => new CentralServer.VideoWallScreen
                                      {
                                          Rect = new Rect(
                                                                      (double)x.Cell.X / VideoWallData.GridSize.Width,
                                                                      (double)x.Cell.Y / VideoWallData.GridSize.Height,
                                                                      (double)x.Cell.Width / VideoWallData.GridSize.Width,
                                                                      (double)x.Cell.Height / VideoWallData.GridSize.Height ),
                                                                  Id = x.Index - 1,
                                                                  Title = x.Title
                                      } )
                             .ToList() );
        }

        public string Title
        {
            get { return _resource.Title; }
            [UsedImplicitly]
            set
            {
                // The title lives on the cloned resource rather than in a field, which is why Save
                // reads it from _resource.
                if(SetProperty( () => _resource.Title, x => _resource.Title = x, value, () => Title ))
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited IsValid.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }

        private bool CanExecuteChangeOrganizationCommand()
        {
            // The owner can only be changed on a wall that has not been saved yet, and only while
            // the session's current organization id is 0.
            return Globals.CurrentSession.CurrentOrganizationId == 0 && IsNew;
        }

        private void ExecuteChangeOrganizationCommand()
        {
            CentralServer.IResource organization = null;

            if(Common.Utils.SelectOrganization( ref organization ))
            {
                // Choosing id 0 stores a placeholder titled like the empty state instead of null,
                // while _organizationId stays 0 for Save.
                _organization = organization.Id == 0
                                    ? new Garvanex.Data.DefaultResource(
                                          CentralServer.CSObjectTypes.OrganizationNode,
                                          CentralServer.ResourceType.TransitProvider,
                                          Resources.VideoWallDetailViewModel_OrganizationTitle_Empty )
                                    : Globals.CurrentSession.DataReader.GetCachedEntity<
                                          CentralServer.Resource>( organization.Id );

                _organizationId = organization.Id;
                UpdateState();
            }
        }

        private void Controller_Updated(object sender, EventArgs e)
        {
            // The selection is cached even while busy, so command checks always see the latest
            // one.
            _selectedItems = _controller.SelectedItems;

            // If this event arrives while OnStateChanged holds the monitor, UpdateState is skipped
            // so state handling does not re-enter itself.
            if(_stateMonitor.IsBusy)
            {
                return;
            }

            UpdateState();
        }

        protected override void OnStateChanged()
        {
            base.OnStateChanged();

            using(_stateMonitor.Lock())
            {
                // Size is SharpDX.Size2, with width as columns and height as rows; when the grid
                // already matches, for example after a title-only edit, nothing is resized.
                if(_controller.Data.GridSize == new Size( ColumnCount, RowCount ))
                {
                    return;
                }

                _controller.Resize( ColumnCount, RowCount );
                _controller.Update();
            }
        }

        private void _controller_DataUpdated(object sender, EventArgs e)
        {
            _dataUpdated = true;
        }

        private bool CanExecuteAddCommand()
        {
            // Add needs at least one selected cell that is not used by a screen.
            return _selectedItems != null &&
                   _selectedItems.Any( x => !x.IsUsed );
        }

        private void ExecuteAddCommand()
        {
            _controller.Add();
        }

        private bool CanExecuteRemoveCommand()
        {
            // Remove needs at least one selected cell that is used by a screen.
            return _selectedItems != null &&
                   _selectedItems.Any( x => x.IsUsed );
        }

        private void ExecuteRemoveCommand()
        {
            _controller.Remove();
        }

        private bool CanExecuteMergeCommand()
        {
            // Merge needs two or more selected cells.
            return _selectedItems != null &&
                   _selectedItems.Count > 1;
        }

        private void ExecuteMergeCommand()
        {
            _controller.Merge();
        }

        private int GetSelectedViewPortCount()
        {
            // There is no selection before the controller's first Updated event, and that case
            // counts as zero.
            if(_selectedItems != null)
            {
                return _selectedItems.Count;
            }

            return 0;
        }

        private int GetActualViewPortCount()
        {
            return _controller.Data.Screens.Count();
        }

        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int max)
        {
            // The list is rebuilt with change events suspended, with entries from 1 to max, each
            // pairing a number with its invariant-culture text such as 12 and "12"; max 0 leaves
            // it empty.
            using(lookup.SuspendListChangedEvents())
            {
                lookup.Clear();

                for(var i = 1; i <= max; i++)
                {
                    lookup.Add( new LookupEntry<int>( i, i.ToString( CultureInfo.InvariantCulture ) ) );
                }
            }
        }

        private readonly UiBindingList<LookupEntry<int>> _columnLookup = new UiBindingList<LookupEntry<int>>();
        private readonly VideoWallController _controller;
        private readonly UiBindingList<LookupEntry<int>> _rowLookup = new UiBindingList<LookupEntry<int>>();
        private readonly SimpleMonitor _stateMonitor = new SimpleMonitor();
        /// <summary>
        /// The defaults match a 2 by 2 grid, and 20 is the column limit for two rows, Math.Min(20,
        /// 100 / 2).
        /// </summary>
        private int _columnCount = 2;
        private bool _dataUpdated;
        private int _maxColumnCount = 20;
        private CentralServer.IResource _organization;
        private int _organizationId;
        private List<Screen> _originalScreens;
        private CentralServer.VideoWall _resource = new CentralServer.VideoWall();
        private int _rowCount = 2;
        /// <summary>
        /// Set from the controller's SelectedItems on each Updated event, and null until the first
        /// one.
        /// </summary>
        private IList<Screen> _selectedItems;
    }
}

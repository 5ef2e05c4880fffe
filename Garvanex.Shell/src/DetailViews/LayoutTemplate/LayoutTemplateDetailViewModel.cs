/*
 * Edits a layout template: a grid of rows and columns split into viewports that may span several
 * cells. The view model keeps the title, the counts and the count pickers' lookup lists, while a
 * LayoutTemplateController holds the grid data and the selection. Load turns stored fractional
 * rectangles into cells, OnStateChanged pushes count changes into the controller's grid size,
 * controller events report the selection and data changes, and Save turns cells back into
 * fractions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;

using CentralServer;

using Garvanex.D2D;
using Garvanex.D2D.LayoutTemplate;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    public class LayoutTemplateDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Together with MaxItemCount, this keeps rows times columns at or below 100: columns are
        /// offered up to min(20, 100 / rows), and rows are offered from 1 to 20.
        /// </summary>
        private static readonly int MaxCellCount = 100;
        private static readonly int MaxItemCount = 20;
        private readonly UiBindingList<LookupEntry<int>> _columnLookup;
        private readonly LayoutTemplateController _controller;
        private readonly UiBindingList<LookupEntry<int>> _rowLookup;
        /// <summary>
        /// Busy while OnStateChanged resizes the controller's grid, so Controller_Updated does not
        /// start a nested state update.
        /// </summary>
        private readonly SimpleMonitor _stateMonitor;
        private int _columnCount;
        /// <summary>
        /// Set by the controller's DataUpdated event; the registered is-changed delegate returns
        /// it, so grid edits count as changes.
        /// </summary>
        private bool _dataUpdated;
        private int _maxColumnCount;
        private CentralServer.LayoutTemplate _resource;
        private int _rowCount;
        private IList<Viewport> _selectedItems;

        public LayoutTemplateDetailViewModel(LayoutTemplateController controller)
        {
            _columnLookup = new UiBindingList<LookupEntry<int>>();
            _rowLookup = new UiBindingList<LookupEntry<int>>();
            _stateMonitor = new SimpleMonitor();
            _columnCount = 2;
            _maxColumnCount = MaxItemCount;
            _resource = new CentralServer.LayoutTemplate();
            _rowCount = 2;

            RegisterGetIsChangedDelegate(() => _dataUpdated);
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.LayoutTemplateDetailViewModel_TitleField_Error);


            RegisterProperty((LayoutTemplateDetailViewModel x) => IsNew, false);
            RegisterProperty((LayoutTemplateDetailViewModel x) => MaximumViewPortCount, false);

            RegisterProperty((LayoutTemplateDetailViewModel x) => SelectionText, false);

            // Commands
            var command = new HardCommand(ExecuteMergeCommand, CanExecuteMergeCommand);
            MergeCommand = command;
            RegisterCommand(command);
            command = new HardCommand(ExecuteUnmergeCommand, CanExecuteUnmergeCommand);
            UnmergeCommand = command;
            RegisterCommand(command);

            _controller = controller;
            _controller.SetData(new LayoutTemplateData());
            _controller.DataUpdated += _controller_DataUpdated;

            _controller.Updated += Controller_Updated;

            TrackChanges(() => Title);
            TrackChanges(() => RowCount);
            TrackChanges(() => ColumnCount);
        }

        public LayoutTemplateData LayoutTemplateData
        {
            get { return _controller.Data; }
        }

        public ICommand MergeCommand { get; private set; }
        public ICommand UnmergeCommand { get; private set; }

        /// <summary>
        /// Formats the selected and total viewport counts into the resource text; the first count
        /// is 0 until a selection arrives.
        /// </summary>
        public string SelectionText
        {
            get
            {
                return string.Format(Resources.LayoutTemplateDetailViewModel_SelectionText_Format,
                    GetSelectedViewPortCount(), GetActualViewPortCount());
            }
        }

        public int RowCount
        {
            get { return _rowCount; }
            set
            {
                // Clamping to at least 1 also keeps the division by RowCount below from dividing
                // by zero.
                if (value <= 0)
                {
                    value = 1;
                }

                {
                    if (SetProperty(ref _rowCount, value))
                    {
                        // Example: 6 rows give 100 / 6 = 16 columns at most, and 3 rows give 33,
                        // capped to 20. A larger column count is lowered to this bound.
                        _maxColumnCount = System.Math.Min(MaxItemCount, MaxCellCount/RowCount);
                        if (ColumnCount > _maxColumnCount)
                        {
                            ColumnCount = _maxColumnCount;
                        }
                        UpdateLookup(_columnLookup, _maxColumnCount);
                        UpdateState();
                    }
                }
            }
        }

        public int ColumnCount
        {
            get { return _columnCount; }
            set
            {
                // Only the lower bound is enforced here; the upper bound comes from ColumnLookup's
                // choices and the RowCount setter.
                if (value <= 0)
                {
                    value = 1;
                }
                if (SetProperty(ref _columnCount, value))
                {
                    UpdateState();
                }
            }
        }

        public int MaximumViewPortCount
        {
            get { return RowCount*ColumnCount; }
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
            get { return _resource.Id < 0; }
        }

        public string Title
        {
            get { return _resource.Title; }
            [UsedImplicitly]
            set
            {
                if (SetProperty(() => _resource.Title, x => _resource.Title = x, value, () => Title))
                {
                    UpdateState();
                }
            }
        }

        private void Controller_Updated(object sender, System.EventArgs e)
        {
            // The selection is recorded before the busy check, so command checks and SelectionText
            // see it even when UpdateState is skipped.
            _selectedItems = _controller.SelectedItems;
            if (_stateMonitor.IsBusy)
                return;
            UpdateState();
        }

        protected override void OnStateChanged()
        {
            base.OnStateChanged();

            // If the controller raises Updated while this lock is held, Controller_Updated skips
            // UpdateState, so resizing does not trigger a nested state update.
            using (_stateMonitor.Lock())
            {
                // Width is the column count and height the row count; for example, 3 columns by 2
                // rows is Size2(3, 2).
                if (_controller.Data.GridSize != new SharpDX.Size2(ColumnCount, RowCount))
                {
                    _controller.SetGridSize(ColumnCount, RowCount);
                    _controller.Update();
                }
            }
        }

        private void _controller_DataUpdated(object sender, System.EventArgs e)
        {
            _dataUpdated = true;
        }

        private bool CanExecuteUnmergeCommand()
        {
            // Unmerge is offered when any selected viewport spans more than one cell in width or
            // height.
            if (_selectedItems != null)
            {
                return _selectedItems.Any(x =>
                    x.Cell.Width > 1 || x.Cell.Height > 1);
            }
            return false;
        }

        private void ExecuteUnmergeCommand()
        {
            _controller.Unmerge();
        }

        private bool CanExecuteMergeCommand()
        {
            return _selectedItems != null && _selectedItems.Count > 1;
        }

        private void ExecuteMergeCommand()
        {
            _controller.Merge();
        }

        private int GetSelectedViewPortCount()
        {
            if (_selectedItems != null) return _selectedItems.Count;
            return 0;
        }

        private int GetActualViewPortCount()
        {
            return _controller.Data.Viewports.Count();
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The result of Clone becomes the working template; Save writes onto whatever object
            // it is given.
            _resource = (CentralServer.LayoutTemplate)resource.Clone();
            // Columns are set before rows, so when the row count changes, the RowCount setter
            // re-clamps the columns and rebuilds the column list for the loaded rows.
            UpdateLookup(_rowLookup, MaxItemCount);
            _maxColumnCount = System.Math.Min(MaxItemCount, MaxCellCount/RowCount);
            UpdateLookup(_columnLookup, _maxColumnCount);
            ColumnCount = _resource.ColumnCount;
            RowCount = _resource.RowCount;

            LayoutTemplateData.Items.Clear();
            foreach (var viewPort in _resource.GetScreens())
            {
                // Multiplying fractions by the template's counts and rounding gives cells; in a 2
                // × 2 template, Rect(0.5, 0, 0.5, 0.5) becomes Rectangle(1, 0, 1, 1).
                LayoutTemplateData.Items.Add(
                    new Viewport(new SharpDX.Rectangle((int) System.Math.Round(viewPort.Rect.X*_resource.ColumnCount),
                        (int) System.Math.Round(viewPort.Rect.Y*_resource.RowCount),
                        (int) System.Math.Round(viewPort.Rect.Width*_resource.ColumnCount),
                        (int) System.Math.Round(viewPort.Rect.Height*_resource.RowCount)), LayoutTemplateData));
            }

            LayoutTemplateData.GridSize = new SharpDX.Size2(ColumnCount, RowCount);
            // A new template counts as changed at once, and an existing one starts unchanged.
            _dataUpdated = IsNew;
            _controller.Normalize();
            _controller.Update();
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var layoutTemplate = (CentralServer.LayoutTemplate) resource;
            layoutTemplate.Title = _resource.Title;

            layoutTemplate.RowCount = RowCount;
            layoutTemplate.ColumnCount = ColumnCount;
            // Rows are ordered by top edge, then by right edge, and each cell is divided by the
            // grid size; in 2 × 2, cell (1, 0, 1, 1) becomes Rect(0.5, 0, 0.5, 0.5), which is the
            // inverse of the conversion in Load.
            layoutTemplate.SetScreens(LayoutTemplateData.Viewports
                .OrderBy(x => x.Cell.Top)
                .ThenBy(x => x.Cell.Right)
                .Select(x => new LayoutViewPort
                {
                    Rect =
                        new Rect(x.Cell.X/(double) LayoutTemplateData.GridSize.Width,
                            x.Cell.Y/(double) LayoutTemplateData.GridSize.Height,
                            x.Cell.Width/(double) LayoutTemplateData.GridSize.Width,
                            x.Cell.Height/(double) LayoutTemplateData.GridSize.Height)
                }).ToList());
        }

        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int max)
        {
            // Rebuilds the list as 1..max with invariant text while list-changed events are
            // suspended; max 3 gives 1, 2, 3, and max 0 leaves it empty.
            using (lookup.SuspendListChangedEvents(true))
            {
                lookup.Clear();
                for (int i = 1; i <= max; i++)
                {
                    lookup.Add(new LookupEntry<int>(i, i.ToString(CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}

/*
 * Holds the row and column counts of a motion exclusion grid for editing, together with the video
 * source it belongs to and a caller-supplied delegate that persists the grid. Assigning
 * ExclusionGridData copies its Height and Width into the counts and starts change tracking on
 * both, so that property should be set before edits are expected to be detected. ApplyChanges
 * hands the current grid data to the delegate. Only when the delegate returns true does it clear
 * the changed flag and the tracked changes. Both count pickers offer the integers 2 through 64.
 */
using System;
using System.ComponentModel;
using Garvanex.D2D.ExclusionGrid;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;


namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class MotionExclusionGridViewModel : ChangeableViewModel, IApplyChanges
    {
         
        private int _rowCount;
        private int _columnCount;
        private readonly Func<ExclusionGridData, bool> _applyDelegate;
        private ExclusionGridData _exclusionGridData;
        private readonly UiBindingList<LookupEntry<int>> _columnLookup = new UiBindingList<LookupEntry<int>>();
        private readonly UiBindingList<LookupEntry<int>> _rowLookup = new UiBindingList<LookupEntry<int>>();
        private bool _isChanged;

        public MotionExclusionGridViewModel(VideoSource videoSource, Func<ExclusionGridData, bool> applyDelegate)
        {
            // The changed state reported to the base class comes from _isChanged, which is set
            // through SetIsChanged and cleared only by a successful ApplyChanges.
            RegisterGetIsChangedDelegate(() => _isChanged);

            VideoSource = videoSource;
            // Each lookup holds 63 entries, 2 to 64 inclusive, and each entry's display text is
            // the number formatted with the invariant culture.
            UpdateLookup(_columnLookup, 2, 64);
            UpdateLookup(_rowLookup, 2, 64);
            _applyDelegate = applyDelegate;        
        }
      
        public ExclusionGridData ExclusionGridData
        {
            get { return _exclusionGridData; }
            set
            {
                _exclusionGridData = value;

                // Height is read directly from the assigned value, so assigning null throws here.
                _rowCount = _exclusionGridData.Height;
                _columnCount = _exclusionGridData.Width;

                TrackChanges(() => _rowCount);
                TrackChanges(() => _columnCount);

                UpdateState();
            }
        }

        public int RowCount
        {
            get { return _rowCount; }
            [UsedImplicitly]
            set { SetProperty2(ref _rowCount, value, "RowCount"); }
        }

        public int ColumnCount
        {
            get { return _columnCount; }
            set { SetProperty2(ref _columnCount, value, "ColumnCount"); }
        }

        public BindingList<LookupEntry<int>> ColumnLookup
        {
            get { return _columnLookup; }
        }

        public BindingList<LookupEntry<int>> RowLookup
        {
            get { return _rowLookup; }
        }


        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int min, int max)
        {
            using (lookup.SuspendListChangedEvents())
            {
                lookup.Clear();

                for (var i = min; i <= max; i++)
                {
                    lookup.Add(new LookupEntry<int>(i, i.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                }
            }
        }

        public bool ApplyChanges()
        {
            var result = _applyDelegate(ExclusionGridData);

            // A false result leaves the changed flag and the tracked changes untouched, so the
            // same edits can be applied again.
            if (result)
            {
                _isChanged = false;
                ResetChanges();
                UpdateState();

                return true;
            }

            return false;
        }

        public VideoSource VideoSource
        {
            get; private set;
        }

        public void SetIsChanged(bool value)
        {
            // Once _isChanged is true, further calls do nothing, so SetIsChanged(false) cannot
            // clear it; only a successful ApplyChanges resets it.
            if (_isChanged) return;
            

            _isChanged = value;

            UpdateState();
        }
    }
}

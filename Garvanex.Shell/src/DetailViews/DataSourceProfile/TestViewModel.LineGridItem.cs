/*
 * Wraps one PosData record as a read-only grid row, passing through its text, flags and data id
 * and adding the row's position in the list.
 */
using CentralServer;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class LineGridItem : ValidatableGridItem
    {
        private readonly int _index;
        private readonly PosData _posData;

        public LineGridItem(PosData posData, int index) : base(null)
        {
            _posData = posData;
            _index = index;
        }

        public string Text
        {
            get { return _posData.Text; }
        }
        public PosConfigRuleFlags Flags
        {
            get { return _posData.Flags; }
        }
        public string DataId
        {
            get { return _posData.DataId; }
        }
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// The hash comes from the row position alone, so two rows built at the same index hash
        /// alike whatever PosData they wrap.
        /// </summary>
        public override int GetHashCode()
        {
            return Index.GetHashCode();
        }
    }
}

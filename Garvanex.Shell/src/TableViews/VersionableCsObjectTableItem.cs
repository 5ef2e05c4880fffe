/*
 * Row wrapping an ICSObject together with whether the id tracker marked its id as created or
 * updated; ordering between rows is delegated to CSObjectComparer.Default.
 */
using CentralServer;

using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews
{
    public abstract class VersionableCsObjectTableItem : TableItem, IVersionableCsObjectTableItem
    {
        protected VersionableCsObjectTableItem(ICSObject csObject, CsObjectIdTracker idTracker)
        {
            CsObject = csObject;
            // Both flags are read once at construction, so later tracker changes do not reach an
            // existing row.
            IsCreated = idTracker.GetIsCreated(csObject.Id);
            IsUpdated = idTracker.GetIsUpdated(csObject.Id);
        }

        public ICSObject CsObject { get; private set; }

        public int Id
        {
            get { return CsObject.Id; }
        }

        public bool IsCreated { get; private set; }

        public bool IsUpdated { get; private set; }

        public override string ToString()
        {
            return string.Format(Resources.VersionableCsObjectTableItem_ToString_Format, CsObject.ObjectType, CsObject.Id);
        }

        public CSObjectTypes ObjectType
        {
            get { return CsObject.ObjectType; }
        }

        public override int CompareTo(object obj)
        {
            var other = obj as VersionableCsObjectTableItem;
            // A null or any other kind of object compares as -1, placing this row before it.
            if (other == null)
                return -1;
            return CSObjectComparer.Default.Compare(CsObject, other.CsObject);
        }
    }
}

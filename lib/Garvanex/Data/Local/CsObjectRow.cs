/*
 * Wraps one object as a row. The object is fixed at construction, and both the typed and the
 * untyped CsObject return it.
 */
using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>The plain row: the object and nothing else.</summary>
    public class CsObjectRow<T> : ICsObjectRow<T> where T : ICSObject
    {
        private readonly T _csObject;

        public CsObjectRow(T csObject)
        {
            _csObject = csObject;
        }

        public T CsObject
        {
            get { return _csObject; }
        }

        /// <summary>
        /// The explicit implementation gives ICsObjectRow callers the same object as ICSObject.
        /// </summary>
        ICSObject ICsObjectRow.CsObject
        {
            get { return _csObject; }
        }
    }
}

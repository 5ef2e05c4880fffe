using System;
using System.Collections;

namespace Garvanex.Data.Local
{
    /// <summary>The rows of one object type in a data set (enumerates ICsObjectRow; also an IList).</summary>
    public interface IRowCollection : IEnumerable
    {
        Type ObjectType { get; }
    }
}

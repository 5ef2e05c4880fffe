using System;
using System.Collections.ObjectModel;
using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>The rows of objects of type T; observable, so lists shown in grids can follow it.</summary>
    public class RowCollection<T> : ObservableCollection<ICsObjectRow<T>>, IRowCollection where T : ICSObject
    {
        public Type ObjectType
        {
            get { return typeof(T); }
        }
    }
}

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A bindable source: an object and the name of its member that holds the bound object (null: itself).</summary>
    public class DataObjectSource
    {
        public DataObjectSource(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public object DataSource { get; private set; }

        public string DataMember { get; private set; }
    }
}

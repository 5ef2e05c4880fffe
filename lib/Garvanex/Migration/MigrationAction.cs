namespace Garvanex.Migration
{
    /// <summary>What importing one object does.</summary>
    public enum MigrationAction
    {
        /// <summary>The object is created on the target server, with a new id.</summary>
        Create,

        /// <summary>The target already has such an object (same kind and title); it is left as it is.</summary>
        Skip,

        /// <summary>The object stands for something the target has in another form (the source server is the target server).</summary>
        Map,
    }
}

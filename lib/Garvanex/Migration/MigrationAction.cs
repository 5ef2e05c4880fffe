namespace Garvanex.Migration
{
    public enum MigrationAction
    {
        /// <summary>The target has no such object: it is created.</summary>
        Create,

        /// <summary>The target has an object of that kind and title already: it is left as it is.</summary>
        Exists,

        /// <summary>The object is not migrated (built-in objects, the source server).</summary>
        Skip
    }
}

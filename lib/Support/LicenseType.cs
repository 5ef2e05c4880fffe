namespace Support
{
    /// <summary>
    /// Licence of the installed product as the report names it. Invalid when no licence could be read.
    /// </summary>
    public enum LicenseType
    {
        Invalid
    }
}

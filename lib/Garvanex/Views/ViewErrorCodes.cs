namespace Garvanex.Views
{
    /// <summary>Error codes of update results as the views compare them.</summary>
    public static class ViewErrorCodes
    {
        public const int NoError = 0;
    }
}

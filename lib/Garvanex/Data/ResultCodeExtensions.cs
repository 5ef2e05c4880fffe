namespace Garvanex.Data
{
    /// <summary>
    /// The server's result codes: 0 is success, a negative code an error; a positive code is neither (an operation
    /// still pending, a warning).
    /// </summary>
    public static class ResultCodeExtensions
    {
        public static bool IsSuccess(this int result)
        {
            return result == 0;
        }

        public static bool IsError(this int result)
        {
            return result < 0;
        }
    }
}

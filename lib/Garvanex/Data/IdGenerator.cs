using System.Threading;

namespace Garvanex.Data
{
    /// <summary>
    /// Hands out the ids of objects made on the client before the server has seen them: counting down from the
    /// start value, so they never meet the server's positive ids.
    /// </summary>
    public class IdGenerator
    {
        private int _next;

        public IdGenerator(int start)
        {
            _next = start + 1;
        }

        public int GetNextId()
        {
            return Interlocked.Decrement(ref _next);
        }
    }
}

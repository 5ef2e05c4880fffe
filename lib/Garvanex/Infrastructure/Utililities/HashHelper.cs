namespace Garvanex.Infrastructure.Utililities
{
    public static class HashHelper
    {
        /// <summary>A hash code combining those of the values (null counts as 0), for keys made of several values.</summary>
        public static int GetHashCode(params object[] values)
        {
            unchecked
            {
                int hash = 17;
                foreach (var value in values)
                    hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
                return hash;
            }
        }
    }
}

using System.IO;

namespace Garvanex.Infrastructure.Utililities
{
    public static class StreamExtensions
    {
        /// <summary>The rest of the stream, read to its end.</summary>
        public static byte[] CopyToArray(this Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}

// Stand-in for the watermark validator's native library (WatermarkValidator.Core), which is not part
// of the code base: the checksum its watermark carries. See Validator.cs for the file checks.
namespace WatermarkValidator.Core
{
    /// <summary>
    /// CRC-32 as used by zip and PNG (polynomial 0xEDB88320, initial and final value 0xFFFFFFFF).
    /// </summary>
    internal static class Crc32
    {
        private static readonly uint[] Table = CreateTable();

        public static uint Compute(byte[] data, int offset, int count)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + count; i++)
                crc = Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}

/*
 * Builds tiny JPEG and AVI export files in memory and writes them to disk, each carrying a WMRK
 * tag whose CRC32 covers its picture or frame data. Both writers join their parts with Concat,
 * fill payloads with seeded Noise, and call Mark on the finished payload, so each tag is built
 * only after the bytes it covers.
 */
using System;
using System.IO;
using System.Text;

namespace WatermarkValidator.Tests
{
    /// <summary>
    /// Writes small exported files of the kind the validator checks: a JPEG or an AVI carrying the
    /// mark described at the top of stubs/WatermarkValidator.Core/Validator.cs.
    /// </summary>
    internal static class ExportedFiles
    {
        public static void WriteJpeg(string path, int scanBytes)
        {
            byte[] scan = Concat(new byte[] { 0xFF, 0xDA, 0x00, 0x08, 0x01, 0x01, 0x00, 0x00, 0x3F, 0x00 }, Noise(scanBytes));
            byte[] jfif = { 0xFF, 0xE0, 0x00, 0x10, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 0, 0, 1, 0, 1, 0, 0 };
            // Mark yields 12 ASCII bytes, "WMRK" followed by eight uppercase hex digits of the CRC
            // over the whole scan array, its header bytes included.
            byte[] comment = Concat(new byte[] { 0xFF, 0xFE, 0x00, 0x0E }, Mark(scan));
            System.IO.File.WriteAllBytes(path, Concat(new byte[] { 0xFF, 0xD8 }, jfif, comment, scan, new byte[] { 0xFF, 0xD9 }));
        }

        public static void WriteAvi(string path, int frameBytes)
        {
            byte[] hdrl = List("hdrl", Chunk("avih", new byte[56]));
            byte[] movi = Concat(Ascii("movi"), Chunk("00dc", Noise(frameBytes)));
            byte[] moviList = Concat(Ascii("LIST"), BitConverter.GetBytes(movi.Length), movi);
            // Offset 4 skips the "movi" type, so the CRC covers only the 00dc chunk: its id, size
            // field, frame bytes and any pad byte.
            byte[] body = Concat(Ascii("AVI "), hdrl, moviList, Chunk("wmrk", Mark(movi, 4)));
            System.IO.File.WriteAllBytes(path, Concat(Ascii("RIFF"), BitConverter.GetBytes(body.Length), body));
        }

        private static byte[] Mark(byte[] data, int offset = 0)
        {
            return Ascii("WMRK" + WatermarkValidator.Core.Crc32.Compute(data, offset, data.Length - offset).ToString("X8"));
        }

        private static byte[] List(string type, byte[] content)
        {
            return Chunk("LIST", Concat(Ascii(type), content));
        }

        private static byte[] Chunk(string id, byte[] content)
        {
            // One zero pad byte is added when the content length is odd, so 13 bytes get 1 and
            // 1000 get none; the size field still holds the unpadded length.
            byte[] pad = new byte[content.Length & 1];
            return Concat(Ascii(id), BitConverter.GetBytes(content.Length), content, pad);
        }

        private static byte[] Noise(int count)
        {
            var bytes = new byte[count];
            // Seeding with the count makes equal sizes give identical bytes on every run.
            new Random(count).NextBytes(bytes);
            return bytes;
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var stream = new MemoryStream();
            foreach (byte[] part in parts)
                stream.Write(part, 0, part.Length);
            return stream.ToArray();
        }
    }
}

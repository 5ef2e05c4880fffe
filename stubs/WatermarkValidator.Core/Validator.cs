// Stand-in for the watermark validator's native library (WatermarkValidator.Core), which is not part
// of the code base and whose watermark format appears nowhere in it. This plain validator reads the
// file in steps (reporting progress, stopping when the wait handle is set), checks the structure of
// the file for its type and one watermark, documented here:
//
//   The mark is the text "WMRK" followed by 8 hexadecimal digits: the CRC-32 (zip polynomial) of the
//   file's picture data, so a file whose pictures were changed after export no longer matches.
//   - JPEG (.jpg, .jpeg): the mark is the payload of a comment segment (marker FF FE) before the
//     first start-of-scan (FF DA). The picture data are the bytes from that FF DA marker up to the
//     end-of-image marker FF D9 that must end the file.
//   - AVI (.avi): a RIFF "AVI " file with a "LIST" "hdrl" and a "LIST" "movi"; the mark is the
//     payload of a top-level chunk "wmrk". The picture data are the bytes of the "movi" list after
//     its list type.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace WatermarkValidator.Core
{
    public static class Validator
    {
        private const int StepSize = 64 * 1024;
        private const string MarkPrefix = "WMRK";
        private const int MarkLength = 12;

        /// <summary>
        /// Checks the file at path. progress receives 0..100 while the file is read; setting
        /// terminationEvent stops the validation, which then fails as cancelled. Never throws for a
        /// bad or unreadable file: the reason is in the result's Error.
        /// </summary>
        public static ValidationResult Validate(string path, ValidatorProgressCallback progress, WaitHandle terminationEvent)
        {
            string extension = (Path.GetExtension(path) ?? string.Empty).ToLowerInvariant();
            bool isJpeg = extension == ".jpg" || extension == ".jpeg";
            bool isAvi = extension == ".avi";
            if (!isJpeg && !isAvi)
                return Fail("Unsupported file type");

            byte[] data;
            try
            {
                data = Read(path, progress, terminationEvent);
            }
            catch (IOException ex)
            {
                return Fail(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                return Fail(ex.Message);
            }

            if (data == null)
                return Fail("Validation cancelled");

            string error = isJpeg ? CheckJpeg(data) : CheckAvi(data);
            return error == null ? new ValidationResult(true, null) : Fail(error);
        }

        private static ValidationResult Fail(string error)
        {
            return new ValidationResult(false, error);
        }

        /// <summary>
        /// Reads the whole file in steps; null when terminationEvent was set before it finished.
        /// </summary>
        private static byte[] Read(string path, ValidatorProgressCallback progress, WaitHandle terminationEvent)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                if (stream.Length > int.MaxValue)
                    throw new IOException("File is too large");

                var data = new byte[stream.Length];
                int total = 0;
                do
                {
                    if (terminationEvent != null && terminationEvent.WaitOne(0))
                        return null;

                    int read = stream.Read(data, total, Math.Min(StepSize, data.Length - total));
                    if (read == 0 && total < data.Length)
                        throw new IOException("File ended before its length was read");
                    total += read;

                    if (progress != null)
                        progress(data.Length == 0 ? 100 : (int)(total * 100L / data.Length));
                }
                while (total < data.Length);

                return data;
            }
        }

        private static string CheckJpeg(byte[] data)
        {
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
                return "Not a JPEG file";

            uint? mark = null;
            bool markDamaged = false;
            int scanStart = -1;
            int pos = 2;
            while (pos + 1 < data.Length)
            {
                if (data[pos] != 0xFF)
                    return "Corrupt JPEG structure";
                byte marker = data[pos + 1];
                if (marker == 0xFF)
                {
                    // fill byte before a marker
                    pos++;
                    continue;
                }
                if (marker == 0xDA)
                {
                    scanStart = pos;
                    break;
                }
                if (marker == 0xD9)
                    return "Corrupt JPEG structure";
                if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7))
                {
                    // markers without a length
                    pos += 2;
                    continue;
                }
                if (pos + 4 > data.Length)
                    return "Corrupt JPEG structure";
                int length = (data[pos + 2] << 8) | data[pos + 3];
                if (length < 2 || pos + 2 + length > data.Length)
                    return "Corrupt JPEG structure";
                if (marker == 0xFE && IsMark(data, pos + 4, length - 2))
                {
                    mark = ReadMark(data, pos + 4, length - 2);
                    markDamaged = mark == null;
                }
                pos += 2 + length;
            }

            if (scanStart < 0)
                return "Corrupt JPEG structure";
            int end = data.Length - 2;
            if (end <= scanStart || data[end] != 0xFF || data[end + 1] != 0xD9)
                return "Corrupt JPEG structure";

            return CheckMark(mark, markDamaged, data, scanStart, end - scanStart);
        }

        private static string CheckAvi(byte[] data)
        {
            if (data.Length < 12 || FourCC(data, 0) != "RIFF" || FourCC(data, 8) != "AVI ")
                return "Not an AVI file";

            long riffSize = BitConverter.ToUInt32(data, 4);
            if (riffSize < 4 || 8 + riffSize > data.Length)
                return "Corrupt AVI structure";

            int end = (int)(8 + riffSize);
            bool hasHeader = false;
            int moviStart = -1, moviLength = 0;
            uint? mark = null;
            bool markDamaged = false;
            int pos = 12;
            while (pos + 8 <= end)
            {
                string id = FourCC(data, pos);
                long size = BitConverter.ToUInt32(data, pos + 4);
                if (pos + 8 + size > end)
                    return "Corrupt AVI structure";

                if (id == "LIST")
                {
                    if (size < 4)
                        return "Corrupt AVI structure";
                    string listType = FourCC(data, pos + 8);
                    if (listType == "hdrl")
                        hasHeader = true;
                    else if (listType == "movi")
                    {
                        moviStart = pos + 12;
                        moviLength = (int)size - 4;
                    }
                }
                else if (id == "wmrk" && IsMark(data, pos + 8, (int)size))
                {
                    mark = ReadMark(data, pos + 8, (int)size);
                    markDamaged = mark == null;
                }
                pos += 8 + (int)size + (int)(size & 1);
            }

            if (!hasHeader || moviStart < 0)
                return "Corrupt AVI structure";

            return CheckMark(mark, markDamaged, data, moviStart, moviLength);
        }

        private static string CheckMark(uint? mark, bool markDamaged, byte[] data, int offset, int count)
        {
            if (markDamaged)
                return "Watermark is damaged";
            if (mark == null)
                return "No watermark found";
            if (mark.Value != Crc32.Compute(data, offset, count))
                return "Watermark does not match the file contents";
            return null;
        }

        private static bool IsMark(byte[] data, int offset, int count)
        {
            return count >= MarkPrefix.Length
                && Encoding.ASCII.GetString(data, offset, MarkPrefix.Length) == MarkPrefix;
        }

        /// <summary>
        /// The checksum a mark carries, or null when the mark is not "WMRK" + 8 hex digits.
        /// </summary>
        private static uint? ReadMark(byte[] data, int offset, int count)
        {
            if (count != MarkLength)
                return null;
            string digits = Encoding.ASCII.GetString(data, offset + MarkPrefix.Length, MarkLength - MarkPrefix.Length);
            uint value;
            if (!uint.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                return null;
            return value;
        }

        private static string FourCC(byte[] data, int offset)
        {
            return Encoding.ASCII.GetString(data, offset, 4);
        }
    }
}

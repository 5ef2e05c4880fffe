/*
 * Maps a file path to a FileType by its extension, using a fixed table of known extensions.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WatermarkValidator
{
    public static class FileTypeHelper
    {
        static FileTypeHelper()
        {
            _knownExtensions = new Dictionary<string, FileType>();
            _knownExtensions[".jpg"] = FileType.Jpeg;
            _knownExtensions[".jpeg"] = FileType.Jpeg;
            _knownExtensions[".avi"] = FileType.Avi;
        }

        /// <summary>
        /// Lookup ignores case, so "photo.JPG" gives Jpeg. A path with no extension or an unlisted
        /// one gives Unknown.
        /// </summary>
        public static FileType GetType(string path)
        {
            string extension = Path.GetExtension(path);
            if (string.IsNullOrEmpty(extension))
                return FileType.Unknown;
            
            FileType type;
            if (!_knownExtensions.TryGetValue(extension.ToLower(), out type))
                return FileType.Unknown;

            return type;            
        }

        private static Dictionary<string, FileType> _knownExtensions;
    }
}

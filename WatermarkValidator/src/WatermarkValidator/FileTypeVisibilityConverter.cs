/*
 * Converts a FileType value to a Visibility by comparing it with the converter parameter.
 */
using System.Windows;
using CSM.Controls.Converters;

namespace WatermarkValidator
{
    public class FileTypeVisibilityConverter : ValueEqualsParameterVisibilityConverter<FileType>
    {
    }
}

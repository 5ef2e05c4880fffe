/*
 * Names one source of a problem by an id and a display name; ProblemDescription.Title joins these
 * names when no ticket number is given.
 */
using NORVITRA.Controls.Common;
using NORVITRA;
using Microsoft.TeamFoundation.MVVM;
using System.Windows;
using System.Xml.Serialization;
using NORVITRA.Application.Helpers;


namespace NORVITRA.Application.Classes
{
    public class ProblemSource
    {
        public string Id { get; set; }
        public string SourceName { get; set; }
    }
}

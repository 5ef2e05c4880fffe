/*
 * Adds an overlap test for two rich-edit document ranges.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile {
    public static class RichEditHelpers {
        /// <summary>
        /// Both directions are checked so nesting counts: for a range 10–20 inside another 5–30,
        /// neither 5 nor 30 lies in the first, but 10 lies in the second.
        /// </summary>
        public static bool Intersects(this DocumentRange range, DocumentRange other) {
            return range.Contains(other.Start)
                   || range.Contains(other.End)
                   || other.Contains(range.Start)
                   || other.Contains(range.End);
        }
    }
}

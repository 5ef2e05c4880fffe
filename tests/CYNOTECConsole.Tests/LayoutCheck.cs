using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// What a user of a shown form cannot reach: visible input controls (boxes, editors, buttons, check boxes, lists,
    /// grids) that have no size, or that lie outside an enclosing control's client area (a scrolling parent aside).
    /// </summary>
    internal static class LayoutCheck
    {
        /// <summary>
        /// Each fault reads "FormType: path: reason", with the path running from below the form
        /// down to the control.
        /// </summary>
        public static List<string> Faults(Form form)
        {
            var faults = new List<string>();
            Collect(form, form, faults);
            return faults;
        }

        private static bool IsInput(Control control)
        {
            return control is TextBoxBase || control is ButtonBase || control is ListControl || control is UpDownBase
                || control is DateTimePicker || control is TrackBar || control is ListView || control is TreeView
                || control is DataGridView || control is DevExpress.XtraEditors.BaseEdit
                || control is DevExpress.XtraGrid.GridControl;
        }

        private static void Collect(Form form, Control parent, List<string> faults)
        {
            foreach (Control control in parent.Controls)
            {
                // Hidden controls cannot be reached, and neither can their children, so both are
                // skipped.
                if (!control.Visible) continue;
                if (IsInput(control))
                {
                    var fault = FaultOf(control);
                    if (fault != null) faults.Add(PathOf(form, control) + ": " + fault);
                    // DevExpress editors and grids are checked as a whole; their inner controls
                    // are not walked.
                    if (control is DevExpress.XtraEditors.BaseEdit || control is DevExpress.XtraGrid.GridControl) continue;
                }
                Collect(form, control, faults);
            }
        }

        private static string FaultOf(Control control)
        {
            // Under 4 pixels in either direction counts as no size; for example, 100 by 2.
            if (control.Width < 4 || control.Height < 4) return "size " + control.Size;
            // Bounds are relative to the parent's client area, so they are taken to screen
            // coordinates to compare with each ancestor.
            var bounds = control.Parent.RectangleToScreen(control.Bounds);
            for (var outer = control.Parent; outer != null; outer = outer.Parent)
            {
                var scrolling = outer as ScrollableControl;
                // An auto-scrolling ancestor can scroll the control into view, so nothing further
                // out is checked.
                if (scrolling != null && scrolling.AutoScroll) return null;
                var area = outer.RectangleToScreen(outer.ClientRectangle);
                if (!area.Contains(bounds))
                    return "bounds " + outer.RectangleToClient(bounds) + " outside " + (outer.Name ?? outer.GetType().Name) + " " + outer.ClientSize;
                // The form's client area is the last one checked.
                if (outer is Form) break;
            }
            return null;
        }

        private static string PathOf(Form form, Control control)
        {
            var path = string.IsNullOrEmpty(control.Name) ? control.GetType().Name : control.Name;
            // The form itself is left out of the path and named by its type instead.
            for (var outer = control.Parent; outer != null && outer != form; outer = outer.Parent)
                path = (string.IsNullOrEmpty(outer.Name) ? outer.GetType().Name : outer.Name) + "/" + path;
            return form.GetType().Name + ": " + path;
        }
    }
}

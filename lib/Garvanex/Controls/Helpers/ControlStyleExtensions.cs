using Garvanex.Controls.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>Style and scaling of controls made in code.</summary>
    public static class ControlStyleExtensions
    {
        /// <summary>Gives the control the look of its style kind and style controller now.</summary>
        public static T ApplyControlStyle<T>(this T control) where T : Control, IGarvanexControl
        {
            Helpers.ControlStyles.Apply(control, control.GarvanexControlProperties);
            return control;
        }

        /// <summary>
        /// Scales a control made in code as the container was scaled from its design font (6x13 dialog units), so it
        /// matches the controls the designer placed.
        /// </summary>
        public static T ScaleToContainer<T>(this T control, ContainerControl container) where T : Control
        {
            var current = container.CurrentAutoScaleDimensions;
            var design = container.AutoScaleDimensions;
            if (design.Width <= 0 || design.Height <= 0 || current.Width <= 0 || current.Height <= 0) return control;
            var factor = new SizeF(current.Width / design.Width, current.Height / design.Height);
            if (Math.Abs(factor.Width - 1) > 0.01 || Math.Abs(factor.Height - 1) > 0.01) control.Scale(factor);
            return control;
        }
    }
}

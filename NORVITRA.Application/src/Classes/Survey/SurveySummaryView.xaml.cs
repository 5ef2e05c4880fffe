/*
 * Code-behind half of a partial WPF view class, whose constructor does no work beyond building the
 * elements declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Media.Animation;
using NORVITRA.Application.Classes;
using NORVITRA.Application.Helpers;
using Microsoft.TeamFoundation.MVVM;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using NORVITRA.Controls.Common;
using NORVITRA.Application.Classes.Survey;
using System.Windows.Media.Effects;

namespace NORVITRA.Application.Classes.Survey
{
    public partial class SurveySummaryView
    {
        /// <summary>
        /// InitializeComponent loads the XAML markup for this view.
        /// </summary>
        public SurveySummaryView()
        {
            // Named elements from the XAML stay null until this returns, so any constructor code
            // using them must come after this call.
            InitializeComponent();
        }
    }
}

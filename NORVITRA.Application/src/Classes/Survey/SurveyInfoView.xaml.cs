/*
 * Code-behind for a WPF user control whose layout is defined in XAML and loaded by
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NORVITRA.Application.Classes.Survey
{
    public partial class SurveyInfoView : UserControl
    {
        public SurveyInfoView()
        {
            InitializeComponent();
        }
    }
}

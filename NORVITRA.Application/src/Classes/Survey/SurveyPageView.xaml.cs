using System.Windows.Controls;

namespace NORVITRA.Application.Classes.Survey
{
	/// <summary>
	/// Interaction logic for SurveyPageView.xaml
	/// </summary>
	public partial class SurveyPageView : UserControl
	{
		/// <summary>
		/// Code-behind only loads the XAML.
		/// </summary>
		public SurveyPageView()
		{
			InitializeComponent();
		}
	}
}

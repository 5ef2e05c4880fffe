/*
 * Holds only a title, naming a group that several visibility items share.
 */
using CSM.Controls.MVVM;

namespace CSM.AdministrationTool.Visibility
{
    public class VisibilityGroupViewModel : ViewModel
    {
        public VisibilityGroupViewModel(string title)
        {
            Title = title;
        }
    }
}

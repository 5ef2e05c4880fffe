/*
 * Holds a survey item in flat, observable form. The tree shape survives only through ParentNodeId,
 * which names another node's NodeId or is null for a top-level node. IsSelected is what the page
 * reads to find the chosen option.
 */
using NORVITRA.Controls.Common;

namespace NORVITRA.Application.Classes.Survey
{
	public class SurveyNode : NotifyPropertyChanged
	{
		private bool _isSelected;

		private string _nodeId;
		private string _parentNodeId;
		private string _text;
		

        public string NodeId
		{
			get { return _nodeId; }
			set {
                SetProperty(ref _nodeId, value);
			}
		}
		public string ParentNodeId
		{
			get { return _parentNodeId; }
			set {
                SetProperty(ref _parentNodeId, value);
            }
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set {
                SetProperty(ref _isSelected, value);
            }
		}

		public string Text
		{
			get { return _text; }
			set { SetProperty(ref _text, value); }
		}
	}
}

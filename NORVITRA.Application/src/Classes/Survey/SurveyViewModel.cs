/*
 * Drives the problem-description sub-wizard. CreateSurveyPages flattens the survey tree into
 * SurveyNode records and builds three pages in a fixed order: tree page, info page, summary page.
 * CurrentStep switches between them by runtime type. NextStep carries data forward: the chosen
 * path goes from the tree page to the info page, then message, code, snapshot flag and trimmed
 * path go to the summary. DoneStep builds a ProblemDescription from all three pages and the path
 * stack, appends it to the shared collection and sets DialogResult true; OnCancel sets it false.
 * CreateSurveyPages must run after Survey is set and before any navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NORVITRA.Controls;

namespace NORVITRA.Application.Classes.Survey
{
	public class SurveyViewModel : DialogViewModel
	{
		/// <summary>
		/// Caches the path captured when leaving the tree page; moving on from the info page relies
		/// on it having been set then.
		/// </summary>
		private string _surveyFullPath;
		private object _currentStep;

	    public SurveyViewModel()
	    {
			// Created here so CreateSurveyPages can call Clear; that method then replaces the
			// instance.
			SurveyPage = new ObservableCollection<SurveyNode>();
            Title = Properties.Resources.TITLE_ProblemDescriptionSubWizard;
	    }

		public List<object> ProblemDescriptionList { get; set; }
        public object CurrentStep
        {
            get { return _currentStep; }
            set
            {
                SetProperty( ref _currentStep, value );
            }
        }
        public ObservableCollection<ProblemDescription> ProblemsDescription { get; set; }
        public ObservableCollection<SurveyItem> Survey { get; set; }
        public string Version { get; set; }

        public ObservableCollection<SurveyNode> SurveyPage { get; set; }
public void CreateSurveyPages()
		{
			SurveyPage.Clear();
			// A new collection replaces the old one, so each call rebuilds all pages and drops any
			// earlier page state.
			SurveyPage = new ObservableCollection<SurveyNode>(FlattenSurveyTree(Survey));

            // The order matters: First() is taken to be the tree page, both here and in PrevStep
            // and NextStep.
            ProblemDescriptionList = new List<object>
            {
                new SurveyPageViewModel(SurveyPage, this),
                new SurveyInfoViewModel(this),
                new SurveySummaryViewModel(this)
			};

            CurrentStep = ProblemDescriptionList.First();
        }

		/// <summary>
		/// Produces pre-order depth-first output, each item followed by all its descendants. For
		/// example, A{B{C},D}, E gives A(null), B(A), C(B), D(A), E(null). Survey must not be null.
		/// </summary>
		public IEnumerable<SurveyNode> FlattenSurveyTree( IEnumerable<SurveyItem> survey ) {
			List<SurveyNode> nodes = new List<SurveyNode>();

			foreach ( var item in survey.ToList() )
			{
				nodes.Add(new SurveyNode
				{
				    NodeId = item.Id,
				    ParentNodeId = null,
				    Text = item.Name
				});

				if ( item.HasChildren )
				{
					AddSurveyNodes(ref nodes, item);
				}
			}

			return nodes;
		}

		/// <summary>
		/// Each child's ParentNodeId is its direct parent's Id, and the recursion descends only
		/// where HasChildren is true.
		/// </summary>
		public void AddSurveyNodes( ref List<SurveyNode> list, SurveyItem parent ) {
			foreach (var item in parent.Children)
			{
				list.Add(new SurveyNode
				{
				    NodeId = item.Id,
				    ParentNodeId = parent.Id,
				    Text = item.Name
				});

				if ( item.HasChildren )
				{
					AddSurveyNodes(ref list, item);
				}
			}
		}

		public void PrevStep()
        {
            // CurrentStep must be set here; the tree page and any other type have no previous step
            // and fall through unchanged.
            Type currentType = CurrentStep.GetType();
            if ( currentType == typeof( SurveyInfoViewModel ) ) {
                // показываем выбор описания проблемы
                CurrentStep = ProblemDescriptionList.First();
                ((SurveyPageViewModel)CurrentStep).PathStack.Pop();
            }
            else if ( currentType == typeof( SurveySummaryViewModel ) ) {
                // показываем описание ошибки
                CurrentStep = ProblemDescriptionList.Single( x => x.GetType() == typeof( SurveyInfoViewModel ) );
            }
		}

		public void NextStep()
		{
            if (CurrentStep == null)
            {
                CurrentStep = ProblemDescriptionList.First();
            }
            else
            {
                Type currentType = CurrentStep.GetType();
                if ( currentType == typeof( SurveyPageViewModel ) )
                {
                    // Captured now, while the tree page's path still ends with the chosen leaf.
                    _surveyFullPath = ((SurveyPageViewModel)CurrentStep).SurveyFullPath; // запоминаем путь, выбранный в иерархии описания проблем

                    // показываем описание ошибки
                    CurrentStep = ProblemDescriptionList.Single(x => x.GetType() == typeof(SurveyInfoViewModel));

                    ( (SurveyInfoViewModel)CurrentStep ).SurveyFullPath = _surveyFullPath;
                }
                else if ( currentType == typeof( SurveyInfoViewModel ) ) {
                    string errorMessage = ( (SurveyInfoViewModel)CurrentStep ).ErrorMessage;
                    string errorCode = ( (SurveyInfoViewModel)CurrentStep ).ErrorCode;
                    // A snapshot counts as attached only when a real file path was chosen, not
                    // from the placeholder file name.
                    bool isSnapshot = !string.IsNullOrEmpty( ( (SurveyInfoViewModel)CurrentStep ).FilePath ); 

                    CurrentStep = ProblemDescriptionList.Single( x => x.GetType() == typeof( SurveySummaryViewModel ) );

                    var vm = ( (SurveySummaryViewModel)CurrentStep );
                    // Trim drops the leading space a top-level leaf leaves and the trailing space
                    // or slash area, e.g. " C /" becomes "C /". From the summary page NextStep
                    // does nothing; completion goes through DoneStep.
                    vm.SurveyFullPath = _surveyFullPath.Trim();
                    vm.ErrorMessage = errorMessage;
                    vm.ErrorCode = errorCode;
                    vm.IsSnapshot = isSnapshot;
                }
            }
		}

		public void DoneStep()
		{
			var descriptionViewModel = (SurveyPageViewModel)ProblemDescriptionList.Single( x => x.GetType() == typeof(SurveyPageViewModel) );
			var errorViewModel =       (SurveyInfoViewModel)ProblemDescriptionList.Single( x => x.GetType() == typeof(SurveyInfoViewModel) );
			var resolvingViewModel =   (SurveySummaryViewModel)ProblemDescriptionList.Single( x => x.GetType() == typeof(SurveySummaryViewModel) );

			ProblemDescription errorDescription = new ProblemDescription
			{
				Message = errorViewModel.ErrorMessage,
                ErrorCode = errorViewModel.ErrorCode,
                FilePath = errorViewModel.FilePath,
                IsReproduceText = resolvingViewModel.IsReproduceText,
			    ReproduceText = resolvingViewModel.ReproduceText,
			    IsSolutionText = resolvingViewModel.IsSolutionText,
			    SolutionText = resolvingViewModel.SolutionText,
                Version = Version,
				Problem = new ObservableCollection<ProblemSource>()
			};
            // A Stack enumerates from top (deepest) to bottom, and inserting each item at index 0
            // reverses that. Pushes A, B, C are read as C, B, A and stored as A, B, C, root first.
            foreach ( var segment in descriptionViewModel.PathStack )
			{
				errorDescription.Problem.Insert(0, new ProblemSource() {Id = segment.Item1, SourceName = segment.Item2});
			}

			ProblemsDescription.Add(errorDescription);

			// Marks the sub-wizard as completed; OnCancel sets false instead.
			DialogResult = true;
		}

        public void OnCancel()
        {
            DialogResult = false;
        }
    }
}

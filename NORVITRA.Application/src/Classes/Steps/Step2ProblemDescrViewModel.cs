/*
 * Builds wizard step 2, which collects problem entries in the main view model's
 * ProblemsDescription collection. The constructor loads a JSON survey template from resources and
 * parses its Version and Children tokens into SurveyItem trees; Add Problem is enabled only if
 * that parse succeeded. Add Problem hands the shared collection, the survey nodes and the version
 * to a SurveyViewModel and shows that sub-wizard modally. Add Ticket opens a dialog built with the
 * same collection, and Remove deletes the selected entries. Next is allowed once at least one
 * entry exists.
 */
using NORVITRA.Application.Classes.Survey;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORVITRA.Application.Dialogs;
using NORVITRA.Application.Properties;
using NORVITRA.Controls;

namespace NORVITRA.Application.Classes.Steps {
	internal class Step2ProblemDescrViewModel : WizardStep {
		/// <summary>
		/// Set once in the constructor, so Add Problem's availability never changes for the life of
		/// this step.
		/// </summary>
		private readonly bool _isSurveyReady;

		#region [.ctor's.]

		public Step2ProblemDescrViewModel( WizardViewModel mainViewModel, string title, string description, bool dummy = true ) : base( mainViewModel, title, description ) {
			StepNumber = 2;
			Header = Resources.STEP_HEADER_Problem_Descriptions;
			Title = String.IsNullOrEmpty( title ) ? Resources.STEP_TITLE_Problem_Descriptions : title;
			Description = String.IsNullOrWhiteSpace( description ) ? Resources.STEP_DESCRIPTION_DEFAULT_Problem_Descriptions : description;
			StepIcon = "ProblemIcon";
			
			RemoveDescriptionCommand = new RelayCommand( OnRemoveDescriptionCommand, CanRemoveDescriptionCommand );
			AddProblemCommand = new RelayCommand( OnAddProblemCommand, CanAddProblemCommand );
			AddTicketCommand = new RelayCommand( OnAddTicketCommand );

			// Nodes is created empty first so it is non-null even when parsing fails; a successful
			// parse replaces it.
			Nodes = new ObservableCollection<SurveyItem>();

			// Runs last, after the commands and the empty Nodes exist, so a failed parse leaves
			// the step usable with Add Problem disabled.
			_isSurveyReady = ParseSurveyTemplate( LoadSurveyTemplate() );
		}
		public Step2ProblemDescrViewModel( WizardViewModel mainViewModel ) : this( mainViewModel, "", "", false ) {}
		public Step2ProblemDescrViewModel( WizardViewModel mainViewModel, string title, string description ) : this( mainViewModel, title, description, false ) {}

		#endregion

		#region [.ICommand's.]
		public ICommand RemoveDescriptionCommand { get; private set; }
		public ICommand AddProblemCommand { get; private set; }
		public ICommand AddTicketCommand { get; private set; }
		#endregion

		#region [.private fields.]


		#endregion

		#region [.properties.]

		public override bool IsAllowBackStep
		{
			get { return true; }
		}

		public override bool IsAllowNextStep
		{
			get
			{
				// For example, two entries format the description with 2 and report Success, while
				// zero entries restore the default text and report Pending.
				var status = MainViewModel.ProblemsDescription.Count > 0;
				Description = status ? string.Format( Resources.STEP_DESCRIPTION_Problem_Descriptions, MainViewModel.ProblemsDescription.Count ) : Resources.STEP_DESCRIPTION_DEFAULT_Problem_Descriptions;
				MainViewModel.SetStatus( status ? StepStatus.Success : StepStatus.Pending );
				return status;
			}
		}

		/// <summary>
		/// Set by ParseSurveyTemplate: "Unknown" when the template has no Version token, and left
		/// null if the template is empty or parsing fails earlier.
		/// </summary>
		public string SurveyVersion { get; set; }

		public ObservableCollection<SurveyItem> Nodes { get; set; }

		#endregion

		#region [.ICommand handlers.]
	    /// <summary>
	    /// The parameter is expected to be the list of selected items; the command is enabled only
	    /// when that list has at least one entry.
	    /// </summary>
	    private bool CanRemoveDescriptionCommand( object param )
	    {
	        return ((IList)param).Count > 0;
	    }

	    private void OnRemoveDescriptionCommand( object param )
	    {
            // The selection is copied first, because removing entries from ProblemsDescription can
            // change the selection list while it is being enumerated.
            List<ProblemDescription> selectedItems = new List<ProblemDescription>( ((IList)param).Cast<ProblemDescription>() );
            foreach ( var description in selectedItems ) {
                MainViewModel.ProblemsDescription.Remove( description );
            }
        }

        private void OnAddTicketCommand( object obj )
        {
            // The ticket dialog is built with the shared ProblemsDescription collection itself.
            Dialog wndLogin = new Dialog( System.Windows.Application.Current.MainWindow, new AddTicketView(), new AddTicketViewModel( MainViewModel.ProblemsDescription ) );
            wndLogin.ShowDialog();
        }

        private bool CanAddProblemCommand( object obj ) {
            return _isSurveyReady;
        }

        private void OnAddProblemCommand( object obj )
        {
            // The command parameter should be the owning Window; any other value leaves Owner
            // null.
            Window parentWindow = obj as Window;

            // формируем описание проблемы
            SurveyViewModel viewModel = new SurveyViewModel
            {
                ProblemsDescription = MainViewModel.ProblemsDescription,
                Survey = Nodes,
                Version = SurveyVersion 
            };
            // Must run after Survey is assigned, because it flattens Survey into the pages the
            // sub-wizard shows.
            viewModel.CreateSurveyPages();

            ProblemWizardContainer what = new ProblemWizardContainer( viewModel )
            {
                MinWidth = 550,
                Width = 650,
                MinHeight = 200,
                Height = 480,
                Owner = parentWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // Blocks until the sub-wizard closes; a completed survey appends its entry to the
            // shared collection through SurveyViewModel.DoneStep.
            what.ShowDialog();
        }

		#endregion

		#region [.internal's.]
        
        private string LoadSurveyTemplate()
        {
            try
            {
                // Any exception while reading the resource yields an empty string, which
                // ParseSurveyTemplate treats as "no survey".
                return Resources.survey_tree;
            }
            catch
            {
                // файла с шаблоном нет или он поврежден
                return string.Empty;
            }
        }

        private bool ParseSurveyTemplate( string jsonStr )
        {
            try
            {
                // With no template the step stays without a survey: Nodes remains the empty
                // collection and SurveyVersion is not set.
                if ( String.IsNullOrEmpty(jsonStr) )
                {
                    return false;
                }

                JObject jObject = JObject.Parse( jsonStr );

                var version = jObject.SelectToken( "Version" );
                SurveyVersion = version == null ? "Unknown" : version.ToString();

                // A missing Children token makes objectTree null, so the ToString call throws, and
                // the catch below turns that into false.
                var objectTree = jObject.SelectToken( "Children" );
                string strOjectTree = objectTree.ToString();
                // Nested items are matched by the lowercase id, name and children keys declared on
                // SurveyItem.
                SurveyItem[] survey = JsonConvert.DeserializeObject<SurveyItem[]>( strOjectTree );

                // Nodes is an auto-property and raises no change notice, but here it is replaced
                // inside the constructor.
                Nodes = new ObservableCollection<SurveyItem>( survey );
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}

/*
 * Walks the survey sub-wizard over the tree loaded by Step2ProblemDescrViewModel. On tree pages,
 * selecting a choice and pressing Next moves one level down; a leaf leads to an info page, then to
 * a summary page whose Done adds one ProblemDescription to the shared collection. The tests build
 * SurveyViewModel from the step's nodes and survey version, then check the path, the entered
 * values, and the Back and Cancel behaviour. The ticket dialog is tested against the same
 * collection.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NORVITRA.Application.Classes;
using NORVITRA.Application.Classes.Steps;
using NORVITRA.Application.Classes.Survey;
using NORVITRA.Application.Dialogs;
using Xunit;

namespace NORVITRA.Application.Tests
{
    /// <summary>
    /// The problem sub-wizard as Step2.OnAddProblemCommand builds it, over the shipped survey_tree. The wizard
    /// itself (WizardViewModel) cannot be created under Mono, so Step2 is made without its main view model.
    /// </summary>
    public class SurveyTests
    {
        private readonly ObservableCollection<ProblemDescription> _descriptions = new ObservableCollection<ProblemDescription>();

        /// <summary>
        /// Each call uses the test's _descriptions collection, so Done or OK adds to the list the
        /// test then inspects. CreateSurveyPages must run before CurrentStep is read.
        /// </summary>
        private SurveyViewModel OpenSubWizard()
        {
            var step2 = new Step2ProblemDescrViewModel(null);
            Assert.True(step2.AddProblemCommand.CanExecute(null));
            var survey = new SurveyViewModel { ProblemsDescription = _descriptions, Survey = step2.Nodes, Version = step2.SurveyVersion };
            survey.CreateSurveyPages();
            return survey;
        }

        /// <summary>
        /// Selects the state whose text matches exactly, failing if none or several match, then
        /// requires Next to be enabled and executes it.
        /// </summary>
        private static void Choose(SurveyPageViewModel page, string text)
        {
            page.States.Single(s => s.Text == text).IsSelected = true;
            Assert.True(page.NextCommand.CanExecute(null));
            page.NextCommand.Execute(null);
        }

        [Fact]
        public void AddProblem_WalksCategoryInfoAndSummary_AddsOneDescription()
        {
            SurveyViewModel survey = OpenSubWizard();
            // The same page object serves every tree level: each Choose replaces its states with
            // the chosen node's children, and choosing a leaf moves the survey on to the info
            // page.
            var page = (SurveyPageViewModel)survey.CurrentStep;
            Choose(page, "Live video");
            Choose(page, "No video");
            Choose(page, "One camera");

            var info = Assert.IsType<SurveyInfoViewModel>(survey.CurrentStep);
            // The full path ends with the chosen leaf followed by a trailing separator.
            Assert.EndsWith("One camera /", info.SurveyFullPath);
            info.ErrorMessage = "Camera offline";
            info.ErrorCode = "0x80004005";
            info.FilePath = "/tmp/snapshot.png";
            info.NextCommand.Execute(null);

            var summary = Assert.IsType<SurveySummaryViewModel>(survey.CurrentStep);
            // With a file path given on the info page, the summary reports IsSnapshot as true.
            Assert.True(summary.IsSnapshot);
            Assert.Equal("Camera offline", summary.ErrorMessage);
            summary.IsReproduceText = true;
            summary.ReproduceText = "Open live view";
            summary.DoneCommand.Execute(null);

            Assert.True(survey.DialogResult);
            ProblemDescription added = Assert.Single(_descriptions);
            // The title joins the chosen texts with " / ", Problem holds the matching node ids
            // from root to leaf, and Version is the survey version taken from Step2.
            Assert.Equal("Live video / No video / One camera", added.Title);
            Assert.Equal(new[] { "live", "live.novideo", "live.novideo.one" }, added.Problem.Select(p => p.Id));
            Assert.Equal("0x80004005", added.ErrorCode);
            Assert.Equal("/tmp/snapshot.png", added.FilePath);
            Assert.Equal("Open live view", added.ReproduceText);
            Assert.Equal("1.0", added.Version);
        }

        [Fact]
        public void BackFromInfoPage_ThenAnotherLeaf_PathHoldsOnlyTheNewLeaf()
        {
            SurveyViewModel survey = OpenSubWizard();
            var page = (SurveyPageViewModel)survey.CurrentStep;
            Choose(page, "Live video");
            Choose(page, "Picture freezes");
            ((SurveyInfoViewModel)survey.CurrentStep).BackCommand.Execute(null);

            // Back from the info page returns to the same tree page, still at the leaf's level, so
            // the first leaf must be unselected before a sibling is chosen.
            Assert.Same(page, survey.CurrentStep);
            page.States.Single(s => s.Text == "Picture freezes").IsSelected = false;
            Choose(page, "Poor picture quality");
            // Choosing the new leaf leads to the info page again, and NextStep moves on to the
            // summary without filling it in. The title then shows that the old leaf was dropped
            // from the path.
            survey.NextStep();
            ((SurveySummaryViewModel)survey.CurrentStep).DoneCommand.Execute(null);

            Assert.Equal("Live video / Poor picture quality", Assert.Single(_descriptions).Title);
        }

        [Fact]
        public void BackOnTreePage_ReturnsToTheParentLevel_AndStopsAtTheRoot()
        {
            SurveyViewModel survey = OpenSubWizard();
            var page = (SurveyPageViewModel)survey.CurrentStep;
            // Back is disabled at the root and enabled once a level has been entered. Going back
            // empties PathStack and shows the root states again.
            Assert.False(page.BackCommand.CanExecute(null));
            Choose(page, "Playback");
            Assert.True(page.BackCommand.CanExecute(null));
            Assert.Equal("Playback /", page.SurveyFullPath.Trim());

            page.BackCommand.Execute(null);

            Assert.Empty(page.PathStack);
            Assert.Contains(page.States, s => s.Text == "Server connection");
            Assert.False(page.BackCommand.CanExecute(null));
        }

        [Fact]
        public void Cancel_ClosesWithoutAddingADescription()
        {
            SurveyViewModel survey = OpenSubWizard();
            var page = (SurveyPageViewModel)survey.CurrentStep;
            Choose(page, "Other");
            ((SurveyInfoViewModel)survey.CurrentStep).CancelCommand.Execute(null);

            // Cancel from the info page closes with DialogResult false and adds nothing.
            Assert.False(survey.DialogResult);
            Assert.Empty(_descriptions);
        }

        [Fact]
        public void AddTicket_AddsADescriptionTitledByTheTicket_OnlyWithANumber()
        {
            var ticket = new AddTicketViewModel(_descriptions);
            Assert.False(ticket.OkCommand.CanExecute(null));
            // The number is trimmed before it becomes the title, and OK stays disabled until a
            // number is entered.
            ticket.TicketNumber = "  TCK-1042 ";
            ticket.OkCommand.Execute(null);

            Assert.True(ticket.DialogResult);
            Assert.Equal("TCK-1042", Assert.Single(_descriptions).Title);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The quick setup wizard's stepping (WizardViewModel with its WizardStepViewModels): each press of the
    /// next-step button runs the current step, a completed step moves the wizard on, a step that fails or is
    /// cancelled asks whether to go on without it, and after the last step the button starts the wizard over.
    /// </summary>
    [Collection("central server")]
    public class QuickSetupWizardTests
    {
        /// <summary>A wizard whose steps run the given delegates (the licence wizards fill the same list).</summary>
        private class StepsWizard : WizardViewModel
        {
            public StepsWizard(params Func<WizardStepViewModel, WizardStepResult>[] steps)
            {
                int i = 0;
                WizardViewModelSteps = steps.Select(x => new WizardStepViewModel(this)
                {
                    Caption = "Step " + ++i,
                    DefaultDescription = "Not run",
                    ActionDescription = "Run step " + i,
                    ExecuteDelegate = x,
                }).ToList();
            }
        }

        private static T AnsweringQuestions<T>(DialogResult answer, List<string> asked, Func<T> action)
        {
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                asked.Add(e.Form.Text);
                e.Form.DialogResult = answer;
                e.Cancel = true;
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                return action();
            }
            finally
            {
                DialogUtils.DialogShowing -= handler;
            }
        }

        [Fact]
        public void StepsRunInOrderAndTheWizardStartsOverAfterTheLast()
        {
            var ran = new List<int>();
            var wizard = new StepsWizard(
                s => { ran.Add(1); return WizardStepResult.Completed("2 devices"); },
                s => { ran.Add(2); return WizardStepResult.Completed(); });
            wizard.Start();
            var steps = wizard.Steps.ToList();
            Assert.Equal("Run step 1", wizard.CurrentStepActionDescription);
            Assert.All(steps, x => Assert.Equal("Not run", x.Description));

            wizard.ExecuteNextStepCommand.Execute(null);
            Assert.True(steps[0].IsCompleted);
            Assert.False(steps[1].IsCompleted);
            Assert.Equal("Run step 2", wizard.CurrentStepActionDescription);

            wizard.ExecuteNextStepCommand.Execute(null);
            Assert.Equal(new[] { 1, 2 }, ran);
            Assert.True(steps[1].IsCompleted);
            Assert.Equal(Resources.WizardViewModel_SetIndex_CurrentStepDescription, wizard.CurrentStepActionDescription);
            Assert.Equal(Resources.WizardViewModel_SetIndex_ExitText, wizard.ExitCommandText);

            // Past the last step the same button starts over: every step is reset and nothing runs.
            wizard.ExecuteNextStepCommand.Execute(null);
            Assert.Equal(new[] { 1, 2 }, ran);
            Assert.All(steps, x => Assert.False(x.IsCompleted));
            Assert.Equal("Run step 1", wizard.CurrentStepActionDescription);
        }

        [Fact]
        public void AFailedStepStaysUnlessTheUserChoosesToGoOn()
        {
            int runs = 0;
            var wizard = new StepsWizard(s => { runs++; return WizardStepResult.Failed(); }, s => WizardStepResult.Completed());
            wizard.Start();
            var steps = wizard.Steps.ToList();
            var asked = new List<string>();

            AnsweringQuestions(DialogResult.No, asked, () => { wizard.ExecuteNextStepCommand.Execute(null); return 0; });
            Assert.Single(asked);
            Assert.False(steps[0].IsCompleted);
            Assert.Equal("Run step 1", wizard.CurrentStepActionDescription);

            // The same step runs again; this time the user goes on without it.
            AnsweringQuestions(DialogResult.Yes, asked, () => { wizard.ExecuteNextStepCommand.Execute(null); return 0; });
            Assert.Equal(2, runs);
            Assert.False(steps[0].IsCompleted);
            Assert.Equal("Run step 2", wizard.CurrentStepActionDescription);
        }

        [Fact]
        public void ABackedOutStepAsksNothingAndKeepsItsDefaultDescription()
        {
            var wizard = new StepsWizard(s => WizardStepResult.Default());
            wizard.Start();
            var asked = new List<string>();

            AnsweringQuestions(DialogResult.Yes, asked, () => { wizard.ExecuteNextStepCommand.Execute(null); return 0; });
            var step = wizard.Steps.Single();
            Assert.Empty(asked);
            Assert.False(step.IsCompleted);
            Assert.Equal("Not run", step.Description);
            Assert.Equal("Run step 1", wizard.CurrentStepActionDescription);
        }

        /// <summary>
        /// As the program opens it after a first login (a WizardView in a dialog from DialogUtils.CreateDialog), the
        /// wizard's window holds its step list, its step buttons and its footer buttons, and lists the wizard's steps.
        /// </summary>
        [Fact]
        public void TheWizardOpensLargeEnoughForItsStepsAndButtons()
        {
            var wizard = new StepsWizard(s => WizardStepResult.Completed("done"), s => WizardStepResult.Completed("done"));
            wizard.Start();
            var view = new WizardView { ViewModel = wizard };
            using (var dialog = DialogUtils.CreateDialog(view, true))
            {
                dialog.Show();
                Application.DoEvents();
                var client = dialog.RectangleToScreen(dialog.ClientRectangle);
                foreach (var name in new[] { "_nextStep", "_exitButton", "_launchClientButton", "_stepsScrollable" })
                {
                    var control = view.Controls.Find(name, true).Single();
                    Assert.True(control.Visible && client.Contains(control.RectangleToScreen(control.ClientRectangle)),
                        name + " " + control.RectangleToScreen(control.ClientRectangle) + " lies outside the window " + client);
                }
                Assert.Equal(2, view.Controls.Find("_itemsTable", true).Single().Controls.Count);
                dialog.Close();
            }
        }
    }
}

namespace CYNOTECConsole.Tests
{
    using CentralServer;
    using Garvanex.Shell.Views.Wizards.InitialSetup.Organizations;

    /// <summary>
    /// The organizations step's editor (OrganizationEditorViewModel over an OrganizationTableItem): the typed
    /// title reaches the organization only through Apply, a blank title is refused, Cancel keeps the item as it was.
    /// </summary>
    public class OrganizationEditorTests
    {
        [Fact]
        public void ApplyWritesTheTitleAndABlankTitleIsRefused()
        {
            var item = new OrganizationTableItem(new Organization { Id = -1, Title = "Head office" }) { IsNew = true };
            var editor = new OrganizationEditorViewModel { TableItem = item };
            var saved = 0;
            var refused = 0;
            editor.Saved += (s, e) => saved++;
            editor.ValidationErrorRaised += (s, e) => refused++;
            Assert.Equal("Head office", editor.Title);

            editor.Title = "   ";
            editor.ApplyCommand.Execute(null);
            Assert.Equal(0, saved);
            Assert.Equal(1, refused);
            Assert.Equal("Head office", item.Organization.Title);

            editor.Title = "Branch";
            Assert.True(editor.TitleProperty.IsChanged);
            editor.ApplyCommand.Execute(null);
            Assert.Equal(1, saved);
            Assert.Equal("Branch", item.Organization.Title);
            Assert.False(editor.TitleProperty.IsChanged);
        }

        [Fact]
        public void CancelLeavesTheItemAsItWas()
        {
            var item = new OrganizationTableItem(new Organization { Id = -1, Title = "Head office" });
            var editor = new OrganizationEditorViewModel { TableItem = item };
            OrganizationTableItem cancelled = null;
            editor.Cancelled += (s, e) => cancelled = e.Item;

            editor.Title = "Branch";
            editor.CanceCommand.Execute(null);
            Assert.Same(item, cancelled);
            Assert.Equal("Head office", item.Organization.Title);
        }
    }
}

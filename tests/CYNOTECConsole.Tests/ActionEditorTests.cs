using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using static CYNOTECConsole.Tests.MultipleDevicesTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The action editor as the console opens it (a new action from the actions table, an e-mail action from the quick
    /// setup's events step), worked through its controls: the kind list, the target's "…", the page's lists, OK.
    /// </summary>
    [Collection("central server")]
    public class ActionEditorTests
    {
        /// <summary>Picks the entry showing <paramref name="text"/> in a drop-down field, as a click on it does.</summary>
        private static void Choose(Control field, string text)
        {
            var list = All(field).OfType<ComboBox>().First();
            list.SelectedIndex = list.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf(text);
            Application.DoEvents();
        }

        private static Control Field(Form form, string name)
        {
            return All(form).First(x => x.Name == name && x.Visible);
        }

        /// <summary>The "…" of a target field.</summary>
        private static void ClickDots(Form form, string name)
        {
            All(Field(form, name)).OfType<SimpleButton>().First().PerformClick();
        }

        private static MailServer StoredMailServer()
        {
            Create(new MailServer { Id = -1, Title = "Office mail", Host = "localhost", Port = 25, Sender = "cms@example.com" });
            return Stored<MailServer>(CSObjectTypes.MailServer).Single();
        }

        /// <summary>
        /// A new digital-output action: its "…" takes a channel, the output is picked from the list the page fills with
        /// the channel's device's outputs, and OK stores that output.
        /// </summary>
        [Fact]
        public void ADigitalOutputIsPickedFromTheOutputsList()
        {
            InSession(() =>
            {
                WithDialogs(() => Utils.CreateResource<CentralServer.Action>(new ResourceContext()), form =>
                {
                    Choose(Field(form, "_actionType"), "ControlDigitalOutput");
                    ClickDots(form, "_target");
                    PumpUntil(() => All(Field(form, "_output")).OfType<ComboBox>().First().Items.Cast<object>().Any(x => x.ToString() == "Relay 1"), "the outputs of the channel's device");
                    Choose(Field(form, "_output"), "Relay 1");
                    Editor(form).OkCommand.Execute(null);
                }, Pick(200));

                var stored = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                Assert.Equal("Relay 1", stored.DecodeAsDigitalOutputData().Title);
            });
        }

        /// <summary>
        /// A mail action's "…" lists the mail servers; the one picked shows as the target at once, and OK stores the mail
        /// action on it.
        /// </summary>
        [Fact]
        public void AMailActionIsSentThroughTheMailServerItsDotsPick()
        {
            InSession(() =>
            {
                var mailServer = StoredMailServer();
                string shown = null;
                WithDialogs(() => Utils.CreateResource<CentralServer.Action>(new ResourceContext()), form =>
                {
                    Choose(Field(form, "_actionType"), "SendMail");
                    ClickDots(form, "_target");
                    shown = All(Field(form, "_target")).OfType<TextEdit>().First().Text;
                    All(Field(form, "_to")).OfType<TextEdit>().First().Text = "ops@example.com";
                    Editor(form).OkCommand.Execute(null);
                }, Pick(mailServer.Id));

                Assert.Contains("Office mail", shown);
                var stored = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                Assert.Equal(ActionTypes.SendMail, stored.ActionType);
                Assert.Equal(mailServer.Id, stored.TargetId);
            });
        }

        /// <summary>
        /// A new action whose target was picked on one kind's page, then given a kind that takes no target (run a
        /// program): the editor goes on to that kind's page.
        /// </summary>
        [Fact]
        public void AKindWithoutTargetsFollowsOneWhoseTargetWasPicked()
        {
            InSession(() =>
            {
                PageViewType page = PageViewType.Unknown;
                WithDialogs(() => Utils.CreateResource<CentralServer.Action>(new ResourceContext()), form =>
                {
                    Choose(Field(form, "_actionType"), "ControlDigitalOutput");
                    ClickDots(form, "_target");
                    Choose(Field(form, "_actionType"), "RunProgram");
                    page = Editor(form).ActiveViewType;
                    Editor(form).CancelCommand.Execute(null);
                }, Pick(200));

                Assert.Equal(PageViewType.RunProgramAction, page);
            });
        }

        /// <summary>
        /// The small-business quick setup's events step: "…" of the video-lost e-mail offers to create an e-mail action,
        /// which opens on the mail page; its "…" lists the mail servers the step holds, and once stored the new action
        /// is the step's e-mail notification.
        /// </summary>
        [Fact]
        public void TheQuickSetupCreatesItsEmailActionOnAMailServer()
        {
            InSession(() =>
            {
                var mailServer = StoredMailServer();
                EventsActionsWizardViewModel step = null;
                PageViewType page = PageViewType.Unknown;
                string chosen = null;
                WithDialogs(() => new SmallBusinessWizardViewModel().Steps.Last().Run(),
                    form =>
                    {
                        step = (EventsActionsWizardViewModel)QuickSetupJobTests.Find<EventsActionsWizardView>(form).ViewModel;
                        ((CheckEdit)Field(form, "_videoLostEmailNotification")).Checked = true;
                        ClickDots(form, "_videoLostEmailAction");
                        chosen = step.EmailNotificationOnVideoLostActionTitle;
                        step.CancelCommand.Execute(null);
                    },
                    picker => ((IButtonControl)All(picker).Single(x => x is DropDownButton && x.Visible)).PerformClick(),
                    form =>
                    {
                        page = Editor(form).ActiveViewType;
                        ClickDots(form, "_target");
                        All(Field(form, "_to")).OfType<TextEdit>().First().Text = "ops@example.com";
                        Editor(form).OkCommand.Execute(null);
                    },
                    Pick(mailServer.Id),
                    question => question.DialogResult = DialogResult.Yes);

                Assert.Equal(PageViewType.SendMailAction, page);
                var stored = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                Assert.Equal(mailServer.Id, stored.TargetId);
                Assert.Contains(stored.Title, chosen);
                Assert.Equal(1, step.EmailActionCount);
            });
        }
    }
}

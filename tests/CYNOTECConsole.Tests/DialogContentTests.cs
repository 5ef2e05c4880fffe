using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.MultipleDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>What the console's dialogs show where the user looks: the content a dialog is about and its errors.</summary>
    [Collection("central server")]
    public class DialogContentTests
    {
        /// <summary>The control a user sees at a point of the shown form (the topmost visible one).</summary>
        private static Control At(Form form, Point screen)
        {
            Control hit = form;
            for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null;)
                hit = child;
            return hit;
        }

        /// <summary>
        /// Adding devices, the user name changed for the two selected on the parameters page: Apply asks to confirm
        /// the change of 2 devices and shows the changed field in its list, uncovered.
        /// </summary>
        [Fact]
        public void TheMultipleEditConfirmationShowsTheChangedField()
        {
            WithSession(() =>
            {
                // The confirmation is remembered by its id in the console's dialog settings.
                Garvanex.Shell.Globals.ConsoleApplication = new Garvanex.Shell.ConsoleApplication { DialogSettings = new Garvanex.Infrastructure.Bindings.DialogSettings() };
                string field = null, label = null;
                Control seen = null, list = null;
                WithDialogs(() => Utils.CreateMultipleIpDevices(), form =>
                {
                    var viewModel = QuickSetupJobTests.Find<MultipleDeviceView>(form).ViewModel;
                    var add = (AddDevicesViewModel)viewModel.ViewModelMap[MultipleDeviceViewType.AddDevices];
                    add.SelectedModel = add.Models.First(m => m.ChannelCount > 0);
                    add.AddCommand.Execute(2);
                    viewModel.DevicesGridViewModel.SetSelectedItems(viewModel.DevicesGridViewModel.Items.ToList());
                    var parameters = (DeviceParametersViewModel)viewModel.ViewModelMap[MultipleDeviceViewType.DeviceParameters];
                    parameters.UsernameProperty.Value = "root";
                    parameters.ApplyCommand.Execute(null);
                    viewModel.CancelCommand.Execute(null);
                }, confirmation =>
                {
                    var properties = (ListBox)All(confirmation).Single(x => x.Name == "_properties");
                    field = (string)properties.Items[0];
                    label = All(confirmation).Single(x => x.Name == "_label").Text;
                    var item = properties.GetItemRectangle(0);
                    list = properties;
                    seen = At(confirmation, properties.PointToScreen(new Point(item.X + item.Width / 2, item.Y + item.Height / 2)));
                    confirmation.DialogResult = DialogResult.Cancel;
                });
                Garvanex.Shell.Globals.ConsoleApplication = null;

                Assert.Equal(Garvanex.Shell.Properties.Resources.DeviceParametersViewModel_UserName_DisplayName, field);
                Assert.Contains("2", label);
                Assert.Same(list, seen);
            });
        }

        /// <summary>A new layout template's editor draws its 2 x 2 cells, a cell the user picks in its own colour.</summary>
        [Fact]
        public void TheLayoutTemplateEditorShowsItsCells()
        {
            WithSession(() =>
            {
                Color picked = Color.Empty, other = Color.Empty;
                WithDialogs(() => Utils.CreateCSObject(typeof(LayoutTemplate), new ResourceContext()), form =>
                {
                    var host = All(form).OfType<Garvanex.D2D.BetterWfHost.WfHost>().Single();
                    var controller = (Garvanex.D2D.LayoutTemplate.LayoutTemplateController)host.Controller;
                    controller.SetSelection(controller.Data.Viewports.Where(x => x.Cell.X == 0 && x.Cell.Y == 0).ToList());
                    using (var bitmap = new Bitmap(host.Width, host.Height))
                    {
                        host.DrawToBitmap(bitmap, new Rectangle(Point.Empty, host.Size));
                        picked = bitmap.GetPixel(host.Width / 4, host.Height / 4);
                        other = bitmap.GetPixel(host.Width * 3 / 4, host.Height * 3 / 4);
                    }
                    Editor(form).CancelCommand.Execute(null);
                });

                Assert.Equal(Color.SteelBlue.ToArgb(), picked.ToArgb());
                Assert.Equal(Color.DimGray.ToArgb(), other.ToArgb());
            }, LicenseTypes.Subscription);
        }

        /// <summary>A new global event: OK with an empty title is refused with the error shown in the title box.</summary>
        [Fact]
        public void AGlobalEventsEmptyTitleShowsItsErrorInTheTitleBox()
        {
            WithSession(() =>
            {
                string error = null;
                var closed = true;
                WithDialogs(() => Utils.CreateCSObject(typeof(GlobalEvent), new ResourceContext()), form =>
                {
                    var title = (GarvanexTextBox)All(form).Single(x => x.Name == "_titleDetailedTextbox");
                    title.TextEdit.Text = "";
                    Editor(form).OkCommand.Execute(null);
                    closed = Editor(form).IsClosed;
                    error = title.TextEdit.ErrorText;
                    Editor(form).CancelCommand.Execute(null);
                });

                Assert.False(closed);
                Assert.Equal(Garvanex.Shell.Properties.Resources.GlobalEventDetailViewModel_TitleField_Error, error);
            }, LicenseTypes.Subscription);
        }
    }
}

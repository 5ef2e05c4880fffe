/*
 * Shows a GarvanexSimpleInfoViewModel as a dialog. The constructor builds the docked controls, and
 * BindViewModel copies the model's image, heading, text and link into them once, then binds the OK
 * button to the model's close command. AcceptButton and CancelButton both return that same OK
 * button. Clicking the link starts a process with the link text.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// A short explanation shown as a dialog (<see cref="GarvanexSimpleInfoViewModel"/>): an icon, a heading, the text,
    /// an optional link, and a button that closes it.
    /// </summary>
    public class GarvanexSimpleInfoView : GarvanexXtraView, IDialogView
    {
        private readonly PictureBox _image;
        private readonly Label _heading;
        private readonly Label _text;
        private readonly LinkLabel _link;
        private readonly Button _close;

        public GarvanexSimpleInfoView()
        {
            ViewModelType = typeof(GarvanexSimpleInfoViewModel);
            Padding = new Padding(12);
            Size = new Size(420, 200);
            _image = new PictureBox { Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage };
            _heading = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Font = new Font(Font, FontStyle.Bold) };
            _text = new Label { Dock = DockStyle.Fill, AutoSize = false };
            _link = new LinkLabel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
            _close = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.OK };
            _link.LinkClicked += (s, e) =>
            {
                var model = ViewModel as GarvanexSimpleInfoViewModel;
                // Does nothing when the bound model is of another type or has no link.
                if (model == null || string.IsNullOrEmpty(model.Link)) return;
                try
                {
                    Process.Start(model.Link);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            };
            // Docking is laid out from the last added control back to the first. The OK button
            // takes the full bottom edge, the image the left side above it, and the heading and
            // link the top and bottom beside the image. The text, added first, fills what remains.
            Controls.Add(_text);
            Controls.Add(_link);
            Controls.Add(_heading);
            Controls.Add(_image);
            Controls.Add(_close);
        }

        public IDialogViewModel DialogViewModel
        {
            get { return ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return _close; }
        }

        public IButtonControl CancelButton
        {
            get { return _close; }
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // A hard cast, so binding any other model type throws.
            var model = (GarvanexSimpleInfoViewModel)ViewModel;
            _image.Image = UiGlobals.ImageStore16[model.ImageType];
            _heading.Text = model.Heading ?? string.Empty;
            // A null or empty heading hides its label, so the text fills the freed space.
            _heading.Visible = !string.IsNullOrEmpty(model.Heading);
            _text.Text = model.Text ?? string.Empty;
            _link.Text = model.Link ?? string.Empty;
            _link.Visible = !string.IsNullOrEmpty(model.Link);
            ControlBindings.AddCommandBinding(_close, model.CloseCommand);
        }
    }
}

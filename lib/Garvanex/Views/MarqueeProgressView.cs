/*
 * Shows a MarqueeProgressViewModel as a wait dialog: a text label above a marquee bar, with a
 * right-aligned Cancel panel at the bottom. BindViewModel makes the label's text and the panel's
 * visibility follow MarqueeText and IsCancellable, and binds Cancel to CancelCommand.
 * UnbindViewModel clears these bindings before the base unbinds.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>The wait dialog's view: the text above a running marquee and a Cancel button.</summary>
    public class MarqueeProgressView : GarvanexXtraView, IDialogView
    {
        private readonly GarvanexLabel _text;
        private readonly GarvanexMarqueeProgressbar _marquee;
        private readonly GarvanexSimpleButton _cancel;
        private readonly FlowLayoutPanel _buttons;

        public MarqueeProgressView()
        {
            ViewModelType = typeof(MarqueeProgressViewModel);
            _text = new GarvanexLabel { Dock = DockStyle.Top, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical, Padding = new Padding(0, 0, 0, 8) };
            _marquee = new GarvanexMarqueeProgressbar { Dock = DockStyle.Top, Height = 18 };
            _cancel = new GarvanexSimpleButton { Text = "Cancel", AutoSize = true };
            _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            _buttons.Controls.Add(_cancel);
            // The buttons panel, added last, is docked first at the bottom. The text, added after
            // the marquee, is docked above it.
            Controls.Add(_marquee);
            Controls.Add(_text);
            Controls.Add(_buttons);
            Padding = new Padding(12);
            Size = new Size(360, 110);
        }

        private MarqueeProgressViewModel MarqueeProgressViewModel
        {
            // Null when no model is set; a model of another type throws here.
            get { return (MarqueeProgressViewModel)ViewModel; }
        }

        public IDialogViewModel DialogViewModel
        {
            get { return MarqueeProgressViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            // Null before a model is set or while IsCancellable is false. There is never an accept
            // button.
            get { return MarqueeProgressViewModel != null && MarqueeProgressViewModel.IsCancellable ? _cancel : null; }
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            ControlBindings.AddOneWayBinding(_text, x => x.Text, MarqueeProgressViewModel, x => x.MarqueeText);
            // Hides the whole panel, not only the button.
            ControlBindings.AddOneWayBinding(_buttons, x => x.Visible, MarqueeProgressViewModel, x => x.IsCancellable);
            ControlBindings.AddCommandBinding(_cancel, MarqueeProgressViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            base.UnbindViewModel();
        }
    }
}

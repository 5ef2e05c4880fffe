/*
 * Lays out a view's header in one filling panel: a bold caption, then on the right a self-sizing
 * button panel and a 200-pixel search control. The search control starts hidden and is shown only
 * when HeaderMode is set to Search or All. Every other mode is only stored. Text reads and writes
 * the caption label instead of the control's own text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The header of a view: its caption, a panel for the view's own buttons and, in search modes, a search box.
    /// </summary>
    public class GarvanexViewHeaderControl : UserControl
    {
        private readonly LabelControl _caption;
        /// <summary>
        /// Default is the starting mode, so the search control stays hidden until HeaderMode is
        /// set.
        /// </summary>
        private ViewHeaderControlMode _headerMode = ViewHeaderControlMode.Default;

        public GarvanexViewHeaderControl()
        {
            Panel = new Panel { Dock = DockStyle.Fill };
            // AutoSize with GrowAndShrink and no wrapping makes the panel exactly as wide as its
            // buttons in one row, so adding a button narrows the caption.
            ControlPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            SearchControl = new GarvanexSearchControl { Dock = DockStyle.Right, Width = 200, Visible = false };
            // With AutoSizeMode None the caption does not size itself to its text; it keeps the
            // space the Fill dock leaves it.
            _caption = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };
            // The font is the shared Helpers.ControlStyles.DefaultFont made bold and 3 points
            // larger, so 8.25 pt becomes 11.25 pt. The Helpers prefix keeps this class apart from
            // the WinForms ControlStyles enum.
            _caption.Font = new Font(Helpers.ControlStyles.DefaultFont.FontFamily, Helpers.ControlStyles.DefaultFont.Size + 3, FontStyle.Bold);
            Panel.Controls.Add(_caption);
            Panel.Controls.Add(ControlPanel);
            // Docking runs in reverse order of adding. The search control, added last, takes the
            // right edge; the button panel sits to its left; and the caption fills what is left.
            Panel.Controls.Add(SearchControl);
            Controls.Add(Panel);
            // The header has a fixed height of 40 pixels.
            Height = 40;
        }

        /// <summary>
        /// Of these values, only Search and All change anything in this class; the rest are only
        /// stored in HeaderMode.
        /// </summary>
        public enum ViewHeaderControlMode
        {
            ActionButtons,
            ActionsAndBreadKrambs,
            Wizard_Form,
            AddWizardMode,
            All,
            Caption,
            CaptionMode,
            Default,
            Design,
            Dialog,
            DialogBoxHeader,
            Favorite,
            Filter,
            Form,
            FormHeader,
            Header,
            HeaderOnly,
            Horizontal,
            ImageText,
            Minimal,
            Model,
            NavigationUp,
            Normal,
            OkCancel,
            OnlyCaption,
            OnlyHeaderText,
            OnlyViewName,
            Page,
            Popup,
            Search,
            Simple,
            SolutionName,
            Standart,
            Step,
            StepMode,
            StepWithTerminalButtons,
            StepWizardMode,
            TextOnly,
            Textual,
            Title,
            UltraThin,
            UpdateCancelMode,
            View,
            ViewCaption,
            WithStepStepView,
            Wizard,
            WizardStep,
            FocusedView,
            LiveView,
            NoSelector,
            NoSelectorNoHeader
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Panel Panel { get; private set; }

        /// <summary>Where a view puts its own buttons.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FlowLayoutPanel ControlPanel { get; private set; }

        /// <summary>Whether the panel of buttons on the right of the header is shown.</summary>
        [DefaultValue(true)]
        public bool IsButtonPanelVisible
        {
            get { return ControlPanel.Visible; }
            // Hiding the panel drops it from docking, so the caption widens into its space.
            set { ControlPanel.Visible = value; }
        }

        /// <summary>
        /// Kept out of the designer; its visibility is driven by HeaderMode.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexSearchControl SearchControl { get; private set; }

        /// <summary>A form header draws across the top of a whole window rather than of a view.</summary>
        [DefaultValue(false)]
        public bool IsFormHeader { get; set; }

        public ViewHeaderControlMode HeaderMode
        {
            get { return _headerMode; }
            set
            {
                _headerMode = value;
                // Any mode other than Search or All hides the box, so switching from Search to
                // Filter, for example, takes it away again.
                SearchControl.Visible = value == ViewHeaderControlMode.Search || value == ViewHeaderControlMode.All;
            }
        }

        [Localizable(true)]
        public override string Text
        {
            // The base Text is bypassed: reads and writes go to the caption label.
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }
    }
}

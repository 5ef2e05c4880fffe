/*
 * Places a GarvanexIconTextEditButton in the captioned GarvanexEditBox frame and forwards its
 * editor settings, button visibility, button caption and maximum size, so a form can set them on
 * the box without reaching into the inner controls.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned field showing an object with its icon, and a button to pick another.</summary>
    public class GarvanexIconEditBox : GarvanexEditBox
    {
        private readonly GarvanexIconTextEditButton _editButton;

        public GarvanexIconEditBox()
        {
            _editButton = new GarvanexIconTextEditButton();
            SetEditor(_editButton);
        }

        /// <summary>
        /// Content serialization makes the designer write the inner control's settings through this
        /// property instead of creating a new instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexIconTextEditButton GarvanexIconTextEditButton
        {
            get { return _editButton; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemIconTextEdit IconTextEditProperties
        {
            get { return _editButton.IconTextEdit.Properties; }
        }

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return _editButton.IsButtonVisible; }
            set { _editButton.IsButtonVisible = value; }
        }

        /// <summary>
        /// Setting the text fires the inner button's TextChanged handler, which widens it to the
        /// text's measured width plus 16 pixels, never below 28: a caption 60 pixels wide gives a
        /// 76-pixel button.
        /// </summary>
        [Localizable(true)]
        public string ButtonText
        {
            get { return _editButton.SimpleButton.Text; }
            set { _editButton.SimpleButton.Text = value; }
        }

        public Size IconTextEditButtonMaximumSize
        {
            get { return _editButton.MaximumSize; }
            set { _editButton.MaximumSize = value; }
        }
    }
}

using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Editors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned field whose editor is a text box with an icon and a button
    /// (GarvanexIconTextEditButton).
    /// </summary>
    public class GarvanexIconEditBox : GarvanexEditBox
    {
        private Size _iconTextEditButtonMaximumSize;

        public GarvanexIconEditBox()
        {
            GarvanexIconTextEditButton = new GarvanexIconTextEditButton();
            SetEditor(GarvanexIconTextEditButton);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexIconTextEditButton GarvanexIconTextEditButton { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemIconTextEdit IconTextEditProperties
        {
            get { return GarvanexIconTextEditButton.IconTextEdit.Properties; }
        }

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return GarvanexIconTextEditButton.IsButtonVisible; }
            set { GarvanexIconTextEditButton.IsButtonVisible = value; }
        }

        /// <summary>The largest size of the editor-and-button row; an empty dimension does not limit it.</summary>
        public Size IconTextEditButtonMaximumSize
        {
            get { return _iconTextEditButtonMaximumSize; }
            set
            {
                _iconTextEditButtonMaximumSize = value;
                GarvanexIconTextEditButton.MaximumSize = value;
            }
        }
    }
}

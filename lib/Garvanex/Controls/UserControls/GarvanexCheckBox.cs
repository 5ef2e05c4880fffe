/*
 * Wraps a single check edit in the captioned-field base. The base caption is hidden and Text goes
 * to the check edit's own caption, so the text sits beside the box while the base's description
 * can still show below it.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A check box with its own caption and an optional description below it.</summary>
    public class GarvanexCheckBox : GarvanexEditBox, BaseUserControls.DetailedCheckbox
    {
        private readonly GarvanexCheckEdit _checkEdit;

        public GarvanexCheckBox()
        {
            _checkEdit = new GarvanexCheckEdit();
            // Hidden before SetEditor, so the height computed there leaves out the caption row.
            IsCaptionVisible = false;
            SetEditor(_checkEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexCheckEdit CheckEdit
        {
            get { return _checkEdit; }
        }

        /// <summary>
        /// Content serialization makes the designer write the check edit's own settings into the
        /// form's code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit CheckEditProperties
        {
            get { return _checkEdit.Properties; }
        }

        /// <summary>The text beside the box (the check box's own caption).</summary>
        [Localizable(true)]
        public override string Text
        {
            // Overrides the base mapping of Text to Caption, which would put the text in the
            // hidden caption.
            get { return _checkEdit.Text; }
            set { _checkEdit.Text = value; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return _checkEdit.Checked; }
            set { _checkEdit.Checked = value; }
        }

        public CheckStyles CheckStyle
        {
            get { return _checkEdit.Properties.CheckStyle; }
            set { _checkEdit.Properties.CheckStyle = value; }
        }

        /// <summary>Whether the check box itself takes input (the description stays readable).</summary>
        [DefaultValue(true)]
        public bool CheckEditEnabled
        {
            // Only the check edit is disabled; the box and its description label keep their own
            // state.
            get { return _checkEdit.Enabled; }
            set { _checkEdit.Enabled = value; }
        }
    }
}

/*
 * Asks the user to confirm an edit that affects several fields, listed by name, through an OK or
 * Cancel choice. CreateForm builds the dialog, and a "never show again" checkbox appears only when
 * an id is supplied. Through IDefaultDialogResultProvider a caller can read that id and can tell
 * whether OK was chosen with the checkbox ticked. The caller can also push a stored OK result back
 * into the dialog. The window icon comes from a bitmap wrapper that the dialog releases when it is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Properties;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.Common
{
    public class MultipleEditConfirmationDialog : XtraForm, IDefaultDialogResultProvider
    {
        private readonly BitmapIcon _bitmapIcon;
        private string _id;
        private System.ComponentModel.IContainer components;
        private PictureBox _image;
        private GarvanexListBox _properties;
        private GarvanexLabel garvanexLabel1;
        private GarvanexPanel _panel;
        private GarvanexPanel _innerPanel;
        private GarvanexLabel _label;
        private GarvanexViewHeaderControl _header;
        private GarvanexViewFooterControl _footer;
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        protected GarvanexSimpleButton _ok;
        protected GarvanexSimpleButton _cancel;
        private GarvanexFlowLayoutPanel _leftBottomPanel;
        private GarvanexCheckEdit _neverShowAgain;

        public MultipleEditConfirmationDialog()
        {
            InitializeComponent();
            Load += MultipleEditConfirmationDialog_Load;
            // The wrapper is kept in a field because its icon stays in use until the form is
            // disposed, when it is released.
            _bitmapIcon = new BitmapIcon(Infrastructure.Properties.Images.icon_32_alert);
            Icon = _bitmapIcon.Icon;
            Disposed += MultipleEditConfirmationDialog_Disposed;
        }

        private void MultipleEditConfirmationDialog_Disposed(object sender, EventArgs e)
        {
            _bitmapIcon.Dispose();
        }

        private void MultipleEditConfirmationDialog_Load(object sender, EventArgs e)
        {
            // Selects the first field so the list opens with a highlighted entry. An empty list is
            // left without a selection.
            if (_properties.Items.Count > 0)
            {
                _properties.SelectedIndex = 0;
            }
        }
        private void GarvanexSimpleButton1_Click(object sender, EventArgs e)
        {
            // Setting OK before closing is what IsBypass and the caller later read as
            // confirmation.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void GarvanexSimpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// A null id hides the "never show again" checkbox. The field names are copied into the
        /// list box once, when the form is built.
        /// </summary>
        public static Form CreateForm(string label, IEnumerable<string> fields, string id)
        {
            var form = new MultipleEditConfirmationDialog
            {
                _label = { Text = label },
                _id = id,
                _neverShowAgain = { Visible = id != null }
            };
            form._properties.Items.AddRange(fields.Cast<object>().ToArray());
            return form;
        }

        #region IDefaultDialogResultProvider
        string IDefaultDialogResultProvider.Id
        {
            get { return _id; }
        }

        bool IDefaultDialogResultProvider.IsBypass
        {
            // Both conditions are needed. For example, a ticked box followed by Cancel gives
            // false, so no choice is remembered.
            get { return _neverShowAgain.Checked && this.DialogResult == DialogResult.OK; }
        }

        DialogResult IDefaultDialogResultProvider.DialogResult => DialogResult;

        /// <summary>
        /// Only an OK result is accepted. It is applied by setting DialogResult and ticking the
        /// checkbox, so IsBypass afterwards reads true. Any other result returns false and leaves
        /// the dialog unchanged.
        /// </summary>
        bool IDefaultDialogResultProvider.Apply(DialogResult dialogResult)
        {
            if (dialogResult != DialogResult.OK)
            {
                return false;
            }
            this.DialogResult = dialogResult;
            _neverShowAgain.Checked = true;
            return true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(MultipleEditConfirmationDialog));
            _image = new PictureBox();
            _properties = new GarvanexListBox();
            garvanexLabel1 = new GarvanexLabel();
            _panel = new GarvanexPanel();
            _innerPanel = new GarvanexPanel();
            _label = new GarvanexLabel();
            _header = new GarvanexViewHeaderControl();
            _footer = new GarvanexViewFooterControl();
            _bottomTableLayout = new GarvanexTableLayoutPanel();
            RightCommandPanel = new GarvanexFlowLayoutPanel();
            _ok = new GarvanexSimpleButton();
            _cancel = new GarvanexSimpleButton();
            _leftBottomPanel = new GarvanexFlowLayoutPanel();
            _neverShowAgain = new GarvanexCheckEdit();
            ((ISupportInitialize)(_image)).BeginInit();
            ((ISupportInitialize)(_properties)).BeginInit();
            ((ISupportInitialize)(_panel)).BeginInit();
            _panel.SuspendLayout();
            ((ISupportInitialize)(_innerPanel)).BeginInit();
            _innerPanel.SuspendLayout();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            _bottomTableLayout.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _leftBottomPanel.SuspendLayout();
            ((ISupportInitialize)(_neverShowAgain.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _image
            // 
            resources.ApplyResources(_image, "_image");
            _image.Name = "_image";
            _image.TabStop = false;
            // 
            // _properties
            // 
            _properties.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ListBox;
            resources.ApplyResources(_properties, "_properties");
            _properties.Name = "_properties";
            // 
            // garvanexLabel1
            // 
            garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Normal;
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _panel
            // 
            _panel.BorderStyle = BorderStyles.NoBorder;
            _panel.ContentImageOffset = new Point(0, 0);
            _panel.Controls.Add(_footer);
            _panel.Controls.Add(_innerPanel);
            _panel.Controls.Add(_header);
            resources.ApplyResources(_panel, "_panel");
            _panel.Name = "_panel";
            // 
            // _innerPanel
            // 
            _innerPanel.BorderStyle = BorderStyles.NoBorder;
            _innerPanel.ContentImageOffset = new Point(0, 0);
            _innerPanel.Controls.Add(_label);
            _innerPanel.Controls.Add(_image);
            _innerPanel.Controls.Add(garvanexLabel1);
            _innerPanel.Controls.Add(_properties);
            resources.ApplyResources(_innerPanel, "_innerPanel");
            _innerPanel.Name = "_innerPanel";
            // 
            // _label
            // 
            _label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Title;
            _label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Message;
            resources.ApplyResources(_label, "_label");
            _label.Name = "_label";
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Dialog;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(_footer, "_footer");
            _footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            _footer.Panel.BackColor = Color.WhiteSmoke;
            _footer.Panel.Controls.Add(_bottomTableLayout);
            _footer.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
            _bottomTableLayout.BackColor = Color.Transparent;
            _bottomTableLayout.Controls.Add(RightCommandPanel, 1, 0);
            _bottomTableLayout.Controls.Add(_leftBottomPanel, 0, 0);
            _bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_ok);
            RightCommandPanel.Controls.Add(_cancel);
            RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.FooterPanel;
            RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _ok
            // 
            resources.ApplyResources(_ok, "_ok");
            _ok.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
            _ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            _ok.Name = "_ok";
            _ok.ShowFocusRectangle = DefaultBoolean.True;
            _ok.Click += GarvanexSimpleButton1_Click;
            // 
            // _cancel
            // 
            resources.ApplyResources(_cancel, "_cancel");
            _cancel.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
            _cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            _cancel.DialogResult = DialogResult.Cancel;
            _cancel.Name = "_cancel";
            _cancel.ShowFocusRectangle = DefaultBoolean.True;
            _cancel.Click += GarvanexSimpleButton2_Click;
            // 
            // _leftBottomPanel
            // 
            resources.ApplyResources(_leftBottomPanel, "_leftBottomPanel");
            _leftBottomPanel.Controls.Add(_neverShowAgain);
            _leftBottomPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.FooterPanel;
            _leftBottomPanel.Name = "_leftBottomPanel";
            // 
            // _neverShowAgain
            // 
            _neverShowAgain.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
            _neverShowAgain.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Normal;
            resources.ApplyResources(_neverShowAgain, "_neverShowAgain");
            _neverShowAgain.Name = "_neverShowAgain";
            _neverShowAgain.Properties.AutoWidth = true;
            _neverShowAgain.Properties.Caption = resources.GetString("_neverShowAgain.Properties.Caption");
            // 
            // MultipleEditConfirmationDialog
            // 
            AcceptButton = _ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancel;
            Controls.Add(_panel);
            LookAndFeel.SkinName = "GARVANEX Default";
            MaximizeBox = false;
            Name = "MultipleEditConfirmationDialog";
            SizeGripStyle = SizeGripStyle.Hide;
            ((ISupportInitialize)(_image)).EndInit();
            ((ISupportInitialize)(_properties)).EndInit();
            ((ISupportInitialize)(_panel)).EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ((ISupportInitialize)(_innerPanel)).EndInit();
            _innerPanel.ResumeLayout(false);
            _innerPanel.PerformLayout();
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            _bottomTableLayout.ResumeLayout(false);
            _bottomTableLayout.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _leftBottomPanel.ResumeLayout(false);
            _leftBottomPanel.PerformLayout();
            ((ISupportInitialize)(_neverShowAgain.Properties)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Runs an icon-picker dialog on top of IconSelectorViewModel. BindViewModel builds one gallery
 * group with an item per key in IconIds, showing that key's cached bitmap and carrying the key as
 * the item value. It then checks the item that matches Current and binds OK and Cancel to the view
 * model's commands. A click writes the clicked key to Current, and a double-click also closes the
 * dialog as accepted. UnbindViewModel clears the gallery and the bindings so a later bind starts
 * fresh.
 */
namespace Garvanex.Shell.Views.Common
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.Gallery;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Dialog listing cached 16x16 icons in a gallery. The selected cache key goes to
    /// IconSelectorViewModel.Current, and OK and Cancel act through command bindings.
    /// </summary>
    public class IconSelectorView : GarvanexXtraView, IDialogView
    {
        private IContainer components = null;
        private GalleryControl _galleryControl;
        private GalleryControlClient galleryControlClient1;
        private GarvanexViewFooterControl _footer;

        public IconSelectorView()
        {
            this.InitializeComponent();
            // The IconSelectorViewModel property casts ViewModel to this type, so a view model of
            // any other type would make that cast throw.
            this.ViewModelType = typeof(IconSelectorViewModel);

            // The handlers are attached once here, not in BindViewModel, so rebinding never
            // subscribes them twice.
            _galleryControl.Gallery.ItemDoubleClick += new GalleryItemClickEventHandler(this.Gallery_ItemDoubleClick);
            _galleryControl.Gallery.ItemClick += new GalleryItemClickEventHandler(this.Gallery_ItemClick);

            // Single-check mode keeps at most one icon checked; both handlers read the clicked
            // icon from the event arguments.
            _galleryControl.Gallery.ItemCheckMode = ItemCheckMode.SingleCheck;
        }
        
        private void Gallery_ItemDoubleClick(object sender, GalleryItemClickEventArgs e)
        {
            GalleryItem current = e.Item;
            // ViewModel can be unset when a click arrives; the cast then yields null and the click
            // is ignored.
            if (this.IconSelectorViewModel == null)
            {
                return;
            }

            // Current is set before Close(true), so the caller finds the chosen key once the
            // dialog is accepted.
            this.IconSelectorViewModel.Current = (string)current.Value;

            // Close(true) is the accepted outcome, the same one the OK path is expected to
            // produce, so a double-click acts as select-and-confirm.
            this.IconSelectorViewModel.Close(true);
        }

        private void Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            GalleryItem current = e.Item;
            if (this.IconSelectorViewModel == null)
            {
                return;
            }

            // A single click only changes the selection; the dialog stays open until OK or a
            // double-click.
            this.IconSelectorViewModel.Current = (string)current.Value;
        }
        
        public IconSelectorViewModel IconSelectorViewModel
        {
            // A direct cast, so a null ViewModel gives null, which the click handlers check for.
            get { return (IconSelectorViewModel)ViewModel; }
        }

        /// <summary>
        /// Exposes the same view model through the dialog interface for code that holds this view
        /// as an IDialogView.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            // No Enter or Escape button is exposed here; OK and Cancel are wired as commands in
            // BindViewModel.
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        protected override void BindViewModel()
        {
            // Clearing first keeps a rebind from adding a second copy of the group.
            _galleryControl.Gallery.Groups.Clear();

            GalleryItemGroup group1 = new GalleryItemGroup();
            group1.Caption = Properties.Resources.IconSelectorView_Built_in_images;
            _galleryControl.Gallery.Groups.Add(group1);

            // An empty IconIds leaves a captioned group with no items, and then nothing can be
            // checked.
            foreach (string key in this.IconSelectorViewModel.IconIds)
            {
                GalleryItem item = new GalleryItem();
                // The keys come from the same cache the view model filtered, so each one has a
                // 16x16 bitmap there.
                item.Image = UiGlobals.BitmapCache[key];
                // The cache key is stored as the item value, so GetItemByValue and the click
                // handlers can read it back as a string.
                item.Value = key;
                group1.Items.Add(item);
            }

            // This pre-checks the icon chosen earlier. A key with no matching item leaves nothing
            // checked.
            if (this.IconSelectorViewModel.Current != null)
            {
                GalleryItem item1 = _galleryControl.Gallery.GetItemByValue(this.IconSelectorViewModel.Current);
                if (item1 != null)
                {
                    item1.Checked = true;
                }
            }

            // OK and Cancel do nothing except through these bindings; UnbindViewModel's
            // ControlBindings.Clear removes them again.
            ControlBindings.AddCommandBinding(_ok, IconSelectorViewModel.OkCommand, BindingOptions.UpdateSender);
            ControlBindings.AddCommandBinding(_cancel, IconSelectorViewModel.CancelCommand, BindingOptions.UpdateSender);
        }

        protected override void UnbindViewModel()
        {
            // This undoes BindViewModel, so binding again starts from an empty gallery and no
            // bindings.
            _galleryControl.Gallery.Groups.Clear();
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// The components container is released only on an explicit dispose; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected internal Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        protected GarvanexSimpleButton _ok;
        protected GarvanexSimpleButton _cancel;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;
        private GarvanexViewHeaderControl _header;

        /// <summary>
        /// Builds the header docked top, the footer docked bottom with OK and Cancel in its
        /// right-hand flow panel, and the gallery docked to fill, with a 16x16 image size to match
        /// the cached icons. The gallery is added first, so WinForms docks it last and it fills
        /// only the space the header and footer leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._galleryControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            ((System.ComponentModel.ISupportInitialize)(this._galleryControl)).BeginInit();
            this._galleryControl.SuspendLayout();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _galleryControl
            // 
            this._galleryControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._galleryControl.Controls.Add(this.galleryControlClient1);
            this._galleryControl.DesignGalleryGroupIndex = 0;
            this._galleryControl.DesignGalleryItemIndex = 0;
            this._galleryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._galleryControl.Gallery.ImageSize = new System.Drawing.Size(16, 16);
            this._galleryControl.Gallery.RowCount = 1;
            this._galleryControl.Location = new System.Drawing.Point(0, 56);
            this._galleryControl.Margin = new System.Windows.Forms.Padding(0);
            this._galleryControl.Name = "_galleryControl";
            this._galleryControl.Size = new System.Drawing.Size(789, 393);
            this._galleryControl.TabIndex = 3;
            this._galleryControl.Text = "galleryControl1";
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this._galleryControl;
            this.galleryControlClient1.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient1.Size = new System.Drawing.Size(768, 389);
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 449);
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(789, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(789, 61);
            this._footer.TabIndex = 4;
            // 
            // _bottomTableLayout
            // 
            this._bottomTableLayout.AutoSize = true;
            this._bottomTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.ColumnCount = 2;
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomTableLayout.Location = new System.Drawing.Point(0, 0);
            this._bottomTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            this._bottomTableLayout.RowCount = 2;
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._bottomTableLayout.Size = new System.Drawing.Size(789, 60);
            this._bottomTableLayout.TabIndex = 14;
            // 
            // RightCommandPanel
            // 
            this.RightCommandPanel.AutoSize = true;
            this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WindowBackground;
            this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RightCommandPanel.Location = new System.Drawing.Point(539, 0);
            this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightCommandPanel.Name = "RightCommandPanel";
            this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.RightCommandPanel.Size = new System.Drawing.Size(250, 60);
            this.RightCommandPanel.TabIndex = 0;
            this.RightCommandPanel.WrapContents = false;
            // 
            // _ok
            // 
            this._ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ok.AutoSize = true;
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButton;
            this._ok.Location = new System.Drawing.Point(20, 15);
            this._ok.Margin = new System.Windows.Forms.Padding(5);
            this._ok.MinimumSize = new System.Drawing.Size(100, 30);
            this._ok.Name = "_ok";
            this._ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._ok.Size = new System.Drawing.Size(100, 30);
            this._ok.TabIndex = 0;
            this._ok.Text = "OK";
            // 
            // _cancel
            // 
            this._cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancel.AutoSize = true;
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButton;
            this._cancel.Location = new System.Drawing.Point(130, 15);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancel.Size = new System.Drawing.Size(100, 30);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            // 
            // _commandPanel
            // 
            this._commandPanel.AutoSize = true;
            this._commandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._commandPanel.Location = new System.Drawing.Point(0, 0);
            this._commandPanel.Margin = new System.Windows.Forms.Padding(0);
            this._commandPanel.Name = "_commandPanel";
            this._commandPanel.Size = new System.Drawing.Size(539, 60);
            this._commandPanel.TabIndex = 11;
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.AutoSize = true;
            this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftCommandPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            this.LeftCommandPanel.Size = new System.Drawing.Size(539, 60);
            this.LeftCommandPanel.TabIndex = 0;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.Location = new System.Drawing.Point(3, 3);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(20, 19);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.All;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(789, 56);
            this._header.TabIndex = 5;
            this._header.Text = "Select icon";
            // 
            // IconSelectorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._galleryControl);
            this.Controls.Add(this._header);
            this.Controls.Add(this._footer);
            this.Name = "IconSelectorView";
            this.Size = new System.Drawing.Size(789, 510);
            ((System.ComponentModel.ISupportInitialize)(this._galleryControl)).EndInit();
            this._galleryControl.ResumeLayout(false);
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Edits an icon id. The label draws the icon as an HTML image tag, and the button opens a built-in
 * icon picker. The constructor copies every 16x16 bitmap from the shared cache into the label's
 * image collection under its cache key. An id therefore draws only if a 16x16 bitmap exists under
 * that key. Setting EditValue redraws silently, and only a confirmed pick raises EditValueChanged.
 */
using System;
using System.Drawing;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Tools;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public class DynamicIconEditor : GarvanexXtraUserControl, IEditValue
    {
        private GarvanexSimpleButton _garvanexSimpleButton;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _label;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The current id. It is null when EditValue was set to null or to a non-string.
        /// </summary>
        private string _iconId;

        public DynamicIconEditor()
        {
            InitializeComponent();

            var images = new ImageCollection { ImageSize = new Size(16, 16) };

            // Only exact size matches are kept, so a 32x32 bitmap in the cache is skipped.
            foreach (var image in from x in UiGlobals.BitmapCache where x.Value.Size == images.ImageSize select x)
            {
                images.AddImage(image.Value, image.Key);
            }

            _label.HtmlImages = images;
            _garvanexSimpleButton.Click += SimpleButton_Click;
        }

        public object EditValue
        {
            get { return _iconId; }
            set
            {
                // The `as string` cast turns any non-string value into null rather than throwing.
                _iconId = value as string;
                UpdateControl();
            }
        }

        public event EventHandler EditValueChanged;

        private void UpdateControl()
        {
            // The label text is built from the id alone. It renders as an image because
            // AllowHtmlString is true.
            _label.Text = DxHtmlTools.AppendImageTag(null, _iconId, DxHtmlTools.ImageVerticalAlignment.Bottom);
        }

        protected virtual void OnEditValueChanged()
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes in between.
            var handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void SimpleButton_Click(object sender, EventArgs e)
        {            var markingIconId = _iconId;
            if (Garvanex.Shell.Views.Common.Utils.SelectBuiltInIcon(ref markingIconId))            {                _iconId = markingIconId;                UpdateControl();                OnEditValueChanged();            }
        }

        /// <summary>
        /// The label fills the 100% first column, and the auto-sized button sits in the second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._garvanexSimpleButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._label = new Garvanex.Controls.Controls.GarvanexLabel();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _garvanexSimpleButton
            // 
            this._garvanexSimpleButton.AutoSize = true;
            this._garvanexSimpleButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Custom;
            this._garvanexSimpleButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecondaryButton;
            this._garvanexSimpleButton.Dock = System.Windows.Forms.DockStyle.Top;
            this._garvanexSimpleButton.Location = new System.Drawing.Point(5, 0);
            this._garvanexSimpleButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._garvanexSimpleButton.MinimumSize = new System.Drawing.Size(0, 30);
            this._garvanexSimpleButton.Name = "_garvanexSimpleButton";
            this._garvanexSimpleButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._garvanexSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._garvanexSimpleButton.Size = new System.Drawing.Size(87, 30);
            this._garvanexSimpleButton.TabIndex = 1;
            this._garvanexSimpleButton.Text = "Change...";
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 2;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._table.Controls.Add(this._garvanexSimpleButton, 1, 0);
            this._table.Controls.Add(this._label, 0, 0);
            this._table.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Custom;
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.MinimumSize = new System.Drawing.Size(92, 30);
            this._table.Name = "_table";
            this._table.RowCount = 1;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Size = new System.Drawing.Size(92, 30);
            this._table.TabIndex = 3;
            // 
            // _label
            // 
            this._label.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._label.AllowHtmlString = true;
            this._label.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this._label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._label.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Margin = new System.Windows.Forms.Padding(0);
            this._label.MinimumSize = new System.Drawing.Size(0, 30);
            this._label.Name = "_label";
            this._label.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._label.Size = new System.Drawing.Size(1, 30);
            this._label.TabIndex = 2;
            this._label.Text = "_label";
            // 
            // DynamicIconEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._table);
            this.MinimumSize = new System.Drawing.Size(0, 30);
            this.Name = "DynamicIconEditor";
            this.Size = new System.Drawing.Size(0, 30);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

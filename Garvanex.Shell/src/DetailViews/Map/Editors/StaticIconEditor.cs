/*
 * A small editor whose value is the image shown on a single label docked to the left. Setting a
 * different image updates the label and raises EditValueChanged, while assigning the same
 * reference does nothing.
 */
using System;
using CentralServer.Common;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
	public class StaticIconEditor : GarvanexXtraUserControl, IEditValue, IGarvanexControl
	{
		private System.ComponentModel.IContainer components;
		private GarvanexLabel _label;

		public StaticIconEditor()
		{
			InitializeComponent();
			// The property has a private setter, so this is its only assignment; it is set after
			// InitializeComponent has built the label.
			GarvanexControlProperties = new GarvanexControlProperties(this) { ControlStyle = ControlStyleKind.Auto };
		}

		#region IEditValue Members

		public object EditValue
		{
			get
			{
				return _label.Appearance.Image;
			}
			set
			{
				// The comparison is by reference, so reassigning the current image raises no
				// event. The cast throws for any value that is neither null nor an Image.
				if (_label.Appearance.Image != value)
				{
					_label.Appearance.Image = (System.Drawing.Image)value;
					OnEditValueChanged();
				}
			}
		}

		public event EventHandler EditValueChanged;

		#endregion

		protected virtual void OnEditValueChanged()
		{
			EventHandler handler = EditValueChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		#region IGarvanexControl Members

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Category("Appearance")]
		[Garvanex.Infrastructure.Annotations.UsedImplicitly]
		public GarvanexControlProperties GarvanexControlProperties
		{
			get; private set;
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

		private void InitializeComponent()
		{
			this._label = new Garvanex.Controls.Controls.GarvanexLabel();
			this.SuspendLayout();
			// 
			// _label
			// 
			this._label.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._label.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Auto;
			this._label.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			this._label.Dock = System.Windows.Forms.DockStyle.Left;
			this._label.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._label.Location = new System.Drawing.Point(0, 0);
			this._label.Margin = new System.Windows.Forms.Padding(0);
			this._label.MinimumSize = new System.Drawing.Size(0, 30);
			this._label.Name = "_label";
			this._label.Size = new System.Drawing.Size(0, 30);
			this._label.TabIndex = 1;
			// 
			// StaticIconEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this._label);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinimumSize = new System.Drawing.Size(0, 30);
			this.Name = "StaticIconEditor";
			this.Size = new System.Drawing.Size(0, 30);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

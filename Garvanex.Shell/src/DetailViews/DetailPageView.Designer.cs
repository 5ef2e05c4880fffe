namespace Garvanex.Shell.Views.DetailViews
{
	public partial class DetailPageView
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.ScrollableControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.AutoSize = true;
			this.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.MinimumSize = new System.Drawing.Size(400, 0);
			this.Panel.Padding = new System.Windows.Forms.Padding(10);
			this.Panel.Size = new System.Drawing.Size(654, 20);
			// 
			// ScrollableControl
			// 
			this.ScrollableControl.Control = this.Panel;
			this.ScrollableControl.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			this.ScrollableControl.Size = new System.Drawing.Size(654, 416);
			// 
			// DetailPageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DetailPageView";
			this.Size = new System.Drawing.Size(654, 416);
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

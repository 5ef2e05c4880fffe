namespace Install.Bootstrapper.SetupWizard
{
	partial class SetupWizardPageView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
			this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._previous = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._next = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._help = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this._header.ControlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this.SuspendLayout();
			//
			// _footer
			//
			this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._footer.Height = 48;
			this._footer.Name = "_footer";
			//
			// _footer.Panel
			//
			this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._footer.Panel.Controls.Add(this._bottomTableLayout);
			this._footer.Panel.Name = "Panel";
			//
			// _bottomTableLayout
			//
			this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
			this._bottomTableLayout.ColumnCount = 5;
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this._bottomTableLayout.RowCount = 1;
			this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._bottomTableLayout.Controls.Add(this._previous, 1, 0);
			this._bottomTableLayout.Controls.Add(this._next, 2, 0);
			this._bottomTableLayout.Controls.Add(this._cancel, 3, 0);
			this._bottomTableLayout.Controls.Add(this._exit, 4, 0);
			this._bottomTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._bottomTableLayout.Name = "_bottomTableLayout";
			//
			// _previous
			//
			this._previous.Name = "_previous";
			this._previous.Size = new System.Drawing.Size(90, 28);
			this._previous.Text = "< Back";
			//
			// _next
			//
			this._next.Name = "_next";
			this._next.Size = new System.Drawing.Size(90, 28);
			this._next.Text = "Next >";
			//
			// _cancel
			//
			this._cancel.Name = "_cancel";
			this._cancel.Size = new System.Drawing.Size(90, 28);
			this._cancel.Text = "Cancel";
			//
			// _exit
			//
			this._exit.Name = "_exit";
			this._exit.Size = new System.Drawing.Size(90, 28);
			this._exit.Text = "Finish";
			//
			// _header
			//
			this._header.Dock = System.Windows.Forms.DockStyle.Top;
			this._header.Height = 56;
			this._header.Name = "_header";
			this._header.TabStop = false;
			//
			// _header.ControlPanel
			//
			this._header.ControlPanel.Controls.Add(this._help);
			this._header.ControlPanel.Name = "Panel";
			//
			// _help
			//
			this._help.Dock = System.Windows.Forms.DockStyle.Right;
			this._help.Name = "_help";
			this._help.Size = new System.Drawing.Size(28, 28);
			this._help.Text = "?";
			//
			// _panel
			//
			this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Name = "_panel";
			//
			// SetupWizardPageView
			//
			this.Controls.Add(this._panel);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "SetupWizardPageView";
			this.Size = new System.Drawing.Size(640, 460);
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this._bottomTableLayout.ResumeLayout(false);
			this._bottomTableLayout.PerformLayout();
			this._header.ControlPanel.ResumeLayout(false);
			this._header.ControlPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		protected Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
		protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _previous;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _next;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
		protected Garvanex.Controls.Controls.GarvanexSimpleButton _exit;
		protected Garvanex.Controls.Controls.GarvanexPanel _panel;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _help;
	}
}

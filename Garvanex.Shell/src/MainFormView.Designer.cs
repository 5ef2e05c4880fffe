namespace Garvanex.Shell.Views
{
	partial class MainFormView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormView));
            this._defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this._main = new Garvanex.Shell.Views.MainView.MainView();
            this.SuspendLayout();
            // 
            // _defaultLookAndFeel.LookAndFeel
            // 
            this._defaultLookAndFeel.LookAndFeel.SkinName = "GARVANEX Default";
            // 
            // _main
            // 
            resources.ApplyResources(this._main, "_main");
            this._main.Name = "_main";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._main);
            this.DataBindings.Add(new System.Windows.Forms.Binding("WindowRestoreState", global::Garvanex.Shell.Properties.Settings.Default, "MainFormRestoreWindowState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DoubleBuffered = true;
            this.Name = "MainFormView";
            this.WindowRestoreState = global::Garvanex.Shell.Properties.Settings.Default.MainFormRestoreWindowState;
            this.ResumeLayout(false);

		}

		#endregion

		private Garvanex.Shell.Views.MainView.MainView _main;
		private DevExpress.LookAndFeel.DefaultLookAndFeel _defaultLookAndFeel;

	}
}

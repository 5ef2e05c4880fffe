using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class SecurityPolicyView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.UserControls.GarvanexTextBox _minimumLength;
        private Controls.UserControls.GarvanexTextBox _expirationPeriod;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Controls.UserControls.GarvanexTextBox _minimumUppercase;
        private Controls.UserControls.GarvanexTextBox _minimumSymbols;
        private Controls.UserControls.GarvanexTextBox _maximumConnectionsPerLogin;
        private Controls.UserControls.GarvanexTextBox _minimumLowercase;
        private Controls.UserControls.GarvanexTextBox _minimumDigits;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityPolicyView));
            this._expirationPeriod = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._minimumLength = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._minimumDigits = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._maximumConnectionsPerLogin = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._minimumLowercase = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._minimumUppercase = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._minimumSymbols = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._numberOfPreviousPasswordsToRemember = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expirationPeriod.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumLength.TextEditProperties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minimumDigits.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maximumConnectionsPerLogin.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumLowercase.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumUppercase.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumSymbols.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfPreviousPasswordsToRemember.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
			// 
			// ScrollableControl
			// 
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _expirationPeriod
            // 
			resources.ApplyResources(this._expirationPeriod, "_expirationPeriod");
			this._expirationPeriod.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._expirationPeriod.Name = "_expirationPeriod";
            // 
            // _minimumLength
            // 
			resources.ApplyResources(this._minimumLength, "_minimumLength");
			this._minimumLength.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumLength.Name = "_minimumLength";
            // 
            // garvanexTableLayoutPanel1
            // 
			resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
			this.garvanexTableLayoutPanel1.Controls.Add(this._numberOfPreviousPasswordsToRemember, 0, 5);
			this.garvanexTableLayoutPanel1.Controls.Add(this._minimumDigits, 0, 2);
			this.garvanexTableLayoutPanel1.Controls.Add(this._maximumConnectionsPerLogin, 0, 7);
			this.garvanexTableLayoutPanel1.Controls.Add(this._minimumLowercase, 0, 4);
			this.garvanexTableLayoutPanel1.Controls.Add(this._minimumUppercase, 0, 3);
			this.garvanexTableLayoutPanel1.Controls.Add(this._minimumSymbols, 0, 1);
			this.garvanexTableLayoutPanel1.Controls.Add(this._expirationPeriod, 0, 6);
			this.garvanexTableLayoutPanel1.Controls.Add(this._minimumLength, 0, 0);
			this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _minimumDigits
            // 
			resources.ApplyResources(this._minimumDigits, "_minimumDigits");
			this._minimumDigits.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumDigits.Name = "_minimumDigits";
            // 
            // _maximumConnectionsPerLogin
            // 
			resources.ApplyResources(this._maximumConnectionsPerLogin, "_maximumConnectionsPerLogin");
			this._maximumConnectionsPerLogin.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maximumConnectionsPerLogin.Name = "_maximumConnectionsPerLogin";
            // 
            // _minimumLowercase
            // 
			resources.ApplyResources(this._minimumLowercase, "_minimumLowercase");
			this._minimumLowercase.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumLowercase.Name = "_minimumLowercase";
            // 
            // _minimumUppercase
            // 
			resources.ApplyResources(this._minimumUppercase, "_minimumUppercase");
			this._minimumUppercase.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumUppercase.Name = "_minimumUppercase";
            // 
            // _minimumSymbols
            // 
			resources.ApplyResources(this._minimumSymbols, "_minimumSymbols");
			this._minimumSymbols.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumSymbols.Name = "_minimumSymbols";
            // 
            // _numberOfPreviousPasswordsToRemember
            // 
			resources.ApplyResources(this._numberOfPreviousPasswordsToRemember, "_numberOfPreviousPasswordsToRemember");
			this._numberOfPreviousPasswordsToRemember.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._numberOfPreviousPasswordsToRemember.Name = "_numberOfPreviousPasswordsToRemember";
            // 
            // SecurityPolicyView
            // 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SecurityPolicyView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expirationPeriod.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumLength.TextEditProperties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minimumDigits.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maximumConnectionsPerLogin.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumLowercase.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumUppercase.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minimumSymbols.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfPreviousPasswordsToRemember.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.UserControls.GarvanexTextBox _numberOfPreviousPasswordsToRemember;
    }
}

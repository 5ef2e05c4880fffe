using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard.Pages {
	public partial class ExistingConfDetectedPageView {
		private System.ComponentModel.IContainer components;
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _selectAnAction;
		private GarvanexCheckBox _use;
		private GarvanexCheckBox _ignore;
		private GarvanexMemoEdit _configuration;
		private GarvanexLabel _caption;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistingConfDetectedPageView));
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._selectAnAction = new Garvanex.Controls.Controls.GarvanexLabel();
			this._use = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._ignore = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._configuration = new Garvanex.Controls.Controls.GarvanexMemoEdit();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this._footer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._configuration.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// _header
			//
			resources.ApplyResources(this._header, "_header");
			//
			// _footer
			//
			resources.ApplyResources(this._footer, "_footer");
			//
			// _panel
			//
			this._panel.Controls.Add(this._table);
			resources.ApplyResources(this._panel, "_panel");
			//
			// _table
			//
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._selectAnAction, 1, 3);
			this._table.Controls.Add(this._use, 1, 4);
			this._table.Controls.Add(this._ignore, 1, 5);
			this._table.Controls.Add(this._configuration, 1, 2);
			this._table.Controls.Add(this._caption, 1, 1);
			this._table.Name = "_table";
			//
			// _selectAnAction
			//
			resources.ApplyResources(this._selectAnAction, "_selectAnAction");
			this._table.SetColumnSpan(this._selectAnAction, 2);
			this._selectAnAction.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableHeader;
			this._selectAnAction.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubHeader;
			this._selectAnAction.Name = "_selectAnAction";
			//
			// _use
			//
			resources.ApplyResources(this._use, "_use");
			this._use.Checked = false;
			this._use.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._table.SetColumnSpan(this._use, 2);
			this._use.IsDescriptionVisible = true;
			this._use.Name = "_use";
			//
			// _ignore
			//
			resources.ApplyResources(this._ignore, "_ignore");
			this._ignore.Checked = false;
			this._ignore.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._table.SetColumnSpan(this._ignore, 2);
			this._ignore.IsDescriptionVisible = true;
			this._ignore.Name = "_ignore";
			//
			// _configuration
			//
			this._configuration.AutoScrollBars = true;
			this._table.SetColumnSpan(this._configuration, 2);
			this._configuration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableHeader;
			this._configuration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelSmall;
			resources.ApplyResources(this._configuration, "_configuration");
			this._configuration.Name = "_configuration";
			this._configuration.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._configuration.Properties.LinesCount = 5;
			this._configuration.Properties.ReadOnly = true;
			this._configuration.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			//
			// _caption
			//
			this._table.SetColumnSpan(this._caption, 2);
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PageCaption;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NoteHeader;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.Name = "_caption";
			//
			// $this
			//
			resources.ApplyResources(this, "$this");
			this.IsExitVisible = false;
			this.Name = "ExistingConfigurationDetectedPageView";
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._configuration.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

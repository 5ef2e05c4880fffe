/*
 * Dialog body for ServerManagerViewModel, made of a header, a marquee progress bar showing
 * MarqueeText, and a footer with Force and Cancel buttons tied to the view model's commands. Each
 * button's visibility follows a view-model flag. The footer's dividing line is shown only while
 * the button row has some height.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Wizards.Infrastructure.Tools
{
	public class ServerManagerView : GarvanexXtraView, IDialogView 
	{
		public ServerManagerView()
        {
			InitializeComponent();
			ViewModelType = typeof(ServerManagerViewModel);
			_flowLayout.SizeChanged += _flowLayout_SizeChanged;
        }

		public ServerManagerViewModel ServerManagerViewModel
		{
			get { return (ServerManagerViewModel)ViewModel; }
		}

		/// <summary>
		/// Casts the same ViewModel to the dialog base type that ServerManagerViewModel derives
		/// from.
		/// </summary>
		public IDialogViewModel DialogViewModel
		{
			get { return (DialogViewModel)ViewModel; }
		}

        /// <summary>
        /// Both button properties return null, so the dialog is given no accept or cancel button.
        /// </summary>
        public System.Windows.Forms.IButtonControl AcceptButton
        {
            get { return null; }
        }

        public System.Windows.Forms.IButtonControl CancelButton
        {
            get { return null; }
        }

		private void _flowLayout_SizeChanged(object sender, EventArgs e)
		{
			_footer.IsLineVisible = _flowLayout.Height != 0;
		}

		/// <summary>
		/// The Force button is visible while IsForceStopCommandApplicable is true, and the Cancel
		/// button while IsCancellable is true.
		/// </summary>
		protected override void BindViewModel()
		{
			ControlBindings.AddBinding<GarvanexMarqueeProgressbar, string, ServerManagerViewModel, string>(
					_marqueProgress, x => x.Text, ServerManagerViewModel, x => x.MarqueeText);

			ControlBindings.AddCommandBinding(_force, ServerManagerViewModel.ForceStopCommand);
			ControlBindings.AddCommandBinding(_cancel, ServerManagerViewModel.CancelCommand);
			
			ControlBindings.AddBinding<GarvanexSimpleButton, bool, ServerManagerViewModel, bool>(
					_force, x => x.Visible, ServerManagerViewModel, x => x.IsForceStopCommandApplicable);

			ControlBindings.AddBinding<GarvanexSimpleButton, bool, ServerManagerViewModel, bool>(
					_cancel, x => x.Visible, ServerManagerViewModel, x => x.IsCancellable);
		}

		/// <summary>
		/// Clears every binding added in BindViewModel, so a later bind starts from none.
		/// </summary>
		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended. The progress bar sits at column 1, row 2
		/// of the table, and the footer's flow panel holds Cancel and then Force.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerManagerView));
			this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
			this._flowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._force = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._marqueProgress = new Garvanex.Controls.Controls.GarvanexMarqueeProgressbar();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._flowLayout.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// _footer
			// 
			resources.ApplyResources(this._footer, "_footer");
			this._footer.Name = "_footer";
			// 
			// _footer.Panel
			// 
			resources.ApplyResources(this._footer.Panel, "_footer.Panel");
			this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._footer.Panel.Controls.Add(this._flowLayout);
			this._footer.Panel.Name = "Panel";
			// 
			// _flowLayout
			// 
			resources.ApplyResources(this._flowLayout, "_flowLayout");
			this._flowLayout.Controls.Add(this._cancel);
			this._flowLayout.Controls.Add(this._force);
			this._flowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
			this._flowLayout.Name = "_flowLayout";
			// 
			// _force
			// 
			resources.ApplyResources(this._force, "_force");
			this._force.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
			this._force.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
			this._force.Name = "_force";
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Normal;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._marqueProgress, 1, 2);
			this._table.Name = "_table";
			// 
			// _marqueProgress
			// 
			this._marqueProgress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexMarqueeProgressbar;
			this._marqueProgress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ProgressBar;
			resources.ApplyResources(this._marqueProgress, "_marqueProgress");
			this._marqueProgress.Name = "_marqueProgress";
			this._marqueProgress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_marqueProgress.Properties.Appearance.Font")));
			this._marqueProgress.Properties.ShowTitle = true;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
			this._cancel.Name = "_cancel";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "ServerManagerView";
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this._flowLayout.ResumeLayout(false);
			this._flowLayout.PerformLayout();
			this._table.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _flowLayout;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _force;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private GarvanexMarqueeProgressbar _marqueProgress;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
	}
}

/*
 * A detail page that shows one text box for a group's title, inside a top-down flow panel built by
 * InitializeComponent. The constructor swaps the designer's caption and description for resource
 * strings. On load, the box's enabled state and text are bound to the view model's IsEditable and
 * Title, and an error manager is registered on the view model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.GroupDetail
{
	/// <summary>
	/// Detail page that edits only the title of a group of resources of type T.
	/// </summary>
	public class GroupDetailView<T>: DetailPageView
		where T: IResource
	{
		#region Fields

		IcsObjectGroupDetailPageViewModel<T> _viewModel;
		IContainer components;
		GarvanexFlowLayoutPanel _flowLayoutPanel;
		GarvanexTextBox _titleDetailedTextbox;

		#endregion

		#region Properties

		public override object ViewModel
		{
			get { return _viewModel; }
			// The cast throws if the value is not an IcsObjectGroupDetailPageViewModel<T>.
			set { _viewModel = (IcsObjectGroupDetailPageViewModel<T>) value; }
		}

		#endregion

		#region Constructors

		public GroupDetailView()
		{
			InitializeComponent();

			// This overrides the literal caption set in InitializeComponent, so it must run after
			// that call.
			_titleDetailedTextbox.Caption = Resources.GroupDetailView_Title;
			_titleDetailedTextbox.Description = Resources.GroupDetailView_Description;
			// A default view model exists from construction, so binding in OnLoad has a target
			// even if none is assigned.
			_viewModel = new IcsObjectGroupDetailPageViewModel<T>();
		}

		#endregion
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Bindings are made at load, so a view model assigned after construction but before
			// load is the one bound.
			BindViewModel();
		}

		void BindViewModel()
		{
			// Enabled follows IsEditable, while the text itself is bound through the inner
			// TextEdit to Title.
			ControlBindings.AddBinding(_titleDetailedTextbox, x => x.Enabled, _viewModel, x => x.IsEditable);
			ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);

			// The error manager reads ViewModel as it is at load; a later assignment is not picked
			// up.
			ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit or SuspendLayout here pairs with an EndInit or ResumeLayout at the end,
		/// so layout runs once after every property is set.
		/// </summary>
		void InitializeComponent()
		{
			this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._flowLayoutPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize) (this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this._titleDetailedTextbox.TextEditProperties)).BeginInit();
			this._flowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._flowLayoutPanel);
			this.Panel.Size = new System.Drawing.Size(721, 97);
			// 
			// ScrollableControl
			// 
			this.ScrollableControl.Size = new System.Drawing.Size(721, 226);
			// 
			// _titleDetailedTextbox
			// 
			this._titleDetailedTextbox.AutoSize = true;
			this._titleDetailedTextbox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._titleDetailedTextbox.Caption = "Title";
			this._titleDetailedTextbox.Description = "Server group name";
			this._titleDetailedTextbox.Dock = System.Windows.Forms.DockStyle.Top;
			this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._titleDetailedTextbox.Location = new System.Drawing.Point(0, 0);
			this._titleDetailedTextbox.Margin = new System.Windows.Forms.Padding(0);
			this._titleDetailedTextbox.MinimumSize = new System.Drawing.Size(400, 0);
			this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
			this._titleDetailedTextbox.Size = new System.Drawing.Size(400, 77);
			this._titleDetailedTextbox.TabIndex = 0;
			// 
			// _flowLayoutPanel
			// 
			this._flowLayoutPanel.AutoSize = true;
			this._flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._flowLayoutPanel.Controls.Add(this._titleDetailedTextbox);
			this._flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this._flowLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this._flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this._flowLayoutPanel.Name = "_flowLayoutPanel";
			this._flowLayoutPanel.Size = new System.Drawing.Size(701, 77);
			this._flowLayoutPanel.TabIndex = 3;
			this._flowLayoutPanel.WrapContents = false;
			// 
			// GroupDetailView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GroupDetailView";
			this.Size = new System.Drawing.Size(721, 226);
			((System.ComponentModel.ISupportInitialize) (this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this._titleDetailedTextbox.TextEditProperties)).EndInit();
			this._flowLayoutPanel.ResumeLayout(false);
			this._flowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

/*
 * Extends the checked grid with a command strip holding a clear button, separated from the grid by
 * a horizontal line. The button is wired to ClearAll when the control loads. Its enabled state
 * follows the selection: every change to the selected objects list re-enables it only while
 * SelectedObjects holds at least one item.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.Common
{
	public class CheckedGridControlWithButtons : CheckedGridControl
	{
		private IContainer components;
		private GarvanexLine garvanexLine1;
		private GarvanexFlowLayoutPanel _commandFlowLayout;
		private GarvanexSimpleButton _clearButton;

		public CheckedGridControlWithButtons()
		{
			InitializeComponent();
			Load += UserControl1_Load;
		}

		void UserControl1_Load(object sender, EventArgs e)
		{
			_clearButton.Click += (s, ea) => ClearAll();
		}

		protected override void OnSelectedObjectsListChanged(object sender, ListChangedEventArgs e)
		{
			_clearButton.Enabled = SelectedObjects.Any();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(CheckedGridControlWithButtons));
			garvanexLine1 = new GarvanexLine();
			_commandFlowLayout = new GarvanexFlowLayoutPanel();
			_clearButton = new GarvanexSimpleButton();
			((ISupportInitialize)_grid).BeginInit();
			_commandFlowLayout.SuspendLayout();
			SuspendLayout();
			// 
			// _grid
			// 
			resources.ApplyResources(_grid, "_grid");
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(garvanexLine1, "garvanexLine1");
			garvanexLine1.LineWidth = 1;
			garvanexLine1.Name = "garvanexLine1";
			garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(_commandFlowLayout, "_commandFlowLayout");
			_commandFlowLayout.Controls.Add(_clearButton);
			_commandFlowLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
			_commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _clearButton
			// 
			resources.ApplyResources(_clearButton, "_clearButton");
			_clearButton.GarvanexControlProperties.ControlStyle = ControlStyleKind.SecondaryButton;
			_clearButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
			_clearButton.Name = "_clearButton";
			_clearButton.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// CheckedGridControlWithButtons
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(garvanexLine1);
			Controls.Add(_commandFlowLayout);
			Name = "CheckedGridControlWithButtons";
			Controls.SetChildIndex(_commandFlowLayout, 0);
			Controls.SetChildIndex(_grid, 0);
			Controls.SetChildIndex(garvanexLine1, 0);
			((ISupportInitialize)_grid).EndInit();
			_commandFlowLayout.ResumeLayout(false);
			_commandFlowLayout.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

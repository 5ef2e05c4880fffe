/*
 * Shows a map's detail page with a title box, an organization picker and a read-only picture with
 * a select-image button. The control tree is built in InitializeComponent during construction. The
 * view model is assigned later through ViewModel and bound only in OnLoad, so it must be set
 * before the control loads. BindViewModel then links the editors to view-model properties and the
 * buttons to view-model commands.
 */
using System.Drawing;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers.StyleControllers;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	/// <summary>
	/// Detail page for a map: title, organization and image.
	/// </summary>
	public class MapDetailView: DetailPageView
	{
		/// <summary>
		/// Set only through ViewModel. It must hold a MapDetailViewModel before OnLoad, because
		/// BindViewModel and the error manager read it.
		/// </summary>
		MapDetailViewModel _viewModel;
		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose.
		/// </summary>
		IContainer components;
		GarvanexTableLayoutPanel _innerTableLayoutPanel;
		GarvanexIconEditBox _organizationEdit;
		GarvanexTextBox _titleDetailedTextbox;
		GarvanexWrapper _imageEditorWrapper;
		GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
		GarvanexPictureEdit _pictureEdit;
		GarvanexSimpleButton _selectImageButton;

		public MapDetailView()
		{
			InitializeComponent();
		}

		public override object ViewModel
		{
			get { return _viewModel; }
			// The cast throws if the value is not a MapDetailViewModel.
			set { _viewModel = (MapDetailViewModel) value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			// In the designer there is no view model to bind, so loading stops here.
			if(DesignMode)
			{
				return;
			}
			base.OnLoad(e);

			BindViewModel();

			var dxPropertyErrorManager = new DxPropertyErrorManager(this) {DataSource = _viewModel};
			// Only the title editor shows validation errors.
			DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, dxPropertyErrorManager);
		}

		void BindViewModel()
		{
			ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
			// The organization can be changed only while the map is new.
			ControlBindings.AddBinding(_organizationEdit, x => x.Enabled, _viewModel, x => x.IsNew);			
			// The organization name and image go only from the view model to the editor; changing
			// the organization goes through ChangeOrganizationCommand.
			ControlBindings.AddOneWayBinding(_organizationEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel,x=>x.OrganizationName);			
			ControlBindings.AddOneWayBinding(_organizationEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.OrganizationImage);
			ControlBindings.AddCommandBinding(_organizationEdit.GarvanexIconTextEditButton.SimpleButton,_viewModel.ChangeOrganizationCommand);

			ControlBindings.AddCommandBinding(_selectImageButton, _viewModel.SelectImageCommand);
			// The picture is refreshed by assigning Image whenever the view model's Image changes.
			ControlBindings.AddActionBinding(_pictureEdit, _viewModel, vm => vm.Image, (c, vm) => _pictureEdit.Image = vm.Image);

			// Visibility is set once at load; the editor stays hidden when organizations are not
			// enabled.
			_organizationEdit.Visible = Globals.Features.Contains(Feature.Organizations);
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, when disposing is true.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while the controls are created and placed, then resumed at the end.
		/// The inner table stacks the title, the organization and the image wrapper in rows 0, 1
		/// and 2.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapDetailView));
			this._imageEditorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
			this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._pictureEdit = new Garvanex.Controls.Controls.GarvanexPictureEdit();
			this._selectImageButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._organizationEdit = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
			((System.ComponentModel.ISupportInitialize) (this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._imageEditorWrapper.Panel.SuspendLayout();
			this._imageEditorWrapper.SuspendLayout();
			this._garvanexTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this._pictureEdit.Properties)).BeginInit();
			this._innerTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this._titleDetailedTextbox.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Controls.Add(this._innerTableLayoutPanel);
			// 
			// ScrollableControl
			// 
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// _imageEditorWrapper
			// 
			resources.ApplyResources(this._imageEditorWrapper, "_imageEditorWrapper");
			this._imageEditorWrapper.Name = "_imageEditorWrapper";
			// 
			// _imageEditorWrapper.Panel
			// 
			resources.ApplyResources(this._imageEditorWrapper.Panel, "_imageEditorWrapper.Panel");
			this._imageEditorWrapper.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
			this._imageEditorWrapper.Panel.Name = "Panel";
			// 
			// _garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
			this._garvanexTableLayoutPanel1.Controls.Add(this._pictureEdit, 0, 0);
			this._garvanexTableLayoutPanel1.Controls.Add(this._selectImageButton, 0, 1);
			this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
			// 
			// _pictureEdit
			// 
			this._pictureEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PictureEdit;
			resources.ApplyResources(this._pictureEdit, "_pictureEdit");
			this._pictureEdit.Name = "_pictureEdit";
			this._pictureEdit.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			this._pictureEdit.Properties.ReadOnly = true;
			this._pictureEdit.Properties.ShowMenu = false;
			this._pictureEdit.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
			this._pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			// 
			// _selectImageButton
			// 
			resources.ApplyResources(this._selectImageButton, "_selectImageButton");
			this._selectImageButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
			this._selectImageButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
			this._selectImageButton.Name = "_selectImageButton";
			this._selectImageButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _innerTableLayoutPanel
			// 
			resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
			this._innerTableLayoutPanel.Controls.Add(this._imageEditorWrapper, 0, 2);
			this._innerTableLayoutPanel.Controls.Add(this._organizationEdit, 0, 1);
			this._innerTableLayoutPanel.Controls.Add(this._titleDetailedTextbox, 0, 0);
			this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
			// 
			// _organizationEdit
			// 
			resources.ApplyResources(this._organizationEdit, "_organizationEdit");
			this._organizationEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._organizationEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._organizationEdit.IsButtonVisible = true;
			this._organizationEdit.Name = "_organizationEdit";
			// 
			// _titleDetailedTextbox
			// 
			resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
			this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
			// 
			// MapDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MapDetailView";
			((System.ComponentModel.ISupportInitialize) (this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._imageEditorWrapper.Panel.ResumeLayout(false);
			this._imageEditorWrapper.Panel.PerformLayout();
			this._imageEditorWrapper.ResumeLayout(false);
			this._imageEditorWrapper.PerformLayout();
			this._garvanexTableLayoutPanel1.ResumeLayout(false);
			this._garvanexTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this._pictureEdit.Properties)).EndInit();
			this._innerTableLayoutPanel.ResumeLayout(false);
			this._innerTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this._titleDetailedTextbox.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

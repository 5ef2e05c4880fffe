using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel {
    public class DewarpConfigurationView : DetailPageView {
        
        public DewarpConfigurationView() {
            InitializeComponent();
            ViewModelType = typeof (DewarpConfigurationViewModel);
            ViewModelBinding += DataSourceConfigurationView_ViewModelBinding;
            ViewModelUnbinding += DewarpConfigurationView_ViewModelUnbinding;

            // create the dewarp type list
            _dewarpTypeList = new BindingList<ILookupEntry> {
                new LookupEntry<DewarpTypes>(DewarpTypes.DISABLED, Garvanex.Shell.Properties.Resources.DewarpTypes_Disabled_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.PANAMORPH_DEWARP, Garvanex.Shell.Properties.Resources.DewarpTypes_Panamorph_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.FISHEYE_DEWARP, Garvanex.Shell.Properties.Resources.DewarpTypes_FishEye_DisplayName)
            };

            LookupHelpers.DefaultUi(_dewarpType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_dewarpType.LookUpEdit.Properties);
            _dewarpType.LookUpEdit.Properties.DataSource = _dewarpTypeList;
            _dewarpType.LookUpEdit.HandleEmptyText = true;
            _dewarpType.LookUpEdit.HandleNotInList = true;

            LookupHelpers.DefaultUi(_lensType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_lensType.LookUpEdit.Properties);
            _lensType.LookUpEdit.HandleEmptyText = true;
            _lensType.LookUpEdit.HandleNotInList = true;

            LookupHelpers.DefaultUi(_mountType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_mountType.LookUpEdit.Properties);
            _mountType.LookUpEdit.HandleEmptyText = true;
            _mountType.LookUpEdit.HandleNotInList = true;

            var m = new BindingList<ILookupEntry>(EnumHelpers.GetEnumValues<MountTypes>().ToLookupEntries().Cast<ILookupEntry>().ToList());
            _mountType.LookUpEdit.Properties.DataSource = m;
        }

        void DewarpConfigurationView_ViewModelUnbinding(object sender, EventArgs e) {
            // release the closure and associated data
            _lensType.LookUpEdit.Properties.DataSource = null;
        }
      
        void DataSourceConfigurationView_ViewModelBinding(object sender, EventArgs e) {
            var m = (DewarpConfigurationViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, m, x => x.Title, false);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // dewarp type
            ControlBindings.AddBinding(_dewarpType.LookUpEdit, x => x.EditValue, m, x => x.DewarpType, DataSourceUpdateMode.OnPropertyChanged);

            // view changes
            ControlBindings.AddActionBinding(this, m, x => x.DewarpType, (c, vm) => {
                using (this.NoRedraw()) using(this.NoLayout(true)) {
                    switch (vm.DewarpType) {
                        case DewarpTypes.DISABLED:
                            _dewarpType.Description = Garvanex.Shell.Properties.Resources.DewarpTypes_Disabled_Description;
                            break;
                        case DewarpTypes.PANAMORPH_DEWARP:
                            _dewarpType.Description = Garvanex.Shell.Properties.Resources.DewarpTypes_Panamorph_Description;
                            break;
                        case DewarpTypes.FISHEYE_DEWARP:
                            _dewarpType.Description = Garvanex.Shell.Properties.Resources.DewarpTypes_FishEye_Description;
                            break;
                        default:
                            _dewarpType.Description = "";
                            break;
                    }
                    _immerVisionContainer.Visible = vm.DewarpType == DewarpTypes.PANAMORPH_DEWARP;
                    _fisheyeConfiguration.Visible =  vm.DewarpType == DewarpTypes.FISHEYE_DEWARP;
                }
            });
          
            _lensType.LookUpEdit.Properties.DataSource = m.PanamorphLensList;
            ControlBindings.AddBinding(_lensType.LookUpEdit, x => x.EditValue, m, x => x.LensType,  DataSourceUpdateMode.OnPropertyChanged);
           
            ControlBindings.AddBinding(_mountType.LookUpEdit, x => x.EditValue, m, x => x.MountType, DataSourceUpdateMode.OnPropertyChanged);
         
            ControlBindings.AddCommandBinding(_fisheyeConfiguration, m.ShowFisheyeConfigurationCommand, BindingOptions.BindOnEnabledForCommand);

        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DewarpConfigurationView));
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._dewarpType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._immerVisionContainer = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._mountType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._lensType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._iveLogo = new Garvanex.Controls.Controls.GarvanexPictureEdit();
            this._fisheyeConfiguration = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            this._immerVisionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iveLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._fisheyeConfiguration, 0, 2);
            this._table.Controls.Add(this._dewarpType, 0, 0);
            this._table.Controls.Add(this._immerVisionContainer, 0, 1);
            this._table.Name = "_table";
            // 
            // _dewarpType
            // 
            resources.ApplyResources(this._dewarpType, "_dewarpType");
            this._dewarpType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dewarpType.Name = "_dewarpType";
            // 
            // _immerVisionContainer
            // 
            resources.ApplyResources(this._immerVisionContainer, "_immerVisionContainer");
            this._immerVisionContainer.Controls.Add(this._mountType, 0, 2);
            this._immerVisionContainer.Controls.Add(this._lensType, 0, 1);
            this._immerVisionContainer.Controls.Add(this._iveLogo, 0, 0);
            this._immerVisionContainer.Name = "_immerVisionContainer";
            // 
            // _mountType
            // 
            resources.ApplyResources(this._mountType, "_mountType");
            this._mountType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mountType.Name = "_mountType";
            // 
            // _lensType
            // 
            resources.ApplyResources(this._lensType, "_lensType");
            this._lensType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._lensType.Name = "_lensType";
            // 
            // _iveLogo
            // 
            this._iveLogo.CausesValidation = false;
            this._iveLogo.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StatusLabelDefault;
            this._iveLogo.EditValue = global::Garvanex.Shell.Properties.Resources.ImmerVisionEnablesLogo;
            resources.ApplyResources(this._iveLogo, "_iveLogo");
            this._iveLogo.Name = "_iveLogo";
            this._iveLogo.Properties.AllowFocused = false;
            this._iveLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._iveLogo.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._iveLogo.Properties.ReadOnly = true;
            this._iveLogo.Properties.ShowMenu = false;
            this._iveLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // _fisheyeConfiguration
            // 
            resources.ApplyResources(this._fisheyeConfiguration, "_fisheyeConfiguration");
            this._fisheyeConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._fisheyeConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Pattern;
            this._fisheyeConfiguration.Name = "_fisheyeConfiguration";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Name = "DewarpConfigurationView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._immerVisionContainer.ResumeLayout(false);
            this._immerVisionContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iveLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private readonly System.ComponentModel.BindingList<ILookupEntry> _dewarpTypeList;
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexLookupEditBox _dewarpType;
        private Controls.Layouts.GarvanexTableLayoutPanel _immerVisionContainer;
        private Controls.Controls.GarvanexPictureEdit _iveLogo;
        private Controls.UserControls.GarvanexLookupEditBox _mountType;
        private Controls.UserControls.GarvanexLookupEditBox _lensType;
        private Controls.Controls.GarvanexSimpleButton _fisheyeConfiguration;
    }
}

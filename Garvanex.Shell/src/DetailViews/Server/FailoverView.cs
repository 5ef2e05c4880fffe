/*
 * A detail page that shows which failover cluster and failover server a server uses and lets the
 * user edit two failover timeouts, all through a FailoverViewModel. The view model arrives through
 * the ViewModel property and must be set before OnLoad, because binding dereferences it and its
 * parent. On load the view wires one-way display bindings, the cluster change command and two-way
 * timeout bindings, then attaches error providers to the timeout editors. The cluster field can be
 * changed through its button; the server field only displays a value.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System;

    using Garvanex.Controls.Helpers;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;

    public partial class FailoverView : DetailPageView
    {
        #region Fields

        private FailoverViewModel _viewModel;

        #endregion

        #region Constructors and Destructors

        public FailoverView()
        {
            this.InitializeComponent();
            // The designer hides the outer button of the server field; this also hides the inner
            // edit button, since no command is ever bound to it.
            this._failoverServer.GarvanexIconTextEditButton.IsButtonVisible = false;
        }

        #endregion

        #region Properties

        public override object ViewModel
        {
            get
            {
                return this._viewModel;
            }

            set
            {
                // A value that is not a FailoverViewModel throws InvalidCastException here rather
                // than failing later during binding.
                this._viewModel = (FailoverViewModel)value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Bindings are set up before the error manager so the timeout editors already carry
            // view model values when errors are first shown.
            this.BindViewModel();

            // The error manager reads validation errors from the view model. Only the two timeout
            // editors get providers, matching the two validation rules the view model defines.
            var errorManager = new DxPropertyErrorManager(this) { DataSource = this._viewModel };

            DxBiningUtils.SetupErrorProvider(this._failoverTimeout.TextEdit, errorManager);
            DxBiningUtils.SetupErrorProvider(this._failoverSafeLoadTimeout.TextEdit, errorManager);
        }

        private void BindViewModel()
        {
            // failover cluster 

            this.ControlBindings.AddOneWayBinding(this._failoverCluster.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text, this._viewModel, x => x.FailoverClusterTitle);

            this.ControlBindings.AddOneWayBinding(this._failoverCluster.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image, this._viewModel, x => x.FailoverClusterImage);

            this.ControlBindings.AddCommandBinding(
                this._failoverCluster.GarvanexIconTextEditButton.SimpleButton, 
                this._viewModel.ChangeFailoverClusterCommand);

            // failover server

            this.ControlBindings.AddOneWayBinding(this._failoverServer.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text, this._viewModel, x => x.FailoverServerTitle);

            this.ControlBindings.AddOneWayBinding(this._failoverServer.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image, this._viewModel, x => x.FailoverServerImage);

            // The server field's visibility follows the parent server's detail model, inverted:
            // when IsFailoverNode is true the field is hidden. The parent must be a
            // ServerViewModel or this cast throws.
            this.ControlBindings.AddBinding(
                this._failoverServer, 
                x => x.Visible,
                ((ServerViewModel)this._viewModel.ParentViewModel).ServerDetailViewModel, 
                x => x.IsFailoverNode, 
                x => !x);

            // OnPropertyChanged pushes each keystroke into the view model, so the range check runs
            // while the user types rather than when focus leaves.
            this.ControlBindings.AddBinding(this._failoverTimeout.TextEdit, 
                x => x.Text, 
                this._viewModel, 
                x => x.FailoverTimeout, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(this._failoverSafeLoadTimeout.TextEdit,
                x => x.Text,
                this._viewModel,
                x => x.FailoverSafeLoadTimeout,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }
        #endregion
    }
}

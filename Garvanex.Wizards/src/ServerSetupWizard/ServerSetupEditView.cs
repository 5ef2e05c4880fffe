/*
 * Connects the wizard's server setup view model to this step's editors and keeps the form in sync
 * with it. The constructor registers four editors with an error manager and prepares the adapter
 * and connection-type lookups. BindViewModel binds the header, the OK and Cancel commands and each
 * field, then subscribes to adapter list changes. UpdateControls recomputes visibility and label
 * texts whenever one of five model flags changes. UnbindViewModel undoes BindViewModel's
 * subscriptions and clears the bindings.
 */
namespace Garvanex.Wizards.ServerSetupWizard
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanex.Controls.Helpers;
    using static Garvanex.Controls.Helpers.LookupHelpers;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities.Controls;

    public partial class ServerSetupEditView : ServerSetupWizardStepView
    {
        /// <summary>
        /// Feeds the connection-type lookup: built in the constructor, bound to ConnectionTypes in
        /// BindViewModel, unsubscribed in UnbindViewModel.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _connectionManager;
        /// <summary>
        /// Shows validation errors for the name, port, adapter and internet IP editors; its
        /// DataSource is the view model only between BindViewModel and UnbindViewModel.
        /// </summary>
        private readonly DxPropertyErrorManager _errorManager;
        /// <summary>
        /// Feeds the network adapter lookup from the view model's Adapters list, with the same
        /// lifetime as _connectionManager.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _manager;

        public ServerSetupEditView()
        {
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            this.InitializeComponent();

            this._errorManager = new DxPropertyErrorManager(this);

            DxBiningUtils.SetupErrorProvider(this._name, this._errorManager);
            DxBiningUtils.SetupErrorProvider(this._port, this._errorManager);
            DxBiningUtils.SetupErrorProvider(this._networkAdapter, this._errorManager);
            DxBiningUtils.SetupErrorProvider(this._internetIp, this._errorManager);

            LookupHelpers.DefaultUi(this._networkAdapter.Properties);

            // The popup lists a single ListName column, while the editor displays EditName and
            // stores EditValue as its value.
            this._networkAdapter.Properties.Columns.Clear();
            this._networkAdapter.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ListName"));

            this._networkAdapter.Properties.DisplayMember = "EditName";
            this._networkAdapter.Properties.ValueMember = "EditValue";

            LookupHelpers.FormatForLookupEntry(this._connection.Properties);

            this._manager = new RepositoryItemLookUpEditManager(this._networkAdapter.Properties);
            this._connectionManager = new RepositoryItemLookUpEditManager(this._connection.Properties);

            // Both stay hidden until UpdateControls finds the model resettable.
            this._reset.Visible = false;
            this._resetDescription.Visible = false;
        }

        protected override string GetStepName()
        {
            return Garvanex.Wizards.Properties.Resources.ServerSetupEditView_StepName;
        }

        protected override void BindViewModel()
        {
            this._errorManager.DataSource = this.ServerSetupWizardViewModel;

            // The header text is recomputed from Step and this step's name each time Step changes.
            this.ControlBindings.AddOneWayBinding(this._header, x => x.Text, this.ServerSetupWizardViewModel, x => x.Step, 
                stepNumber => ServerSetupWizardStepViewHelper.GetStepCaption(stepNumber, this.GetStepName()));

            this.ControlBindings.AddCommandBinding(this._ok, this.ServerSetupWizardViewModel.SetupCommand);
            this.ControlBindings.AddCommandBinding(this._cancel, this.ServerSetupWizardViewModel.ExitCommand);

            this.ControlBindings.AddBinding(this._name, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.Name);
            this.ControlBindings.AddBinding(this._port, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.Port);
            this.ControlBindings.AddBinding(this._internetIp, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.InternetIp);

            this.ControlBindings.AddBinding(this._reset, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.IsReset);

            // Once the model is configured, the name, adapter and internet IP editors are
            // disabled; the port and connection editors keep no Enabled binding.
            this.ControlBindings.AddOneWayBinding(this._name, x => x.Enabled, this.ServerSetupWizardViewModel, x => x.IsConfigured, x => !x);
            this.ControlBindings.AddOneWayBinding(this._networkAdapter, x => x.Enabled, this.ServerSetupWizardViewModel, x => x.IsConfigured, x => !x);
            this.ControlBindings.AddOneWayBinding(this._internetIp, x => x.Enabled, this.ServerSetupWizardViewModel, x => x.IsConfigured, x => !x);
            // Each of these five properties reruns UpdateControls, so visibility and label texts
            // follow any change among them.
            this.ControlBindings.AddActionBinding(this, this.ServerSetupWizardViewModel, x => x.HasName, this.UpdateControls);
            this.ControlBindings.AddActionBinding(this, this.ServerSetupWizardViewModel, x => x.HasConnection, this.UpdateControls);
            this.ControlBindings.AddActionBinding(this, this.ServerSetupWizardViewModel, x => x.IsConfigured, this.UpdateControls);
            this.ControlBindings.AddActionBinding(this, this.ServerSetupWizardViewModel, x => x.ConnectionType, this.UpdateControls);
            this.ControlBindings.AddActionBinding(this, this.ServerSetupWizardViewModel, x => x.IsResettable, this.UpdateControls);

            // The connection lookup gets the prompt text "Select a connection type", and the
            // adapter lookup further down gets "Select a network" for a DBNull value.
            this._connectionManager.HandleNotInList("Select a connection type");
            this._connectionManager.BindLookupEditSource(this.ServerSetupWizardViewModel.ConnectionTypes);
            LookupHelpers.UpdateRowCount(this._connection.Properties, 10);
            this.ControlBindings.AddBinding(this._connection, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.ConnectionType);

            this._manager.HandleEmpty(DBNull.Value, "Select a network");
            this._manager.BindLookupEditSource(this.ServerSetupWizardViewModel.Adapters);
            this.ControlBindings.AddBinding(this._networkAdapter, x => x.EditValue, this.ServerSetupWizardViewModel, x => x.Adapter);

            // Keeps the popup sized to the adapter list; the handler is removed again in
            // UnbindViewModel.
            this.ServerSetupWizardViewModel.Adapters.ListChanged += this.Adapters_ListChanged;
            // Sizes the popup for the list as it is at bind time, before any change event.
            this.UpdateAdapterPopup();
        }

        private void UpdateControls(ServerSetupEditView view, ServerSetupWizardViewModel model)
        {
            using (this.NoRedraw())
            {
                this._name.Visible = model.HasName;
                this._nameLabel.Visible = model.HasName;
                this._nameDescription.Visible = model.HasName;

                // Connection and adapter rows need a connection and an unconfigured model; the
                // internet IP rows additionally need the LanInternet connection type.
                this._connection.Visible = model.HasConnection && !model.IsConfigured;
                this._connectionlabel.Visible = model.HasConnection && !model.IsConfigured;
                this._connectionDescriptionLabel.Visible = model.HasConnection && !model.IsConfigured;

                this._networkAdapter.Visible = model.HasConnection && !model.IsConfigured;
                this._networkAdapterLabel.Visible = model.HasConnection && !model.IsConfigured;
                this._networkAdapterDescription.Visible = model.HasConnection && !model.IsConfigured;

                this._internetIp.Visible = model.HasConnection && !model.IsConfigured && model.ConnectionType == ConnectionType.LanInternet;
                this._internetIpDescription.Visible = model.HasConnection && !model.IsConfigured && model.ConnectionType == ConnectionType.LanInternet;
                this._internetIpLabel.Visible = model.HasConnection && !model.IsConfigured && model.ConnectionType == ConnectionType.LanInternet;

                // Texts change only while unconfigured; when configured the adapter rows are
                // hidden, so their texts keep their earlier values.
                if (!model.IsConfigured)
                {
                    // Only the Internet type gets its own label and description; every other type,
                    // LanInternet included, gets the default texts.
                    if (model.ConnectionType == ConnectionType.Internet)
                    {
                        this._networkAdapterLabel.Text = Garvanex.Wizards.Properties.Resources.ServerSetupEditView_ConnectionType_Internet_Label;
                        this._networkAdapterDescription.Text = Garvanex.Wizards.Properties.Resources.ServerSetupEditView_ConnectionType_Internet_Description;
                    }
                    else
                    {
                        this._networkAdapterLabel.Text = Garvanex.Wizards.Properties.Resources.ServerSetupEditView_ConnectionType_Default_Label;
                        this._networkAdapterDescription.Text = Garvanex.Wizards.Properties.Resources.ServerSetupEditView_ConnectionType_Default_Description;
                    }
                }

                this._reset.Visible = model.IsResettable;
                this._resetDescription.Visible = model.IsResettable;
            }
        }

        private void Adapters_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.UpdateAdapterPopup();
        }

        private void UpdateAdapterPopup()
        {
            // One row per adapter, so the popup lists all of them without scrolling; with three
            // adapters it shows three rows.
            this._networkAdapter.Properties.DropDownRows = this.ServerSetupWizardViewModel.Adapters.Count;
            this._networkAdapter.Properties.ForceInitialize();
            // The columns are fitted to their content, so the sum below reflects the current
            // adapter names.
            this._networkAdapter.Properties.BestFit();
            var width = this._networkAdapter.Properties.Columns.Cast<DevExpress.XtraEditors.Controls.LookUpColumnInfo>().Where(column => column.Visible).Select(column => column.Width).Sum();
            // The popup is never narrower than the editor: with the editor at 200 and visible
            // columns summing to 260 it becomes 260, and with 150 it stays 200.
            this._networkAdapter.Properties.PopupWidth = Math.Max(this._networkAdapter.Width, width);
        }

        protected override void UnbindViewModel()
        {
            // The managers and the ListChanged handler are detached before the bindings are
            // cleared, so the view stops reacting to the model.
            this._manager.Unsubscribe();
            this._connectionManager.Unsubscribe();
            this.ServerSetupWizardViewModel.Adapters.ListChanged -= this.Adapters_ListChanged;

            this._errorManager.DataSource = null;

            this.ControlBindings.Clear();
        }
    }
}

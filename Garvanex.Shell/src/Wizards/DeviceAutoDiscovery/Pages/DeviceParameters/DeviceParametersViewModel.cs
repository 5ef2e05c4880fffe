/*
 * A wizard page view model that edits the parameters of one or more devices selected in the
 * discovered-devices grid at once. Whenever the grid selection changes, the selected
 * DeviceGridItems are copied into Items and Refresh has each aggregated property read its field
 * from them. Each aggregated property wraps one DeviceGridItem field, and its PropertyChanged is
 * forwarded as a notification for the matching bound wrapper property. The model and server
 * commands edit values through selection dialogs, Apply writes changed values back to every item,
 * and Cancel re-reads them. Items is the shared state that the commands' CanExecute checks depend
 * on.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.AggregatedProperties;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using CentralServer;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;

    public class DeviceParametersViewModel : DeviceAutoDiscoveryPageViewModel
    {
        #region Constructors and Destructors

        /// <summary>
        /// Construction order matters: Items is created before any command or Refresh can touch it,
        /// and all aggregated properties are registered before the final Refresh reads them.
        /// </summary>
        public DeviceParametersViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
            : base(parentViewModel)
        {
            // Keeps Items in step with the parent grid's selection; the handler rebuilds Items and
            // refreshes every aggregated property.
            parentViewModel.FoundDevicesGridViewModel.SelectedItemsChanged += this.DevicesGridViewModel_SelectedItemsChanged;
            this.IsDefault = true;
            // Starts empty, so the constructor's Refresh reads the properties from an empty
            // selection.
            this.Items = new List<DeviceGridItem>();
            this.RegisterProperty((DeviceParametersViewModel x) => x.IsMultiple, false);
            this.RegisterCommand(this.ApplyCommand =
                new HardCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand));
            this.RegisterCommand(this.CancelCommand =
                new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand));
            this.RegisterCommand(this.ChangeModelCommand =
                new HardCommand(this.ExecuteChangeModelCommand, this.CanExecuteChangeModelCommand));
            this.RegisterCommand(this.ChangeServerCommand =
                new HardCommand(this.ExecuteChangeServerCommand, this.CanExecuteChangeServerCommand));
            // Each aggregated property gets a wrapper naming the DeviceGridItem field it reads and
            // saves. Adding it to AggregatedProperties is what makes Refresh,
            // CanExecuteApplyCommand and ExecuteApplyCommand see it.
            this.AggregatedProperties.Add(this.DeviceNameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.DeviceTitle), null)
                                                                        {
                                                                            DisplayName = Resources.DeviceTitle_DisplayName
                                                                        });
            // The text comes from GetModelDisplayTitle, and the third argument maps every model id
            // to null for the image.
            this.AggregatedProperties.Add(this.ModelProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.ModelId), GetModelDisplayTitle, x => null)
                                                                   {
                                                                       DisplayName = Resources.ModelTitle_DisplayName
                                                                   });
            this.AggregatedProperties.Add(this.ServerProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.ServerId), GetServerTitle)
                                                                    {
                                                                        DisplayName = Resources.ServerTitle_DisplayName
                                                                    });
            this.AggregatedProperties.Add(this.HostProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.Host), null)
                                                                  {
                                                                      DisplayName = Resources.HostTitle_DisplayName
                                                                  });
            // Port goes through ConvertToInt, so "554" becomes 554, while null or "abc" becomes 0.
            this.AggregatedProperties.Add(this.PortProperty = new ConvertedAggregatedProperty(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.Port), x => ConvertToInt(x))
                                                                  {
                                                                      DisplayName = Resources.PortTitle_DisplayName
                                                                  });
            this.AggregatedProperties.Add(this.UsernameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.Username), null)
                                                                      {
                                                                          DisplayName = Resources.UsernameTitle_DisplayName
                                                                      });
            this.AggregatedProperties.Add(this.PasswordProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceGridItem x) => x.Password), null)
                                                                      {
                                                                          DisplayName = Resources.PasswordTitle_DisplayName
                                                                      });

            // These handlers turn changes inside each aggregated property into notifications for
            // the wrapper properties the view binds to.
            this.DeviceNameProperty.PropertyChanged += (o, e) => this.OnPropertyChanged(() => this.DeviceName);
            // Model and server expose both a text and an image, so both names are raised.
            this.ModelProperty.PropertyChanged += (o, e) =>
                                                      {
                                                          this.OnPropertyChanged(() => this.ModelName);
                                                          this.OnPropertyChanged(() => this.ModelImage);
                                                      };
            this.ServerProperty.PropertyChanged += (o, e) =>
                                                       {
                                                           this.OnPropertyChanged(() => this.ServerName);
                                                           this.OnPropertyChanged(() => this.ServerImage);
                                                       };
            this.HostProperty.PropertyChanged += (o, e) => this.OnPropertyChanged(() => this.Host);
            this.PortProperty.PropertyChanged += (o, e) => this.OnPropertyChanged(() => this.Port);
            this.UsernameProperty.PropertyChanged += (o, e) => this.OnPropertyChanged(() => this.Username);
            this.PasswordProperty.PropertyChanged += (o, e) => this.OnPropertyChanged(() => this.Password);

            // Reads initial values from the still-empty Items and updates state.
            this.Refresh();


        }

        #endregion

        #region Public Properties

        public bool IsMultiple
        {
            // True only for two or more items; an empty selection and a single device both give
            // false.
            get { return this.Items.Count > 1; }
        }

        public string DeviceName
        {
            get { return this.DeviceNameProperty.Value; }

            [UsedImplicitly]
            set { this.DeviceNameProperty.Value = value; }
        }

        public string ModelName
        {
            get { return this.ModelProperty.Text; }
        }

        public Image ModelImage
        {
            get { return this.ModelProperty.Image; }
        }

        public string ServerName
        {
            get { return this.ServerProperty.Text; }
        }

        public Image ServerImage
        {
            get { return this.ServerProperty.Image; }
        }

        public string Host
        {
            get { return this.HostProperty.Value; }

            [UsedImplicitly]
            set { this.HostProperty.Value = value; }
        }

        public object Port
        {
            get { return this.PortProperty.Value; }

            [UsedImplicitly]
            set { this.PortProperty.Value = value; }
        }

        public string Username
        {
            get { return this.UsernameProperty.Value; }

            [UsedImplicitly]
            set { this.UsernameProperty.Value = value; }
        }

        public string Password
        {
            get { return this.PasswordProperty.Value; }

            [UsedImplicitly]
            set { this.PasswordProperty.Value = value; }
        }

        public ICommand ChangeModelCommand 
        {
            get; 
            private set;
        }

        public ICommand ChangeServerCommand
        {
            get;
            private set;
        }

        public ICommand ApplyCommand
        {
            get;
            private set;
        }

        public ICommand CancelCommand
        {
            get;
            private set;
        }

        public SimpleAggregatedProperty<string> DeviceNameProperty
        {
            get; 
            private set;
        }

        public ImageTextAggregatedProperty<int> ModelProperty
        {
            get;
            private set;
        }

        public ImageTextAggregatedProperty<int> ServerProperty
        {
            get;
            private set;
        }

        public SimpleAggregatedProperty<string> HostProperty
        {
            get;
            private set;
        }

        public ConvertedAggregatedProperty PortProperty
        {
            get;
            private set;
        }

        public SimpleAggregatedProperty<string> UsernameProperty
        {
            get;
            private set;
        }

        public SimpleAggregatedProperty<string> PasswordProperty
        {
            get;
            private set;
        }

        /// <summary>
        /// Tells the wizard to show the discovered-devices grid for this page.
        /// </summary>
        public override DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType
        {
            get { return DeviceAutoDiscoveryGridViewType.DiscoveredDevices; }
        }

        public List<DeviceGridItem> Items
        {
            get;
            private set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Turns a model id into the title the model field displays.
        /// </summary>
        private static string GetModelDisplayTitle(int modelId)
        {
            // Id 0 means no model is set and gets the default title without a cache lookup.
            if (modelId == 0)
                return Resources.Model_Title_Default;

            // The cast assumes the cached model data is a SortedDictionary keyed by model id. Its
            // indexer throws KeyNotFoundException for an id that is not present.
            var model = ((SortedDictionary<int, DeviceModel>)Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>())[modelId];
            return CsObjectHelpers.GetDisplayTitle(model);
        }

        private static string GetServerTitle(int serverId)
        {
            // Reads the server from the session cache; the id is passed on to GetDisplayTitle
            // along with the entity.
            var server = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(serverId);
            return CsObjectHelpers.GetDisplayTitle(server, serverId);
        }

        /// <summary>
        /// Converter for the port field: parses the value's string form, so a boxed int or a
        /// numeric string both work.
        /// </summary>
        private static int ConvertToInt(object value)
        {
            int id;
            // Any value that is null or fails to parse yields 0 instead of throwing.
            return value != null && int.TryParse(value.ToString(), out id) ? id : 0;
        }

        private bool CanExecuteChangeServerCommand()
        {
            // Any non-empty selection may change the server; on Apply, the one chosen server goes
            // to every selected item.
            return this.Items.Count > 0;
        }

        private void ExecuteChangeServerCommand()
        {
            // Seeds the dialog with the current aggregated server id. Only a true result changes
            // the value, and only in the aggregated property until Apply saves it.
            IResource server = new Server {Id = this.ServerProperty.Value};
            if (Shell.Views.Common.Utils.SelectServerForDevice(ref server, true, false))
                this.ServerProperty.Value = server.Id;
        }

        private bool CanExecuteChangeModelCommand()
        {
            // Exactly one item, matching the Single call in ExecuteChangeModelCommand.
            return this.Items.Count == 1;
        }

        /// <summary>
        /// Single throws when the selection holds zero or several items, so this command works only
        /// with exactly one selected device, which its CanExecute requires.
        /// </summary>
        private void ExecuteChangeModelCommand()
        {
            // Менять модель разрешено только для одного устройства.
            var item = this.Items.Single();
            // The selected item's own Models list limits the choices offered, and the current
            // model id seeds the dialog.
            DeviceModel model = new DeviceModel {Id = this.ModelProperty.Value};
            if (Shell.Views.Common.Utils.SelectCategorizedModel(item.Models, ref model))
                this.ModelProperty.Value = model.Id;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            // Discards unsaved edits by reading every property again from the current Items.
            this.Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply needs at least one changed property and at least one selected device.
            return this.AggregatedProperties.Any(x => x.IsChanged) && this.Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            // With several devices the user must confirm first; with one, Apply proceeds directly.
            if (this.IsMultiple)
            {
                // The message carries the device count, and the dialog lists the display names of
                // the changed properties. Any result other than OK aborts without saving.
                var message = string.Format(Resources.DeviceParametersViewModel_Apply_Message_Format, this.Items.Count);
                var propertyNames = this.AggregatedProperties.Where(x=>x.IsChanged).Select(x=>x.DisplayName);
                var result = Shell.Views.Common.Utils.ShowMultipleEditConfirmationDialog(message, propertyNames, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}");
                if (result != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            // Suspends list-changed events on both found lists for the whole batch. Disposing
            // these blocks at the end resumes them.
            using (ParentViewModel.FoundDevices.SuspendListChangedEvents())
            using (ParentViewModel.FoundChannels.SuspendListChangedEvents())
            {
                foreach (var item in this.Items)
                {
                    // A lazy query, so it is evaluated again for each item against the current
                    // IsChanged flags.
                    var changedProperties = this.AggregatedProperties.Where(x => x.IsChanged);
                    foreach (var property in changedProperties)
                    {
                        // Нельзя менять хост, порты, логин и пароль для автоматически созданных устройств.
                        if (item.IsAttachedDevice &&
                            (property == this.HostProperty ||
                             property == this.PortProperty ||
                             property == this.UsernameProperty ||
                             property == this.PasswordProperty))
                        {
                            continue;
                        }

                        // Writes the aggregated value into this item. RaisePropertyChanged with an
                        // empty name signals that any of the item's properties may have changed.
                        property.Save(item);
                        item.RaisePropertyChanged(string.Empty);
                    }
                }
            }
            // Re-reads the saved values from the items so the page reflects what was written.
            this.Refresh();
        }

        /// <summary>
        /// Runs on every selection change in the parent's found-devices grid.
        /// </summary>
        void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Clear plus AddRange refills the same list instance that the page and bindings
            // already hold.
            this.Items.Clear();
            this.Items.AddRange(this.ParentViewModel.FoundDevicesGridViewModel.GetSelectedItems());
            // Notifies bindings that Items changed, since the list reference itself stays the
            // same.
            this.OnPropertyChanged(() => this.Items);

            // Recomputes every aggregated value from the new selection, which also drops pending
            // edits made for the previous one.
            this.Refresh();
        }

        private void Refresh()
        {
            // Only properties implementing IInitializable read from Items; any others keep their
            // current values.
            foreach (IAggregatedProperty property in this.AggregatedProperties)
            {
                var propertyAsIInitializable = property as IInitializable;
                if (propertyAsIInitializable != null)
                    propertyAsIInitializable.Read(this.Items);
            }

            // Runs last, after every initializable property has read the current Items.
            this.UpdateState();
        }

        #endregion
    }
}

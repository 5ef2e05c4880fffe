using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    [View(typeof(Garvanex.Shell.Views.BulkEdit.Device.Device))]
    public class DeviceDetailViewModel : PageViewModel
    {
        #region Instance Fields

        private readonly DeviceViewModel _parent;
        public DeviceDetailViewModel(DeviceViewModel parent)
        {
            _parent = parent;

            Title = new BaseProperty();
            ParentId = new ImageTextProperty();
            ModelId = new ImageTextProperty();

            ParentId
                .Updating += (o, e) =>
                    {
                        ParentId.Text = ParentId.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
                        ParentId.Image = ParentId.Value != null && !ParentId.Value.Equals(0) ? ImageHelper.GetImage16(ImageType.Server) : null;
                    };

            RegisterSubModel(() => Title);
            RegisterSubModel(() => ParentId);
            RegisterSubModel(() => ModelId);

            Title.SetReadOnly();

            ModelId.SetReadOnly();

            ICommand selectServerCommand = SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
            RegisterCommand(selectServerCommand);

            TrackChanges(() => ParentId.Value);
        }

        #endregion

        #region Properties

        public BaseProperty Title { get; private set; }

        public ImageTextProperty ParentId { get; private set; }

        public ImageTextProperty ModelId { get; private set; }

        public ICommand SelectServerCommand { get; private set; }
        #endregion

        #region Methods

        public override void Load()
        {
            var data = _parent.BulkData;

            Title.Reset();
            ModelId.Reset(data.ModelId);
            ParentId.Reset(data.ParentId);

            ResetChanges();
            UpdateState();
        }

        private bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        private void ExecuteSelectServerCommand()
        {
            IResource resource = new Resource { Id = (int)(ParentId.Value ?? 0) };
            if (Utils.SelectServerForDevice(ref resource, true, true))
            {
                ParentId.Value = resource.Id;
            }
        }

        public override void Save()
        {
            if (ParentId.IsChanged)
            {
                _parent.SaveBulkData.ParentId = (int?)ParentId.Value;
            }
        }
        #endregion
    }
}

/*
 * Holds device fields for bulk editing as settable properties. ModelId, ParentId and Port are
 * nullable, so each can be left without a value.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
    using CentralServer;

    public class DeviceBulkData
    {
        public int? ModelId { get; set; }

        public bool CanChangeParentId { get; set; }

        public int? ParentId { get; set; }

        public bool IsNetwork { get; set; }

        public string Host { get; set; }

        public int? Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int Count { get; set; }
    }
}

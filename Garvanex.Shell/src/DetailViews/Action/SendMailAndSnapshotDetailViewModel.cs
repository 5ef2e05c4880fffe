using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// ViewModel of the "send mail and snapshot" action on <see cref="SendMailActionDetailView"/>: a mail that always
    /// carries a snapshot.
    /// </summary>
    public class SendMailAndSnapshotDetailViewModel : SendMailActionDetailViewModel
    {
        public SendMailAndSnapshotDetailViewModel()
            : base(ActionTypes.SendMailAndSnapshot)
        {
        }

        protected override MailAttachmentModes? FixedAttachmentMode
        {
            get { return CentralServer.MailAttachmentModes.Snapshot; }
        }
    }
}

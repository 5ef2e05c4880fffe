/*
 * Table row for a mail server that exposes the host and port of the wrapped resource.
 */
#region Using Directives

using CentralServer;
using Garvanex.Infrastructure.Extensions;

#endregion

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
	public class MailServersTableItem : ResourceTableItem
	{
		#region Construction

		public MailServersTableItem(MailServer mailServer) : base(mailServer) {}

		#endregion

		#region Public Properties

		/// <summary>
		/// The as cast yields null when Resource is not a MailServer, and Get is then called on
		/// that null.
		/// </summary>
		public string Host => (Resource as MailServer).Get(x => x.Host);

		public int Port => (Resource as MailServer).Get(x => x.Port);

		#endregion
	}
}

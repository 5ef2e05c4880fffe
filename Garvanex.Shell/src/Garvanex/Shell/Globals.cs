/*
 * Holds application-wide shell state as static members: the current session, the UI
 * synchronization context, events, formatters, lookups and map data factories. The static
 * constructor creates the formatters, calls Reset and subscribes to dialog events so that
 * remembered dialog answers are applied and stored in DialogSettings. Reset and StartSession
 * dispose any existing session before replacing it. CloseCurrentSession instead marks the session
 * closed, closes open forms and sets ShowLogin.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Data;
using Garvanex.Maps;
using Garvanex.Migration;
using Garvanex.D2D.Maps;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Quanelin.DomainResources;
using Garvanex.Shell.Views.DetailViews.Map.Data;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;
using GarvanexResources = Garvanex.Shell.Properties.Resources;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Tools;
using License = CentralServer.License;

namespace Garvanex.Shell
{
	public static class Globals
	{
		public static Events Events;

		public static ConsoleApplication ConsoleApplication { get; set; }
		
		public static License License
		{
			// Requires a started session, since CurrentSession is read without a null check.
			get { return CurrentSession.License; }
		}

		public static SynchronizationContext SynchronizationContext { get; private set; }

		public static GarvanexSession CurrentSession { get; private set; }

		public static readonly Lookups Lookups = new Lookups();

		public static bool ShowLogin;
		public static bool IsSessionClosed;

		public static FormatterCollection Formatters;

		public static readonly IMapDataFactory ImageMapDataFactory = new GarvanexImageMapDataFactory();
		public static readonly IMapDataFactory GeoMapDataFactory = new GarvanexGeoMapDataFactory();

		/// <summary>
		/// List of features server supports.
		/// </summary>
		public static IList<Feature> Features
		{
			get
			{
				// With no session or no feature list, a new empty list is returned on each call;
				// adding to it changes no session.
				if (CurrentSession == null || CurrentSession.Features == null)
				{
					return new List<Feature>();
				}
				return CurrentSession.Features;
			}
		}

		static Globals()
		{
			Formatters = new FormatterCollection();
			UiGlobals.FormaterCollection = Formatters;
			Reset();

			DialogUtils.DialogShowing += DialogUtils_DialogShowing;
			DialogUtils.DialogProcessed += DialogUtilsDialogProcessed;
		}

		/// <summary>
		/// After a dialog closes, a bypassed dialog has its result stored or overwritten under its
		/// Id and the settings saved. Otherwise any stored entry for that Id is removed, so the
		/// dialog shows again. Forms without the provider interface or an Id are ignored.
		/// </summary>
		static void DialogUtilsDialogProcessed(object sender, DialogUtils.DialogProcessedEventArgs e)
		{
			var isDefaultFormProvider = e.Form as IDefaultDialogResultProvider;
			if (isDefaultFormProvider == null) return;
			if (isDefaultFormProvider.Id == null) return;

			DefaultDialogResult dialogResult;

			if (isDefaultFormProvider.IsBypass)
			{
				dialogResult =
				ConsoleApplication.DialogSettings.DialogResults.FirstOrDefault(x => x.Id == isDefaultFormProvider.Id);
				if (dialogResult == null)
				{
					dialogResult = new DefaultDialogResult { Id = isDefaultFormProvider.Id };
					ConsoleApplication.DialogSettings.DialogResults.Add(dialogResult);
				}

				dialogResult.DialogResult = isDefaultFormProvider.DialogResult;
				((SettingsBase)ConsoleApplication.DialogSettings).Save();
			}
			else
			{
				dialogResult =
				ConsoleApplication.DialogSettings.DialogResults.FirstOrDefault(x => x.Id == isDefaultFormProvider.Id);
				if (dialogResult != null)
				{
					ConsoleApplication.DialogSettings.DialogResults.Remove(dialogResult);
					((SettingsBase)ConsoleApplication.DialogSettings).Save();
				}
			}
		}

		static void DialogUtils_DialogShowing(object sender, DialogUtils.DialogShowingEventArgs e)
		{
			// Once CloseCurrentSession has run, every dialog attempt throws until Reset clears the
			// flag.
			if (IsSessionClosed)
			{
				throw new GarvanexException("Session is closed");
			}

			var isDefaultFormProvider = e.Form as IDefaultDialogResultProvider;
			if (isDefaultFormProvider == null) return;
			if (isDefaultFormProvider.Id == null) return;

			var dialogResult =
				ConsoleApplication.DialogSettings.DialogResults.FirstOrDefault(x => x.Id == isDefaultFormProvider.Id);

			// When a stored result exists and the form accepts it through Apply, cancelling the
			// event suppresses the dialog.
			if (dialogResult == null) return;
			if (!isDefaultFormProvider.Apply(dialogResult.DialogResult)) return;

			e.Cancel = true;
		}

		/// <summary>
		/// Resets global state.
		/// </summary>
		public static void Reset()
		{
			Events = new Events();

			// A WinForms context is installed only when the current thread lacks one; the current
			// context is then captured for the SynchronizationContext property.
			if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			}
			SynchronizationContext = SynchronizationContext.Current;

			if (CurrentSession != null)
			{
				CurrentSession.Dispose();
			}
			CurrentSession = null;

			ShowLogin = false;
			IsSessionClosed = false;
		}

		/// <summary>
		/// Start new session. 
		/// </summary>
		/// <param name="connection">Connection what was connected to any server</param>
		public static void StartSession(GarvanexConnection connection)
		{
			if (CurrentSession != null)
			{
				CurrentSession.Dispose();
			}

			CurrentSession = new GarvanexSession(connection);
		}

		public static void CloseCurrentSession()
		{
			IsSessionClosed = true;

			var openForms = Application.OpenForms.Cast<Form>().ToArray();
			// A copy is taken because closing forms changes Application.OpenForms; reversing it
			// closes later-opened forms first.
			foreach (var form in openForms.Reverse())
			{
				form.Close();
			}

			ShowLogin = true;
		}

		public static GarvanexConnection OpenConnection(string host, string user = null, string password = null)
		{
			string currentUser = null;
			string currentPassword = null;

			// Use specified user name and password or use user name and password which current connection uses.
			if (CurrentSession != null && (user == null || password == null))
			{
				string temp;
				CurrentSession.Connection.GetConnectionInfo(out temp, out currentUser, out currentPassword);
			}

			// Each missing value falls back on its own: passing only a user keeps the current
			// password. With no session, missing values stay null.
			var connection = GarvanexConnection.CreateConnection(host, user ?? currentUser, password ?? currentPassword);
			connection.ConnectSynchronously();
			return connection;
		}

		/// <summary>
		/// Opens connection to the specified server.
		/// </summary>
		/// <param name="serverId">Central server ID.</param>
		/// <remarks>If serverId is equals to the ID of server the console is connected to connection will be returned.</remarks>
		public static GarvanexConnection OpenConnection(int serverId)
		{
			// Requires a started session. For the current server, no new connection is opened; the
			// existing one gets another reference and is returned.
			if (serverId == CurrentSession.Server.Get(x => x.Id))
			{
				GarvanexConnection.RefCounter.AddReference(CurrentSession.Connection);
				return CurrentSession.Connection;
			}

			// Any other server is looked up and connected by host through the string overload,
			// reusing the current credentials.
			var server = CurrentSession.DataManager.Do(x => x.GetServerWithConnection(serverId));
			return OpenConnection(server.Host);
		}
	}
}

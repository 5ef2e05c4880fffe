/*
 * View model for an event condition's details. Load copies the title, server and default state
 * from the object into fields and starts change tracking; the view binds to the public properties;
 * Save writes the fields back. Validation needs a non-blank title and a selected server. The
 * server is picked through SelectServerCommand, which can execute only while the loaded object is
 * new. Load must run before the command's can-execute check and before Save, since both read what
 * Load stored.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Drawing;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public class EventConditionDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, ITitleProvider
    {
        private bool _defaultState;
        private ICSObject _resource;
        private IResource _server;
        private string _title;

        public EventConditionDetailViewModel()
        {
            // A title that is null, empty or only whitespace fails, e.g. "  " gives the title
            // error.
            AddValidationRule<EventConditionDetailViewModel, string>(() => Title, () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => Properties.Resources.EventConditionDetailViewModel_TitleField_Error
            );

            // The rule is keyed on ServerName, the bound property, but tests Server, so a server
            // with no display title still passes.
            AddValidationRule(() => ServerName, () => this,
                x => x.Server != null,
                x => Properties.Resources.EventConditionDetailViewModel_ServerField_Error
            );

            var selectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
            SelectServerCommand = selectServerCommand;

            RegisterCommand(selectServerCommand);
        }

        public ICommand SelectServerCommand { get; private set; }

        public IResource Server
        {
            get { return _server; }
            set
            {
                // The dependent notices are raised only when SetProperty returns true, so the
                // view's name and icon refresh after each accepted change.
                if (SetProperty(ref _server, value, "Server"))
                {
                    UpdateState();
                    OnPropertyChanged(()=>ServerName);
                    OnPropertyChanged(()=>ServerImage);
                }
            }
        }

        public string ServerName
        {
            get
            {
                if (Server == null) return null;
                return Server.GetDisplayTitle();
            }
        }

        public Image ServerImage
        {
            // An Id of 0 gives no icon even when a server object is present.
            get { return (Server == null || Server.Id == 0) ? null : ImageHelper.GetImage16(Server, ImageType.Server); }
        }

        public bool DefaultState
        {
            get { return _defaultState; }
            [UsedImplicitly]
            set { SetProperty2(ref _defaultState, value); }
        }

        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value); }
        }

        #region Implementation of IGarvanexPageViewModel

        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }

        #endregion
    
        private bool CanExecuteSelectServerCommand()
        {
            // Reads _resource, so Load must run first; the server can be chosen only for a new
            // object.
            return _resource.IsNew();
        }

        private void ExecuteSelectServerCommand()
        {
            var server = Server;
            // The current server goes in by ref, and the property is assigned only when
            // SelectServer returns true, so a cancelled pick leaves Server unchanged.
            if (Common.Utils.SelectServer(ref server))
            {
                Server = server;
            }
        }

        #region ICSObjectPageViewModel Members

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var eventCondition = (CentralServer.EventCondition)_resource;
            // Fields are set directly, not through the properties, so no change notices fire
            // during load, and tracking starts once the values are in place.
            _title = eventCondition.Title;
            // The server is taken from the session's cached items by ServerId.
            _server = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(eventCondition.ServerId);
            _defaultState = eventCondition.DefaultState;

            TrackChanges(() => _title);
            TrackChanges(() => _server);
            TrackChanges(() => _defaultState);

            UpdateState();
		}

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var eventCondition = (CentralServer.EventCondition) resource;

            eventCondition.Title = _title;
            // Reads _server.Id, so Save needs a server, which the ServerName validation rule
            // demands.
            eventCondition.ServerId = _server.Id;
            eventCondition.DefaultState = _defaultState;
        }

        #endregion
    }
}

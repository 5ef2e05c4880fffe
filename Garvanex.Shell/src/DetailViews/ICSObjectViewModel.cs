/*
 * Declares the contracts behind a Central Server object dialog. IGarvanexObjectViewModel joins
 * commands, dialog behaviour, change tracking, error reporting and object loading in one type, and
 * receives its page view models keyed by PageViewType through InitializePages. Each page can be
 * linked back to its owner through SetParent. PageViewType values follow declaration order, so
 * inserting or moving a member renumbers every later name.
 */
namespace Garvanex.Shell.Views.DetailViews {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using CentralServer;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;

    /// <summary>
    /// ViewModel диалога подтверждения внесения изменений для объекта Центрального Сервера.
    /// </summary>
    public interface ICSObjectViewModel : IGarvanexObjectViewModel {
        /// <summary>
        /// Получает тип объекта.
        /// </summary>
        CSObjectTypes CsObjectType { get; }
    }

    /// <summary>
    /// LoadObject accepts any object and leaves type checks to implementations, CreateObject takes
    /// no input, and Context can be replaced from outside.
    /// </summary>
    public interface ICsObjectEditor {
        void LoadObject(object @object);
        void CreateObject();
        ResourceContext Context { get; set; }
    }

    public interface ICsObjectEditorProvider {
        ICsObjectEditor CsObjectEditor { get; }
    }

    /// <summary>
    /// ApplyChanges defaults reload to true; C# compiles that default into each call site, so a
    /// changed default reaches callers only once they are rebuilt.
    /// </summary>
    public interface IGarvanexObjectViewModel : ICommandViewModel, IDialogViewModel, IChangeTracking, IErrorSource, ICsObjectEditor, ICsObjectEditorProvider {
        PageViewModelInfos PageViewModelInfos { get; }
        PageViewType ActiveViewType { get; }
        /// <summary>
        /// Dictionary keys are unique, so at most one page per PageViewType can be passed in.
        /// </summary>
        void InitializePages(IDictionary<PageViewType, IGarvanexPageViewModel> pages);
        ITitleProvider TitleProvider { get; set; }
        event EventHandler<PageViewChangedEventArgs> ActiveViewChanged;
        event EventHandler<GarvanexPageViewModelStateChangedEventArgs> GarvanexPageViewModelStateChanged;
        string GetDisplayName();
        void ReloadObject();
        ICommand OkCommand { get; }
        ICommand CancelCommand { get; }
        ICommand ApplyCommand { get; }
        bool ApplyChanges(bool reload = true);
    }

    /// <summary>
    /// A page reports validity through IsValid, checks it through Validate, and is linked to its
    /// owning object view model through SetParent.
    /// </summary>
    public interface IGarvanexPageViewModel : IViewModel, IErrorSource, IChangeable {
        bool IsValid { get; }
        Garvanex.Infrastructure.Validation.ValidationResult LastValidationResult { get; }
        event EventHandler StateChanged;
        bool Validate();
        void SetParent(IGarvanexObjectViewModel viewModel);
        void Activate();
        void RaiseValidationError();
        void Initialize();
    }

    public interface ITitleProvider {
        string Title { get; }
    }

    public interface ILoadable {
        void Load(object @object);
    }

    public interface ISaveable {
        void Save(object @object);
    }

    public interface ISelector {
        void Select(object @object);
    }

    /// <summary>
    /// None and Unknown both equal 0 and compare equal; each later member is one more than the
    /// previous, giving Details 1 and FilterSelectResources 24.
    /// </summary>
    public enum PageViewType {
        None = 0,
        Unknown = None,
        Details,
        UserResources,
        UserResources2,
        ResourceUsers,
        Members,
        ReadonlyMembers,
        Membership,
        ServerConnection,
        Failover,
        Watchdog,
        Storage,
        SecurityPolicy,
        DeviceNetwork,
        DeviceChannels,
        MotionDetector,
        ChannelAudio,
        ChannelConfiguration,
        DataSourceConfiguration,
        DewarpConfiguration,
        MapMarking,
        GeoMapMarking,
        FilterSetPeriod,
        FilterSelectEvents,
        FilterSelectResources,

        /// <summary>
        /// Continues the count: UnknownAction is 25 and ExternalServiceAction 41.
        /// </summary>
        UnknownAction,
        WriteToApplicationLogAction,
        WriteToAuditLogAction,
        ActivateRecordingProfileAction,
        ActivateSubstreamRecordingProfileAction,
        SendMailAction,
        SendMailAndSnapshotAction,
        RunProgramAction,
        ActivatePtzPresetAction,
        ControlDigitalOutputAction,
        PopupObjectAction,
        HighlightOnMapAction,
        SendHttpRequestAction,
        SnmpTrapAction,
        CreateBookmarkAction,
        SendEventToClientAction,
        ExternalServiceAction,

        /// <summary>
        /// UnknownEvent is 42; GenericEvent reuses 42, so DigitalInputEvent is 43 and
        /// ExternalServiceEventsAndActions 47.
        /// </summary>
        UnknownEvent,
        /// <summary>An event kind the licence does not cover opens on the unknown-event page (its kind only).</summary>
        GenericEvent = UnknownEvent,
        DigitalInputEvent,
        VcaEvent,
        ExternalServiceEvent,
        ScheduledEvent,
        ExternalServiceEventsAndActions,
    }

    public enum PageGroupType {
        Default,
    }
}

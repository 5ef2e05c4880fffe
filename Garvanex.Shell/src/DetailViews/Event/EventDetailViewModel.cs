/*
 * A base view model for an event's detail page. It keeps the event's title and source resource,
 * and it reads and writes the event kind through the parent event dialog. Load copies a server
 * Event into the page and then resets change tracking, so the loaded values become the unchanged
 * state. Save writes them back into a server Event. Validation rules and the change-source command
 * depend on the event kind and the source-use option given to the constructor.
 */
using System;
using System.Drawing;
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using CentralServer;


namespace Garvanex.Shell.Views.DetailViews.Event
{
	/// <summary>   ViewModel for the events detail view.
	///             
	/// </summary>
	public abstract class EventDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
	{
		/// <summary>The event dialog this page belongs to (it knows the event kinds offered).</summary>
		public EventViewModel EventManager
		{
			get { return ParentViewModel as EventViewModel; }
		}

		#region Init / Setup

		protected EventDetailViewModel(EventTypes eventType, UseOption targetUse)
		{
			_eventType = eventType;
			_sourceUse = targetUse;

			// Only the source and the title are change-tracked. The event kind lives on the parent
			// dialog, so it is not tracked here.
			TrackChanges(() => _source);
			TrackChanges(() => ViewTitle);

			RegisterProperty((EventDetailViewModel x) => x.SourceImage, false);
			RegisterProperty((EventDetailViewModel x) => x.SourcetTitle, false);

			// Validation Rules
			AddValidationRule(() => EventType, () => this, x => x.EventType != null, x => Resources.EventDetailViewModel_EventTtypeField_Error);
			AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => Resources.EventDetailViewModel_TitleField_Error);
			// A missing source is a validation error only when the source is Required. The error
			// is reported against SourcetTitle, the property the view shows.
			if(targetUse == UseOption.Required)
				AddValidationRule(() => SourcetTitle, () => this, x => x.Source != null, x => Resources.EventDetailViewModel_SourceField_Error);

			// commands
			_changeTargetCommand = new HardCommand(ExecuteChangeTargetCommand, CanExecuteChangeTargetCommand);
		}



		#endregion
		#region Properties


		/// <summary>
		/// Query-only.  True if this is for a brand new event 
		/// </summary>
		public bool IsNew { get; protected set; }

		public object EventType
		{
			// The value is read from the parent EventViewModel each time rather than stored here.
			// The direct cast throws if the page has a different parent. When the parent has no
			// value, the Unknown default is returned.
			get
			{
				return ((EventViewModel) ParentViewModel).EventType.ConvertToObjectWithDefault(EventTypes.Unknown);
			}
			[UsedImplicitly]
			set
			{
				((EventViewModel) ParentViewModel).EventType = (EventTypes) (value ?? ActionTypes.Unknown);
			}
		}

		/// <summary>
		/// Query-only
		/// </summary>
		public Image SourceImage
		{
			get { return _source != null ? _source.GetImage16() : null; }
		}

		/// <summary>
		/// Query-only
		/// </summary>
		public string SourcetTitle
		{
			get { return _source != null ? _source.GetDisplayTitle() : Resources.EventDetailViewModel_SourcetTitle_Empty; }
		}

		public ICommand ChangeTargetCommand { get { return _changeTargetCommand; } }

		/// <summary>
		/// The resource that is the source of this event.
		/// </summary>
		public IResource Source
		{
			get { return _source; }
			set
			{
				// When the source is Blocked, every assignment is ignored. OnSourceChanged and
				// UpdateState run only if SetProperty reports an actual change, so assigning the
				// same resource again does nothing.
				if (_sourceUse != UseOption.Blocked && SetProperty(ref _source, value))
				{
					OnSourceChanged();
					UpdateState();
				}
					
			}
		}

		#endregion
		#region Changed Event Handlers

		protected virtual void OnSourceChanged()
		{
		}

		#endregion
		#region Methods
		#region Change Target Commands

		protected virtual bool CanExecuteChangeTargetCommand()
		{
			// The source can be changed only on an event that has not been saved yet.
			return IsNew;
		}

		protected virtual void ExecuteChangeTargetCommand()
		{
			// The current source is passed by reference to the picker. It is written back only
			// when the picker returns true, so cancelling leaves Source unchanged.
			IResource source = Source;
			if (Utils.SelectEventSource(ref source, _eventType, _sourceUse))
			{
				Source = source;
			}
		}

		#endregion

		#region Base overrides

		public virtual void Load(ICSObject resource, ObjectResult response)
		{
			Resource = resource;

			CentralServer.Event evt = (CentralServer.Event)Resource;
			 
			// A negative Id marks an event not yet stored on the server. Such an event also gets
			// an automatic title.
			IsNew = Resource.Id < 0;
			IsAutoTitle = IsNew;

			// This assigns the field directly rather than Source, so loading does not run
			// OnSourceChanged or UpdateState. A SourceId of 0 means there is no source.
			_source = evt.SourceId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(evt.SourceId) : null;

			ViewTitle = evt.Title;

			// This must run after every loaded value is set. Otherwise the loaded data would count
			// as user changes.
			ResetChanges();
		}

		public virtual void Save(ICSObject resource, UpdateRequest request)
		{
			CentralServer.Event evt = (CentralServer.Event)resource;

			// The kind written is the one given to the constructor, not the value currently in
			// EventType. A null source is saved as SourceId 0, which Load reads back as no source.
			evt.EventType = _eventType;
			evt.SourceId = _source == null ? 0 : _source.Id;


			evt.Title = ViewTitle;
		}

		protected override void OnActivating()
		{
			// EventType is stored on the parent and not raised from here, so activating the page
			// forces bound controls to re-read it.
			OnPropertyChanged(() => EventType);
		}

		#endregion

		#endregion
        #region IGarvanexPageViewModel Members

        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }

        #endregion
		#region Fields
		protected readonly EventTypes _eventType;
		private readonly UseOption _sourceUse;
		private readonly HardCommand _changeTargetCommand;
		protected IResource _source;
		protected ICSObject Resource;

		#endregion

	}
}

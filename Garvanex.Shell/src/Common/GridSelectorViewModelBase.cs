/*
 * Backs a dialog in which the user picks one item of type T from a bound list, then closes with
 * OK, with Cancel, or with a request to create a new object of a given server type. Derived
 * classes fill Items, and Current tracks the picked row and decides whether OK is available.
 * Result starts as an empty CsObjectViewDialogResult and is replaced only when a create action
 * runs. Edit and Delete commands are supplied from outside and are registered with the dialog as
 * they are assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Infrastructure.Annotations;


namespace Garvanex.Shell.Views.Common
{
	public abstract class GridSelectorViewModelBase<T> : DialogViewModel, ICurrent
	{
	    private readonly UiBindingList<T> _items;
		private T _current;
		public virtual bool IsMultiSelect
		{
			get { return false; }
		}
		protected GridSelectorViewModelBase()
		{
			_items = new UiBindingList<T>();
         _actions = new List<UserAction>();

		   RegisterCommand(OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));
		   RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));

		   Result = new CsObjectViewDialogResult();
		}

		public ICommand OkCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }

		public BindingList<T> Items
		{
			get { return _items; }
		}

		public T Current
		{
			get { return _current; }
			set
			{
				// SetField returns false when the value is unchanged, so assigning the same item
				// again neither refreshes state nor raises CurrentChanged.
				if (!SetField(ref _current, value)) return;

				UpdateState();

				OnCurrentChanged();
			}
		}

      object ICurrent.Current
      {
         get { return Current; }
         // A value that is not a T throws InvalidCastException, and null throws when T is a value
         // type.
         set { Current = (T)value; }
      }

	    public event EventHandler CurrentChanged;

		protected virtual void OnCurrentChanged()
		{
			var handler = CurrentChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Close(false);
		}

		protected virtual bool CanExecuteOkCommand()
		{
			// For a value-type T this comparison is always true, so OK is then always enabled.
			return Current != null;
		}

		public virtual void ExecuteOkCommand()
		{
			Close(true);
		}

      private readonly List<UserAction> _actions;

      public IList<UserAction> Actions { get { return _actions; } }


      public void AddCreateAction(CSObjectTypes csObjectType)
      {
         // The create action ends the dialog as not accepted (Close(false)). The request travels
         // in Result, with IsNewRequested set and the chosen type stored.
         Actions.Add(new UserAction(() => CommandExecute(csObjectType), null,
            ServerModelHelpers.GetCsObjectInfo(csObjectType).NewItemCommandTitle)
         {
            ActionType = UserActionType.Create
         });

      }

      private void CommandExecute(CSObjectTypes csObjectType)
      {
         Result = new CsObjectViewDialogResult
                  {
                     IsNewRequested = true,
                     NewObjectType = csObjectType
                  };

         Close(false);
      }

	   private ICommand _deleteCommand;
      public ICommand DeleteCommand
      {
         get { return _deleteCommand; }
         // Replacing the command unregisters the old one first, and assigning null only
         // unregisters.
         set {
            if(_deleteCommand != null)
            {
               UnregisterCommand(_deleteCommand);
            }
            _deleteCommand = value;
            if(_deleteCommand != null)
            {
               RegisterCommand(_deleteCommand);
            }
         }
      }

	   private ICommand _editCommand;

      public ICommand EditCommand
      {
         get { return _editCommand; }
         set {
            if(_editCommand != null)
            {
               UnregisterCommand(_editCommand);
            }
            _editCommand = value;
            if(_editCommand != null)
            {
               RegisterCommand(_editCommand);
            }
         }
      }
	}
}

/*
 * Builds a wizard dialog from three child views (events, rules, actions) and joins their view
 * models into one combined view model at construction. When the dialog loads, the buttons are
 * bound to that view model's commands and the read-only server field is bound to its name and
 * image. Double-clicking a rule focuses the rule's source event and target action in the two side
 * lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// Представление мастера настройки связок событий и действий.
    /// </summary>
    public partial class EventsActionRulesConfiguratorView : DialogControlBase, IDialogView, IView
    {
        public EventsActionRulesConfiguratorView()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the child views it creates supply the
            // three view models passed here.
            ViewModel = new EventsActionRulesConfiguratorViewModel(_actionsView.ViewModel, _eventsView.ViewModel,
                                                                   _rulesView.ViewModel);
            _rulesView.RuleGridItemDoubleClicked += _rulesView_RuleGridItemDoubleClicked;
        }

        public EventsActionRulesConfiguratorViewModel ViewModel { get; private set; }

        #region IView Members

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Assignments are ignored, so the view model set in the constructor stays for the
            // view's lifetime.
            set { }
        }

        #endregion

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            // Returning null for both buttons means this interface exposes no default accept or
            // cancel button.
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion

        void _rulesView_RuleGridItemDoubleClicked(object sender, RuleGridItemDoubleClickedEventArgs e)
        {
            // The match needs both the resource id and the event id to agree with the rule. If
            // nothing matches, the events list keeps its current focus.
            var eventItem =
                ViewModel.EventsViewModel.Items.FirstOrDefault(
                    x => x.Resource.Id == e.Item.Rule.SourceId && x.Item.Id == e.Item.Rule.EventId);

            if (eventItem != null)
            {
                _eventsView.FocusItem(eventItem);
            }

            // This lookup uses the rule's target and action ids in the same way as the event
            // lookup above.
            var actionItem =
                ViewModel.ActionsViewModel.Items.FirstOrDefault(
                    x => x.Resource.Id == e.Item.Rule.TargetId && x.Item.Id == e.Item.Rule.ActionId);

            if (actionItem != null)
            {
                _actionsView.FocusItem(actionItem);
            }
        }

        #region Methods.

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are added when the dialog loads, after the base handler runs, rather than
            // in the constructor.
            BindViewModel();
        }

        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand, BindingOptions.OneTime);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand, BindingOptions.OneTime);

            // These bindings are one-way, so changes in the view model update the field, and the
            // read-only field never writes back.
            ControlBindings.AddOneWayBinding(_server, x => x.Text, ViewModel, (x => x.ServerName));
            ControlBindings.AddOneWayBinding(_server, x => x.Image, ViewModel, (x => x.ServerImage));

            ControlBindings.AddCommandBinding(_addEvent, ViewModel.AddEventCommand, BindingOptions.OneTime);
            ControlBindings.AddCommandBinding(_removeEvent, ViewModel.RemoveEventCommand, BindingOptions.OneTime);

            ControlBindings.AddCommandBinding(_addAction, ViewModel.AddActionCommand, BindingOptions.OneTime);
            ControlBindings.AddCommandBinding(_replaceAction, ViewModel.ReplaceActionCommand, BindingOptions.OneTime);
            ControlBindings.AddCommandBinding(_removeAction, ViewModel.RemoveActionCommand, BindingOptions.OneTime);
        }

        #endregion
    }
}

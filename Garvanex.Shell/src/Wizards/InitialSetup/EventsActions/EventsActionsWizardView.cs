/*
 * Binds the events-and-actions wizard page to its view model, whose concrete type is
 * EventsActionsWizardViewModel. The designer part lays out a header, a scrollable table of event
 * groups and a footer with apply and cancel buttons. BindViewModel links each check box to a view
 * model flag, shows each email action's title, image and button caption, and wires every button to
 * a view model command. UnbindViewModel removes all of it. InitializeView sets the height to
 * header plus contents plus footer, capped at the maximum height it is given.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Properties;

    public partial class EventsActionsWizardView : GarvanexXtraView, IDialogView, IInitializeView
    {
        /// <summary>
        /// Initializes a new instance of the Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions.EventsActionsWizardView class.
        /// </summary>
        public EventsActionsWizardView()
        {
            // Builds the controls from resources. It must run before BindViewModel, because the
            // bindings read these fields.
            this.InitializeComponent();
        }

        /// <summary>
        /// Casts the base ViewModel, so it throws InvalidCastException if a view model of another
        /// type is attached.
        /// </summary>
        public EventsActionsWizardViewModel EventsActionsWizardViewModel
        {
            get { return (EventsActionsWizardViewModel)this.ViewModel; }
        }

        #region IDialogView

        /// <summary>
        /// Uses the same ViewModel object, seen through its dialog interface.
        /// </summary>
        public IDialogViewModel DialogViewModel
        {
            get { return (IDialogViewModel)this.ViewModel; }
        }

        /// <summary>
        /// Returns null; _apply and _cancel get their behaviour only from the command bindings in
        /// BindViewModel.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// The two validation informers come first, both reading errors from the same ViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            // UI validation
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel});
            this.ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel});

            // Each email action editor is enabled only while its check box is checked, for example
            // unchecking video-lost email disables _videoLostEmailAction. These run on
            // CheckStateChanged, so they follow every later change of the check box.
            this.ControlBindings.AddActionBinding(this,
                new EventTrigger(new EventWrapper(this._videoLostEmailNotification, "CheckStateChanged")),
                (c, vm) =>{
                    this._videoLostEmailAction.Enabled = this._videoLostEmailNotification.Checked;
                });
            this.ControlBindings.AddActionBinding(this,
                new EventTrigger(new EventWrapper(this._archiveRecordingErrorEmail, "CheckStateChanged")),
                (c, vm) =>{
                    this._archiveRecordingErrorEmailAction.Enabled = this._archiveRecordingErrorEmail.Checked;
                });

            // Re-runs whenever EmailActionCount changes. A count of 0 gives the create caption,
            // and 1 or more gives the change caption. Both email buttons always show the same
            // text.
            this.ControlBindings.AddActionBinding(this, this.EventsActionsWizardViewModel, x => x.EmailActionCount, (button, model) =>{
                string text = model.EmailActionCount > 0
                                  ? Resources.EventsActionsWizardView_EmailAction_Change
                                  : Resources.EventsActionsWizardView_EmailActionl_Create;
                this._videoLostEmailAction.GarvanexIconTextEditButton.SimpleButton.Text = text;
                this._archiveRecordingErrorEmailAction.GarvanexIconTextEditButton.SimpleButton.Text = text;
            });

            // The following bindings are one-way: the action editors display the view model's
            // title and image and never write them back.
            this.ControlBindings.AddOneWayBinding(this._videoLostEmailAction.GarvanexIconTextEditButton.IconTextEdit,
                                            x => x.Text,
                                            this.EventsActionsWizardViewModel,
                                            x => x.EmailNotificationOnVideoLostActionTitle,
                                            false);

            this.ControlBindings.AddOneWayBinding(this._videoLostEmailAction.GarvanexIconTextEditButton.IconTextEdit,
                                x => x.Image,
                                this.EventsActionsWizardViewModel,
                                x => x.EmailNotificationOnVideoLostActionImage,
                                false);

            this.ControlBindings.AddOneWayBinding(this._archiveRecordingErrorEmailAction.GarvanexIconTextEditButton.IconTextEdit,
                                            x => x.Text,
                                            this.EventsActionsWizardViewModel,
                                            x => x.EmailNotificationOnArchiveRecordingErrorActionTitle,
                                            false);

            this.ControlBindings.AddOneWayBinding(this._archiveRecordingErrorEmailAction.GarvanexIconTextEditButton.IconTextEdit,
                                x => x.Image,
                                this.EventsActionsWizardViewModel,
                                x => x.EmailNotificationOnArchiveRecordingErrorActionImage,
                                false);

            // With OnPropertyChanged, the view model flag is updated as soon as the check box
            // value changes, not only when the control is validated.
            this.ControlBindings.AddBinding(
                                this._videoLostEmailNotification,
                                x => x.EditValue,
                                this.EventsActionsWizardViewModel,
                                x => x.IsEmailNotificationOnVideoLostEnabled,
                                DataSourceUpdateMode.OnPropertyChanged);

            // The warning check box has no matching editor, so no enable rule is attached to it.
            this.ControlBindings.AddBinding(
                                this._videoLostGenerateWarning,
                                x => x.EditValue,
                                this.EventsActionsWizardViewModel,
                                x => x.IsGenerateWarningOnVideoLostEnabled,
                                DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(
                                    this._archiveRecordingErrorEmail,
                                    x => x.EditValue,
                                    this.EventsActionsWizardViewModel,
                                    x => x.IsEmailNotificationOnArchiveRecordingErrorEnabled,
                                    DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(
                                    this._motionDetectionGenerateWarning,
                                    x => x.EditValue,
                                    this.EventsActionsWizardViewModel,
                                    x => x.IsGenerateWarningOnMotionDetectedEnabled,
                                    DataSourceUpdateMode.OnPropertyChanged);

            // Both email buttons open their own change-action command, while EmailActionCount is
            // shared, which is why their captions always match.
            this.ControlBindings.AddCommandBinding(this._videoLostEmailAction.GarvanexIconTextEditButton.SimpleButton, this.EventsActionsWizardViewModel.ChangeEmailActionForVideoLostCommand);
            this.ControlBindings.AddCommandBinding(this._archiveRecordingErrorEmailAction.GarvanexIconTextEditButton.SimpleButton, this.EventsActionsWizardViewModel.ChangeEmailActionForArchiveRecordingErrorCommand);
            // OkCommand and CancelCommand are the only way the footer buttons act, since
            // AcceptButton and CancelButton return null.
            this.ControlBindings.AddCommandBinding(this._apply, this.EventsActionsWizardViewModel.OkCommand);
            this.ControlBindings.AddCommandBinding(this._cancel, this.EventsActionsWizardViewModel.CancelCommand);
            this.ControlBindings.AddCommandBinding(this._runConfigurator, this.EventsActionsWizardViewModel.RunConfiguratorCommand);

        }

        /// <summary>
        /// Clear drops every binding registered in BindViewModel, including the error informers and
        /// action bindings. A later BindViewModel call therefore starts from nothing and does not
        /// register duplicates.
        /// </summary>
        protected override void UnbindViewModel()
        {
            this.ControlBindings.Clear();
        }
    }
}

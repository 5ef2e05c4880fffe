/*
 * Hosts a license activation wizard in a dialog and shows one step view at a time, chosen by the
 * view model's StepKind. Binding subscribes to PropertyChanged and shows the current step. Each
 * StepKind change builds a fresh step view from the ViewAttribute on the enum value, gives it this
 * dialog's view model and swaps it in. Unbinding reverses this and leaves no step shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;

#pragma warning disable 1591

namespace Garvanex.Wizards.ActivationWizard
{
    public class LicenseActivationWizardDialogView : GarvanexXtraView, IDialogView, IInitializeView
    {
        private Size _initialSize;
        public LicenseActivationWizardDialogView()
        {
            InitializeComponent();
        }

        public LicenseActivationWizardViewModel LicenseActivationWizardViewModel
        {
            get { return (LicenseActivationWizardViewModel)ViewModel; }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }


        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return null; }
        }

        /// <summary>
        /// The proposed and maximum sizes are ignored; the size is taken from a newly built
        /// RequestFreeFulllHdEditView and kept so InitialSize reports the same value.
        /// </summary>
        void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
        {
            var widestView = new RequestFreeFulllHdEditView();
            _initialSize = widestView.Size;
            Size = _initialSize;
        }

        Size IInitializeView.InitialSize
        {
            get { return _initialSize; }
        }

        protected override void BindViewModel()
        {
            LicenseActivationWizardViewModel.PropertyChanged += WizardDialogViewModel_PropertyChanged;
            // Shows the step that is current at bind time, since the handler only reacts to later
            // changes.
            DisplayView(GetView(LicenseActivationWizardViewModel.StepKind));
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            LicenseActivationWizardViewModel.PropertyChanged -= WizardDialogViewModel_PropertyChanged;
            // Passing null removes and disposes the shown step and leaves _view null.
            DisplayView(null);
        }
        /// <summary>
        /// The step view currently docked in this dialog; DisplayView replaces and disposes it.
        /// </summary>
        private ActivationWizardStepView _view;


        private void WizardDialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name comes from an expression, so changes to any other property are
            // ignored.
            if (e.PropertyName == ReflectionHelpers.GetPropertyName((LicenseActivationWizardViewModel x) => x.StepKind))
            {
                DisplayView(GetView(LicenseActivationWizardViewModel.StepKind));
            }
        }

        private void DisplayView(ActivationWizardStepView view)
        {
            // The new view is added before the old one is removed, so the dialog is not left empty
            // during the switch.
            if (view != null)
            {
                view.ViewModel = LicenseActivationWizardViewModel;
                Controls.Add(view);
                view.Dock = DockStyle.Fill;
            }

            if (_view != null)
            {
                // The old view is disposed once it has been removed from Controls.
                using(_view)
                    Controls.Remove(_view);
            }
            _view = view;
        }

        private ActivationWizardStepView GetView(ActivationWizardStepViewKind stepViewKind)
        {
            // Takes the first ViewAttribute declared on the enum value, or null if it has none.
            var viewAttribute = stepViewKind.GetEnumAttributes<ViewAttribute>().Get(x => x.FirstOrDefault(), null);

            if (viewAttribute == null)
            {
                throw new Exception("Unsupported ViewModel");
            }

            // Rejects view types that do not derive from ActivationWizardStepView before the cast
            // below.
            if (typeof (ActivationWizardStepView).IsAssignableFrom(viewAttribute.ViewType) == false)
            {
                throw new Exception("Unsupported type of control");
            }
            // Needs a public parameterless constructor, and every call creates a new instance.
            var activationWizardStepView = (ActivationWizardStepView)Activator.CreateInstance(viewAttribute.ViewType);

            return activationWizardStepView;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseActivationWizardDialogView));
            this.SuspendLayout();
            //
            // LicenseActivationWizardDialogView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LicenseActivationWizardDialogView";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

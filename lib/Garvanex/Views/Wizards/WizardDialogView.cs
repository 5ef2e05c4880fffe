/*
 * Shows one page at a time for a wizard view model and swaps it whenever the model raises a
 * DisplayStep change. BindViewModel subscribes to the model's PropertyChanged event and shows the
 * first page, and UnbindViewModel unsubscribes and disposes the page. SetPage is the only place
 * that replaces _page. GetViewType turns a step into a page type, both for showing a page and for
 * sizing the dialog before it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Views.Wizards
{
    /// <summary>
    /// The frame of a wizard: shows the page of the view model's DisplayStep. The page's view
    /// type comes from the [View] attribute on the step's ViewKind; a new page is made on each
    /// step change and gets the wizard's view model. Binding starts the wizard when it has no
    /// current step yet. The dialog is sized to the largest page.
    /// </summary>
    public class WizardDialogView : GarvanexXtraView, IDialogView, IInitializeView
    {
        private Control _page;
        private Size _initialSize;

        public WizardDialogView()
        {
            ViewModelType = typeof(WizardViewModelBase);
        }

        public WizardViewModelBase WizardViewModel
        {
            get { return (WizardViewModelBase)ViewModel; }
        }

        /// <summary>
        /// The page now shown.
        /// </summary>
        public Control CurrentPage
        {
            get { return _page; }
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
        /// The size is found by making a throwaway instance of each distinct page type and taking
        /// the largest width and the largest height among them. For example, pages of 400x300 and
        /// 350x420 give 400x420, and a maximum of 500x400 then cuts this to 400x400.
        /// </summary>
        void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
        {
            var size = Size.Empty;
            var model = WizardViewModel;
            if (model != null)
            {
                foreach (var type in model.Steps.Select(GetViewType).Where(x => x != null).Distinct())
                {
                    using (var page = (Control)Activator.CreateInstance(type))
                    {
                        size = new Size(Math.Max(size.Width, page.Width), Math.Max(size.Height, page.Height));
                    }
                }
            }
            // With no model or no step that has a page type, the proposed size is used; an empty
            // maximumSize means no cap.
            if (size.IsEmpty) size = proposedSize;
            if (!maximumSize.IsEmpty)
                size = new Size(Math.Min(size.Width, maximumSize.Width), Math.Min(size.Height, maximumSize.Height));
            _initialSize = size;
            Size = size;
        }

        Size IInitializeView.InitialSize
        {
            get { return _initialSize; }
        }

        protected override void BindViewModel()
        {
            WizardViewModel.PropertyChanged += WizardViewModel_PropertyChanged;
            // Start is called only when no step is current, so binding again to a wizard already
            // under way keeps its position.
            if (WizardViewModel.CurrentStep == null) WizardViewModel.Start();
            DisplayPage();
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            WizardViewModel.PropertyChanged -= WizardViewModel_PropertyChanged;
            // Passing null removes the current page and disposes it.
            SetPage(null);
        }

        private void WizardViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DisplayStep")
                DisplayPage();
        }

        private void DisplayPage()
        {
            var step = WizardViewModel.DisplayStep;
            var type = GetViewType(step);
            if (type == null)
            {
                SetPage(null);
                return;
            }
            // A page type that is not a Control is rejected here, before any instance is made.
            if (!typeof(Control).IsAssignableFrom(type))
                throw new Exception("Unsupported type of control");

            var page = (Control)Activator.CreateInstance(type);
            var view = page as GarvanexXtraView;
            // Pages that are not GarvanexXtraView are shown without getting the wizard's view
            // model.
            if (view != null) view.ViewModel = WizardViewModel;
            SetPage(page);
        }

        private void SetPage(Control page)
        {
            // The new page is added before the old one is removed, and the old one is disposed
            // once it is out of Controls.
            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                Controls.Add(page);
            }
            var old = _page;
            _page = page;
            if (old != null)
            {
                using (old)
                    Controls.Remove(old);
            }
        }

        private static Type GetViewType(WizardStep step)
        {
            // A null step, a null ViewKind or a value without a [View] attribute gives null, and
            // then no page is shown; only the first attribute counts.
            if (step == null || step.ViewKind == null) return null;
            var attribute = step.ViewKind.GetEnumAttributes<ViewAttribute>().FirstOrDefault();
            return attribute == null ? null : attribute.ViewType;
        }
    }
}

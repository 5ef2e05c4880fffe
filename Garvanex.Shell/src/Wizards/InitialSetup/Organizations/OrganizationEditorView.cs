/*
 * Binds an organization editor form to its view model. The title text box edits the model's Title,
 * and the caption and the Apply and Cancel texts switch between new-item and existing-item wording
 * according to IsNew. The Apply and Cancel buttons run the model's two commands, and two
 * registered error presenters show its validation errors. The title box is given a background
 * color that is shown only while the title property reports a change, so an edited field stands
 * out. UnbindViewModel clears everything that BindViewModel registered.
 */
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public partial class OrganizationEditorView : GarvanexXtraView
    {
        #region ViewModel

        /// <summary>
        /// Casts the base ViewModel directly, so assigning a model of any other type makes this
        /// getter throw InvalidCastException.
        /// </summary>
        public OrganizationEditorViewModel EditorViewModel
        {
            get
            {
                return (OrganizationEditorViewModel)this.ViewModel;
            }
        }

        #endregion

        public OrganizationEditorView()
        {
            InitializeComponent();

            // The color is only stored in the appearance here; PropertyUpdated decides whether it
            // is used.
            var bgColor = Color.FromArgb(213, 234, 235);

            _title.TextEdit.Properties.Appearance.BackColor = bgColor;
            _title.TextEdit.Properties.Appearance.BackColor = bgColor;
        }

        protected override void BindViewModel()
        {
            // Two error presenters are registered, one on the typed editor model and one on the
            // base ViewModel, which is the same object.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = EditorViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, EditorViewModel, x => x.Title);

            // The handler picks the caption, Apply and Cancel texts from the resource strings
            // according to IsNew.
            ControlBindings.AddActionBinding(this, EditorViewModel, x => x.IsNew, (c, vm) =>
            {
                _caption.Text = vm.IsNew ? Resources.OrganizationEditorView_Caption_IsNew : Resources.OrganizationEditorView_Caption_IsNotNew;
                _apply.Text = vm.IsNew ? Resources.OrganizationEditorView_Apply_IsNew : Resources.OrganizationEditorView_Apply_IsNotNew;
                _cancel.Text = vm.IsNew ? Resources.OrganizationEditorView_Cancel_IsNew : Resources.OrganizationEditorView_Cancel_IsNotNew;
            });

            // Keyed on TitleProperty.IsChanged, so the title box's highlight follows whether the
            // title differs from what was last read.
            ControlBindings.AddActionBinding(_title.TextEdit, EditorViewModel.TitleProperty, x => x.IsChanged, PropertyUpdated);

            ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew, (c, vm) =>
            {
                c.Text = vm.IsNew ? Resources.OrganizationEditorView_Apply_IsNew : Resources.OrganizationEditorView_Apply_IsNotNew;
            });

            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CanceCommand);
        }

        /// <summary>
        /// Toggles UseBackColor rather than the color itself, so the color set in the constructor
        /// appears only while IsChanged is true.
        /// </summary>
        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
        }

        /// <summary>
        /// Removes every binding, command binding and error presenter added in BindViewModel.
        /// </summary>
        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
    }
}

/*
 * Binds the single name editor to the group editor view model. Each edit is pushed into Name at
 * once, the editor's tinted back color shows only while the name property reports a change, and
 * the caption and both button texts switch between two resource strings whenever IsNew changes.
 * The Apply and Cancel buttons run the view model's commands. UnbindViewModel removes everything
 * that BindViewModel registers, so the two must stay paired.
 */
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public partial class UserGroupEditorView : GarvanexXtraView
    {
        public UserGroupEditorView()
        {
            InitializeComponent();
            // The color is stored on the appearance here, but it is only drawn while
            // PropertyUpdated has UseBackColor switched on.
            Color color = Color.FromArgb(213, 234, 235);

            //set the backcolor of the editor
            _name.TextEdit.Properties.Appearance.BackColor = color;
        }

        public UserGroupEditorViewModel EditorViewModel
        {
            get { return (UserGroupEditorViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            // Both error informers point at the same object: EditorViewModel is only ViewModel
            // cast to the editor type.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = EditorViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            // OnPropertyChanged writes every keystroke into Name, and the Name setter calls
            // UpdateState each time.
            ControlBindings.AddBinding(_name.TextEdit, e => e.EditValue, EditorViewModel, x => x.Name, DataSourceUpdateMode.OnPropertyChanged);
            // Runs PropertyUpdated with the editor and NameProperty whenever the property's
            // IsChanged flag changes.
            ControlBindings.AddActionBinding(_name.TextEdit, EditorViewModel.NameProperty, x => x.IsChanged, PropertyUpdated);
            // IsNew is set in the view model's Read, so this runs again after each TableItem
            // assignment and after each save.
            ControlBindings.AddActionBinding(this, EditorViewModel, x => x.IsNew, (c, vm) =>
            {
                _caption.Text = vm.IsNew
                                    ? Resources.UserGroupEditorView_Caption_IsNew
                                    : Resources.UserGroupEditorView_Caption_IsNotNew;

                _apply.Text = vm.IsNew
                                    ? Resources.UserGroupEditorView_Apply_IsNew
                                    : Resources.UserGroupEditorView_Apply_IsNotNew;

                _cancel.Text = vm.IsNew
                                    ? Resources.UserGroupEditorView_Cancel_IsNew
                                    : Resources.UserGroupEditorView_Cancel_IsNotNew;
            });
            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CanceCommand);
        }

        /// <summary>
        /// For example, once the typed name differs from the stored title, IsChanged is true and
        /// the tint appears; when it matches again, the tint goes away.
        /// </summary>
        void PropertyUpdated(DevExpress.XtraEditors.BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
        }

        protected override void UnbindViewModel()
        {
            // This clears the error informers as well as the value, action and command bindings.
            ControlBindings.Clear();
        }
    }
}

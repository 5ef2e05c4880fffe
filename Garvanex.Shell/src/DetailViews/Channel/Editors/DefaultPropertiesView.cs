/*
 * Shows the bound view model in a property grid and clears the grid when the view model is
 * unbound. Binding passes the grid either the array the view model already is, or a one-element
 * array wrapping it. Through IEditor, Refresh redraws the grid and Accept closes its active cell
 * editor.
 */
#region Using Directives

using System;
using Garvanex.D2D;
using Quanelin = CentralServerClient;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class DefaultPropertiesView : Garvanex.Controls.Controls.GarvanexXtraView, IEditor
    {	
        public DefaultPropertiesView()
        {
            InitializeComponent();

            ViewModelBinding += DefaultPropertiesView_ViewModelBinding;
            ViewModelUnbinding += DefaultPropertiesView_ViewModelUnbinding;
        }

        void DefaultPropertiesView_ViewModelUnbinding( object sender, EventArgs e )
        {
            _propertyGrid.SelectedObjects = null;
        }

        void DefaultPropertiesView_ViewModelBinding( object sender, EventArgs e )
        {
            // A view model that is already an object[] is used as is. Anything else is wrapped, so
            // one settings object becomes a one-element array, and a null view model becomes an
            // array holding null.
            var availableProperties = ViewModel as object[] ?? new[] { ViewModel };

            _propertyGrid.SelectedObjects = availableProperties;
        }

        #region IEditor Members

        void IEditor.Refresh()
        {
            _propertyGrid.Refresh();
        }

        void IEditor.Accept()
        {
            // Closes the cell editor that is open, so an edit still in progress ends when the
            // editor is accepted.
            _propertyGrid.CloseEditor();
        }

        #endregion
    }
}

/*
 * Final page of the backup wizard: it shows a caption and a filename description in a table. The
 * cancel, next and previous buttons are hidden, and the inherited exit button is bound to the view
 * model's ExitCommand.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings.Commands;

#endregion

namespace Garvanex.Wizards.BackupRestore
{
    public class BackupCompletedView : BackupRestorePageView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _caption;
        private GarvanexLabel _filenameDescription;

        public BackupCompletedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds only the exit command to the base bindings, because the other footer buttons are
        /// hidden on this page.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            ControlBindings.AddCommandBinding(
                _exit,
                BackupRestoreViewModel.ExitCommand,
                BindingOptions.DisableOnInvalidValue);
        }

        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent has run; it is disposed before
            // the base class releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container before children are added and resumed afterwards,
        /// so the table lays out once; texts and sizes come from the resource file keyed by control
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(BackupCompletedView));
            _table = new GarvanexTableLayoutPanel();
            _caption = new GarvanexLabel();
            _filenameDescription = new GarvanexLabel();
            _footer.SuspendLayout();
            ((ISupportInitialize)_panel).BeginInit();
            _panel.SuspendLayout();
            _table.SuspendLayout();
            SuspendLayout();
            //
            // _header
            //
            resources.ApplyResources(_header, "_header");
            //
            // _footer
            //
            resources.ApplyResources(_footer, "_footer");
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            //
            // _panel
            //
            _panel.Controls.Add(_table);
            resources.ApplyResources(_panel, "_panel");
            //
            // _table
            //
            resources.ApplyResources(_table, "_table");
            _table.BackColor = Color.Transparent;
            _table.Controls.Add(_caption, 1, 1);
            _table.Controls.Add(_filenameDescription, 1, 2);
            _table.Name = "_table";
            //
            // _caption
            //
            _table.SetColumnSpan(_caption, 2);
            ((GarvanexControlProperties)_caption.GarvanexControlProperties).ControlStyle = ControlStyleKind.Caption;
            _caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Caption;
            _caption.Cursor = Cursors.Default;
            resources.ApplyResources(_caption, "_caption");
            _caption.Name = "_caption";
            //
            // _filenameDescription
            //
            resources.ApplyResources(_filenameDescription, "_filenameDescription");
            _table.SetColumnSpan(_filenameDescription, 2);
            ((GarvanexControlProperties)_filenameDescription.GarvanexControlProperties).ControlStyle = ControlStyleKind.Description;
            _filenameDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            _filenameDescription.Name = "_filenameDescription";
            //
            // BackupCompletedView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            IsCancelVisible = false;
            IsNextVisible = false;
            IsPreviousVisible = false;
            Name = "BackupCompletedView";
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            ((ISupportInitialize)_panel).EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

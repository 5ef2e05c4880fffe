/*
 * Base page for the backup/restore wizard steps, holding the shared header, footer buttons and
 * content panel and linking them to a BackupRestoreViewModel. Binding sets the error manager's
 * source, recomputes the header caption whenever DisplayStep changes and wires an optional help
 * command. Unbinding clears these and restores the plain caption. Derived pages call
 * base.BindViewModel first, then add their own bindings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Views.Wizards;

namespace Garvanex.Wizards.BackupRestore
{
	public partial class BackupRestorePageView : GarvanexXtraView
	{
		protected readonly DxPropertyErrorManager _errorManager;
		/// <summary>
		/// Plain caption set through HeaderCaption, kept so the step-numbered text can be rebuilt
		/// from it and restored on unbind.
		/// </summary>
		string _caption;

		public BackupRestorePageView()
		{
			InitializeComponent();
			ViewModelType = typeof(WizardViewModelBase);
			_errorManager = new DxPropertyErrorManager(this);
		}

		#region Properties

		public BackupRestoreViewModel BackupRestoreViewModel { get { return (BackupRestoreViewModel)ViewModel; } }

		#endregion

		protected override void UnbindViewModel()
		{
			_errorManager.DataSource = null;
			ControlBindings.Clear();

			_header.Text = _caption;
		}

		protected override void BindViewModel()
		{
			_errorManager.DataSource = BackupRestoreViewModel;

			// The action runs again on every DisplayStep change, so the header follows the current
			// step.
			ControlBindings.AddActionBinding(this, BackupRestoreViewModel, x => x.DisplayStep, (view, model) =>
			{
				_header.Text = GetIndexedCaption(model, _caption);
			});

			if (BackupRestoreViewModel.HelpCommand != null)
				ControlBindings.AddCommandBinding(_help, BackupRestoreViewModel.HelpCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Default);
			else
				_help.Hide();
		}

		string GetIndexedCaption(BackupRestoreViewModel model, string caption)
		{
			// Counts distinct IndexGroup values among the indexed steps up to and including the
			// current one. For example, indexed groups A, A, B with CurrentStepIndex 1 give index
			// 1 and total 2. A current step that is not indexed gives 0 and the plain caption.
			int index = model.CurrentStep.Get(x => x.IsIndexed)
				? model.Steps.Take(model.CurrentStepIndex + 1).Where(x => x.IsIndexed).Select(x => x.IndexGroup).Distinct().Count()
				: 0;

			if (index == 0)
				return caption.ToUi();

			int total = model.Steps.Where(x => x.IsIndexed).Select(x => x.IndexGroup).Distinct().Count();

			return string.Format(Properties.Resources.WizardPageView_GetIndexedCaption_Format, index, total, caption.ToUi());
		}

		#region Layout

		[Localizable(true), Category("Appearance")]
		public string HeaderCaption
		{
			get { return _caption; }
			set
			{
				_caption = value;
				_header.Text = _caption;
			}
		}

		[Category("Behavior")]
		public bool IsNextVisible
		{
			get { return _next.Visible; }
			set { _next.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsPreviousVisible
		{
			get { return _previous.Visible; }
			set { _previous.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsCancelVisible
		{
			get { return _cancel.Visible; }
			set { _cancel.Visible = value; }
		}

		[Category("Behavior")]
		public bool IsExitVisible
		{
			get { return _exit.Visible; }
			set { _exit.Visible = value; }
		}
		#endregion
	}
}

/*
 * Builds the final page, which has only an Exit button bound to ExitCommand. At bind time it picks
 * the caption wording from the current step's view kind and always shows the same description.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings.Commands;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard.Pages
{
	/// <summary>
	/// Last page of the install, upgrade, modify and uninstall flows; it words itself by the
	/// step and offers only Finish.
	/// </summary>
	public class CompletedPageView : SetupWizardPageView
	{
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private GarvanexLabel _description;

		public CompletedPageView()
		{
			InitializeComponent();
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			// Finish is the page's only way out, since InitializeComponent hides Next, Previous
			// and Cancel.
			ControlBindings.AddCommandBinding(_exit, SetupWizardViewModel.ExitCommand, BindingOptions.OneWatToModel);

			// When the current step is not a SetupWizardStep, the kind falls back to Completed.
			var step = SetupWizardViewModel.CurrentStep as SetupWizardStep;
			var kind = step == null ? SetupWizardStepViewKind.Completed : (SetupWizardStepViewKind)step.ViewKind;
			switch (kind)
			{
				case SetupWizardStepViewKind.UpgradeCompleted:
					_caption.Text = Resources.CompletedPageView_Upgrade.ToUi();
					break;
				case SetupWizardStepViewKind.ModifyCompleted:
					_caption.Text = Resources.CompletedPageView_Modify.ToUi();
					break;
				case SetupWizardStepViewKind.UninstallCompleted:
					_caption.Text = Resources.CompletedPageView_Uninstall.ToUi();
					break;
				// Completed and any kind not listed here take the install wording, so a new
				// completed flow needs its own case to get its own caption.
				default:
					_caption.Text = Resources.CompletedPageView_Install.ToUi();
					break;
			}
			_description.Text = Resources.CompletedPageView_Description.ToUi();
		}

		private void InitializeComponent()
		{
			_table = new GarvanexTableLayoutPanel();
			_caption = new GarvanexLabel();
			_description = new GarvanexLabel();
			_table.SuspendLayout();
			SuspendLayout();

			_table.BackColor = System.Drawing.Color.Transparent;
			_table.ColumnCount = 2;
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_table.RowCount = 3;
			_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.Controls.Add(_caption, 1, 1);
			_table.Controls.Add(_description, 1, 2);
			_table.Dock = DockStyle.Fill;
			_table.Name = "_table";

			_caption.AutoSize = true;
			_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
			_caption.Name = "_caption";

			_description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			_description.Dock = DockStyle.Fill;
			_description.Name = "_description";

			_panel.Controls.Add(_table);
			HeaderCaption = Resources.CompletedPageView_HeaderCaption;
			IsNextVisible = false;
			IsPreviousVisible = false;
			IsCancelVisible = false;
			Name = "CompletedPageView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Shows an RTF licence agreement above an accept check box and binds the page's buttons to the
 * wizard view model's commands. The constructor builds the layout. BindViewModel runs once a view
 * model is bound: it binds the buttons and the check box, then loads the text, so the file is read
 * only when SetupWizardViewModel is available.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings.Commands;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard.Pages
{
	/// <summary>
	/// Shows the licence agreement (LicenseAgreementFilename, an RTF file beside the setup) and
	/// the check box that accepts it; Next stays disabled until it is accepted.
	/// </summary>
	public class LicenseAgreementPageView : SetupWizardPageView
	{
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private RichEditControl _license;
		private GarvanexCheckEdit _accept;

		public LicenseAgreementPageView()
		{
			InitializeComponent();
		}

		protected override void BindViewModel()
		{
			// The base call binds the numbered header caption and the help button. This page then
			// binds only Previous, Next and Cancel; Exit is hidden in InitializeComponent.
			base.BindViewModel();

			ControlBindings.AddCommandBinding(_previous, SetupWizardViewModel.PreviousCommand, BindingOptions.OneWatToModel);
			ControlBindings.AddCommandBinding(_next, SetupWizardViewModel.NextCommand, BindingOptions.OneWatToModel);
			ControlBindings.AddCommandBinding(_cancel, SetupWizardViewModel.CancelCommand, BindingOptions.OneWatToModel);
			// OnPropertyChanged writes IsLicenseAgreementAccepted as soon as the box toggles, not
			// when focus leaves it.
			ControlBindings.AddBinding(_accept, x => x.Checked, SetupWizardViewModel, x => x.IsLicenseAgreementAccepted, DataSourceUpdateMode.OnPropertyChanged);

			// A missing file leaves the text empty; the agreement cannot then be read, but the
			// page still shows.
			if (File.Exists(SetupWizardViewModel.LicenseAgreementFilename))
				_license.Document.LoadDocument(SetupWizardViewModel.LicenseAgreementFilename, DocumentFormat.Rtf);
		}

		/// <summary>
		/// Row 2 takes all remaining height, so the agreement text grows with the page while the
		/// caption and check box keep their natural size.
		/// </summary>
		private void InitializeComponent()
		{
			_table = new GarvanexTableLayoutPanel();
			_caption = new GarvanexLabel();
			_license = new RichEditControl();
			_accept = new GarvanexCheckEdit();
			_table.SuspendLayout();
			SuspendLayout();

			_table.BackColor = System.Drawing.Color.Transparent;
			_table.ColumnCount = 2;
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_table.RowCount = 4;
			_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.Controls.Add(_caption, 1, 1);
			_table.Controls.Add(_license, 1, 2);
			_table.Controls.Add(_accept, 1, 3);
			_table.Dock = DockStyle.Fill;
			_table.Name = "_table";

			_caption.AutoSize = true;
			_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
			_caption.Name = "_caption";
			_caption.Text = Resources.LicenseAgreementPageView_Caption.ToUi();

			_license.Dock = DockStyle.Fill;
			_license.Name = "_license";
			_license.ReadOnly = true;

			_accept.Name = "_accept";
			_accept.Properties.Caption = Resources.LicenseAgreementPageView_Accept.ToUi();
			_accept.Dock = DockStyle.Fill;

			_panel.Controls.Add(_table);
			HeaderCaption = Resources.LicenseAgreementPageView_HeaderCaption;
			IsExitVisible = false;
			Name = "LicenseAgreementPageView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

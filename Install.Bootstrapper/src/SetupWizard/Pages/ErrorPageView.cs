/*
 * Builds the page of the UnableToInstall flow. At bind time it copies ErrorHeader, ErrorCaption
 * and ErrorMessage from the view model into labels and a read-only memo, and binds Exit, the only
 * visible button.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Install.Bootstrapper.SetupWizard.Pages
{
	/// <summary>
	/// The page of the UnableToInstall flow: why the setup cannot go on (ErrorCaption,
	/// ErrorHeader, ErrorMessage), with only an Exit button.
	/// </summary>
	public class ErrorPageView : SetupWizardPageView
	{
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _header2;
		private GarvanexLabel _caption;
		private GarvanexMemoEdit _message;

		public ErrorPageView()
		{
			InitializeComponent();
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			ControlBindings.AddCommandBinding(_exit, SetupWizardViewModel.ExitCommand, BindingOptions.OneWatToModel);

			HeaderCaption = SetupWizardViewModel.ErrorCaption.ToUi();
			// A missing header or caption shows as empty text.
			_header2.Text = SetupWizardViewModel.ErrorHeader ?? string.Empty;
			_caption.Text = (SetupWizardViewModel.ErrorCaption ?? string.Empty).ToUi();
			// The memo is read-only but can scroll, so a long message can still be read in full.
			_message.EditValue = SetupWizardViewModel.ErrorMessage;
		}

		private void InitializeComponent()
		{
			_table = new GarvanexTableLayoutPanel();
			_header2 = new GarvanexLabel();
			_caption = new GarvanexLabel();
			_message = new GarvanexMemoEdit();
			_table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_message.Properties)).BeginInit();
			SuspendLayout();

			_table.BackColor = System.Drawing.Color.Transparent;
			_table.ColumnCount = 2;
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_table.RowCount = 4;
			_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			_table.Controls.Add(_header2, 1, 1);
			_table.Controls.Add(_caption, 1, 2);
			_table.Controls.Add(_message, 1, 3);
			_table.Dock = DockStyle.Fill;
			_table.Name = "_table";

			_header2.AutoSize = true;
			_header2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
			_header2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
			_header2.Name = "_header2";

			_caption.AutoSize = true;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionBold;
			_caption.Name = "_caption";

			_message.Dock = DockStyle.Fill;
			_message.Name = "_message";
			_message.Properties.ReadOnly = true;

			_panel.Controls.Add(_table);
			IsNextVisible = false;
			IsPreviousVisible = false;
			IsCancelVisible = false;
			Name = "ErrorPageView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(_message.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

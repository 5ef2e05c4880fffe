/*
 * Builds the welcome page, words its header and description by the current step's kind, and lists
 * the setup's locales in a drop-down. BindViewModel fills the list under the _updating guard and
 * then sets the texts. Afterwards each user choice writes the entry's key to InstallLocale, and
 * each DisplayStep change rewords the page through UpdateTexts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Install.Bootstrapper.Properties;

namespace Install.Bootstrapper.SetupWizard.Pages
{
	/// <summary>
	/// First page of the install, upgrade and modify flows: says what the wizard will do and
	/// offers the languages the setup ships (the Locales list), which switch the wizard's language
	/// at once.
	/// </summary>
	public class WelcomePageView : SetupWizardPageView
	{
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private GarvanexLabel _description;
		private GarvanexLabel _languageLabel;
		private ComboBox _language;
		/// <summary>
		/// True while BindViewModel fills the list, so the selection changes raised by setting
		/// DataSource and SelectedItem are not written to InstallLocale.
		/// </summary>
		private bool _updating;

		public WelcomePageView()
		{
			InitializeComponent();
			// The handler is attached once for the control's life, not per binding, so it checks
			// IsBound itself.
			_language.SelectedIndexChanged += _language_SelectedIndexChanged;
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			ControlBindings.AddCommandBinding(_next, SetupWizardViewModel.NextCommand, BindingOptions.OneWatToModel);
			ControlBindings.AddCommandBinding(_cancel, SetupWizardViewModel.CancelCommand, BindingOptions.OneWatToModel);

			// The wording follows the step (install, upgrade or modify) and the language, so it is
			// rebuilt whenever the displayed step changes.
			ControlBindings.AddActionBinding(this, SetupWizardViewModel, x => x.DisplayStep, (view, model) => UpdateTexts());

			_updating = true;
			try
			{
				_language.DisplayMember = "Text";
				_language.DataSource = SetupWizardViewModel.Locales.ToList();
				// Preselects the entry whose Key equals InstallLocale; if none matches,
				// FirstOrDefault yields null.
				_language.SelectedItem = SetupWizardViewModel.Locales.FirstOrDefault(x => Equals(x.Key, SetupWizardViewModel.InstallLocale));
			}
			finally
			{
				_updating = false;
			}
			// Sets the texts now as well as on each DisplayStep change, so the page is worded from
			// its first display.
			UpdateTexts();
		}

		private void UpdateTexts()
		{
			var step = SetupWizardViewModel.CurrentStep as SetupWizardStep;
			// A missing step, or one that is not a SetupWizardStep, counts as InstallWelcome. Any
			// kind other than UpgradeWelcome or ModifyWelcome reaches the install wording through
			// default.
			var kind = step == null ? SetupWizardStepViewKind.InstallWelcome : (SetupWizardStepViewKind)step.ViewKind;
			switch (kind)
			{
				case SetupWizardStepViewKind.UpgradeWelcome:
					HeaderCaption = Resources.WelcomePageView_Upgrade_Caption;
					_description.Text = Resources.WelcomePageView_Upgrade_Description.ToUi();
					break;
				case SetupWizardStepViewKind.ModifyWelcome:
					HeaderCaption = Resources.WelcomePageView_Modify_Caption;
					_description.Text = Resources.WelcomePageView_Modify_Description.ToUi();
					break;
				default:
					HeaderCaption = Resources.WelcomePageView_Install_Caption;
					_description.Text = Resources.WelcomePageView_Install_Description.ToUi();
					break;
			}
			_caption.Text = Resources.SetupWizardViewModel_Message_WelcomeToWizard.ToUi();
			_languageLabel.Text = Resources.WelcomePageView_Language.ToUi();
		}

		private void _language_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores changes raised while the list is being filled, and any that arrive with no
			// view model bound.
			if (_updating || !IsBound)
				return;

			// No selection, or an item that is not an ILookupEntry, leaves InstallLocale
			// unchanged. Otherwise Key is cast to int, so an entry with Key 2 sets InstallLocale
			// to 2.
			var entry = _language.SelectedItem as ILookupEntry;
			if (entry != null)
				SetupWizardViewModel.InstallLocale = (int)entry.Key;
		}

		private void InitializeComponent()
		{
			_table = new GarvanexTableLayoutPanel();
			_caption = new GarvanexLabel();
			_description = new GarvanexLabel();
			_languageLabel = new GarvanexLabel();
			_language = new ComboBox();
			_table.SuspendLayout();
			SuspendLayout();

			_table.BackColor = System.Drawing.Color.Transparent;
			_table.ColumnCount = 2;
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_table.RowCount = 5;
			_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_table.Controls.Add(_caption, 1, 1);
			_table.Controls.Add(_description, 1, 2);
			_table.Controls.Add(_languageLabel, 1, 3);
			_table.Controls.Add(_language, 1, 4);
			_table.Dock = DockStyle.Fill;
			_table.Name = "_table";

			_caption.AutoSize = true;
			_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
			_caption.Name = "_caption";

			_description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			_description.Dock = DockStyle.Fill;
			_description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentControl;
			_description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLabel;
			_description.Name = "_description";

			_languageLabel.AutoSize = true;
			_languageLabel.Name = "_languageLabel";

			_language.DropDownStyle = ComboBoxStyle.DropDownList;
			_language.Name = "_language";
			_language.Width = 240;

			_panel.Controls.Add(_table);
			IsExitVisible = false;
			IsPreviousVisible = false;
			Name = "WelcomePageView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Builds the page where the user picks features. RefreshFeatures refills the check list from the
 * view model's Features, and refills again on each FeaturesChanged event. A check the user changes
 * goes through ItemCheck to UpdateFeature, and afterwards the required-space label is recomputed
 * from BytesRequired.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Install.Bootstrapper.Properties;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Install.Bootstrapper.SetupWizard.Pages
{
	/// <summary>
	/// Lists the visible features (the Features list) with a check box each; checking one plans
	/// it Local, clearing it plans it Absent. Features that cannot be removed stay checked. Below
	/// the list the space the selection needs is shown.
	/// </summary>
	public class ComponentSelectionPageView : SetupWizardPageView
	{
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private CheckedListBox _features;
		private GarvanexLabel _space;
		/// <summary>
		/// Is true while the list is being refilled, so that ItemCheck ignores those changes.
		/// </summary>
		private bool _updating;

		public ComponentSelectionPageView()
		{
			InitializeComponent();
			_features.ItemCheck += _features_ItemCheck;
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			ControlBindings.AddCommandBinding(_previous, SetupWizardViewModel.PreviousCommand, BindingOptions.OneWatToModel);
			ControlBindings.AddCommandBinding(_next, SetupWizardViewModel.NextCommand, BindingOptions.OneWatToModel);
			ControlBindings.AddCommandBinding(_cancel, SetupWizardViewModel.CancelCommand, BindingOptions.OneWatToModel);

			SetupWizardViewModel.FeaturesChanged += SetupWizardViewModel_FeaturesChanged;
			RefreshFeatures();
		}

		protected override void UnbindViewModel()
		{
			// Unsubscribes first, so that a page that is no longer bound stops refilling its list.
			SetupWizardViewModel.FeaturesChanged -= SetupWizardViewModel_FeaturesChanged;
			base.UnbindViewModel();
		}

		private void SetupWizardViewModel_FeaturesChanged(object sender, FeatureEventArgs e)
		{
			RefreshFeatures();
		}

		private void RefreshFeatures()
		{
			// Adding items with a check state can raise ItemCheck. The flag keeps that from
			// calling UpdateFeature with the state that was just read.
			_updating = true;
			try
			{
				_features.Items.Clear();
				foreach (var item in SetupWizardViewModel.Features)
				{
					// A feature's box is checked only if its planned state is Local. An id that
					// GetFeature cannot find shows as unchecked.
					var feature = SetupWizardViewModel.GetFeature(item.Id);
					_features.Items.Add(item, feature != null && feature.PlannedState == FeatureState.Local);
				}
			}
			finally
			{
				// Resets the flag even if filling the list throws, so that user clicks are not
				// ignored afterwards.
				_updating = false;
			}
			UpdateSpace();
		}

		private void UpdateSpace()
		{
			_space.Text = string.Format(Resources.ComponentSelectionPageView_Space_Format, SetupWizardViewModel.BytesRequired.BytesToString());
		}

		private void _features_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Also ignores changes before the view model is bound or after it is unbound.
			if (_updating || !IsBound)
				return;

			var item = (TreeListItem)_features.Items[e.Index];
			if (!item.IsEnabled)
			{
				// A feature that cannot be removed keeps its state.
				e.NewValue = e.CurrentValue;
				return;
			}

			SetupWizardViewModel.UpdateFeature(item.Id, e.NewValue == CheckState.Checked);
			// Queued to the message loop, so the label is updated after this handler has returned.
			BeginInvoke(new Action(UpdateSpace));
		}

		private void InitializeComponent()
		{
			_table = new GarvanexTableLayoutPanel();
			_caption = new GarvanexLabel();
			_features = new CheckedListBox();
			_space = new GarvanexLabel();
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
			_table.Controls.Add(_features, 1, 2);
			_table.Controls.Add(_space, 1, 3);
			_table.Dock = DockStyle.Fill;
			_table.Name = "_table";

			_caption.AutoSize = true;
			_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HiliteControl;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Controls_TitleText;
			_caption.Name = "_caption";
			_caption.Text = Resources.ComponentSelectionPageView_Caption.ToUi();

			_features.CheckOnClick = true;
			_features.Dock = DockStyle.Fill;
			_features.DisplayMember = "Text";
			_features.Name = "_features";

			_space.AutoSize = true;
			_space.Name = "_space";

			_panel.Controls.Add(_table);
			HeaderCaption = Resources.ComponentSelectionPageView_HeaderCaption;
			IsExitVisible = false;
			Name = "ComponentSelectionPageView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

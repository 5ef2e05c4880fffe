/*
 * Top-level window. It builds its controls, sets the icon, runs ResourceTools.ParseControl,
 * creates its own MainFormViewModel and the MainViewModel for the embedded main view, and binds
 * the form's Text to MainFormViewModel.Text. On load it maximizes unless a saved window state
 * exists. On close it disposes the main view model.
 */
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views
{
	public partial class MainFormView : RestorableXtraForm, IView
	{
		private readonly ControlBindings _controlBinidngs;

		public MainFormView()
		{
			InitializeComponent();

			_controlBinidngs = ControlBindingManager.Default[this];
			Icon = UiGlobals.DefaultDialogIcon;

			ResourceTools.ParseControl(this);

			ViewModel = new MainFormViewModel();
			_main.ViewModel = new MainView.MainViewModel();

			//DataBindings
			_controlBinidngs.AddBinding<MainFormView, string, MainFormViewModel, string>(
				this,
				x => x.Text,
				ViewModel,
				x => x.Text,
				DataSourceUpdateMode.OnPropertyChanged);
		}

		public MainFormViewModel ViewModel { get; private set; }

		/// <summary>
		/// The setter discards values, so the view model stays the one created in the constructor.
		/// </summary>
		object IView.ViewModel
		{
			get { return ViewModel; }
			set { }
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// WindowRestoreState is bound to a user setting. When no state has been saved, the
			// window opens maximized.
			if (!WindowRestoreState.IsSet)
			{
				WindowState = FormWindowState.Maximized;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (_main.MainViewModel != null)
			{
                _main.MainViewModel.Dispose();
			}

			// Detaches the view model from the main view after it is disposed and before base
			// closing runs.
			_main.ViewModel = null;
			base.OnFormClosed(e);
		}

  	
	}
}

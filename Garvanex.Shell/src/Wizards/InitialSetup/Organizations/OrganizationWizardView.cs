/*
 * Defines the organization wizard: a multi-page dialog view with localized OK and Cancel texts, a
 * dialog view model that supplies caption and icon, and a page view model that holds the
 * organization data. That page view model keeps a bindable list of table items in step with the
 * data set's organization rows and sets up one navigation group, one item and one detail page.
 */
using System.ComponentModel;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public partial class OrganizationWizardView : MultipPageView
    {
        public OrganizationWizardView()
        {
            InitializeComponent();
            // Records the type of view model this view expects, here the dialog view model
            // declared below.
            ViewModelType = typeof(OrganizationWizardDialogViewModel);
            _okButton.Text = Resources.OrganizationWizardView_OkButtonText;
            _cancelButton.Text = Resources.OrganizationWizardView_CancelButtonText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


    public class OrganizationWizardDialogViewModel: MultiPageDialogViewModel
    {
        public OrganizationWizardDialogViewModel()
        {
            Caption = Resources.OrganizationWizardViewModel_Caption;
        }

        public override System.Drawing.Bitmap IconBitmap => Images.icon_16_organizations;
    }

    public class OrganizationWizardViewModel : Garvanex.Views.MultiPageViewModel
    {
        public OrganizationWizardViewModel(Garvanex.Data.Local.CsObjectDataSet dataSet = null)
        {
            // A null argument makes the wizard work on a new data set instead of a shared one.
            DataSet = dataSet ?? new Garvanex.Data.Local.CsObjectDataSet();
            Organizations = new BindingList<OrganizationTableItem>();

            // Maps each organization row of the data set to an OrganizationTableItem in
            // Organizations; Start begins the syncing.
            new Garvanex.Infrastructure.Bindings.ObservableCollectionBindingListSynchronizer<Garvanex.Data.Local.ICsObjectRow<Organization>, OrganizationTableItem>(DataSet.Organizations, Organizations).Start();

            // Groups[0] and Items[0] below refer to the entries just added, so this order must be
            // kept.
            Groups.Add(new Garvanex.Controls.NavBar.NavBarGroupViewModel() { Image = ImageHelper.GetImage16(ImageType.League), Text = Resources.OrganizationWizardViewModel_Caption});
            Items.Add(new Garvanex.Controls.NavBar.NavBarItemViewModel {Text = Resources.OrganizationDetailPageViewModel_Text, Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.HardDrive], Group = Groups[0], Value = 0 });
            Pages.Add(new OrganizationDetailPageViewModel(this) { NavBarItem = Items[0] });

            // The changed-check delegate always returns true, so this wizard never reports itself
            // as unchanged.
            RegisterGetIsChangedDelegate(() => true, 0);
        }
        public Garvanex.Data.Local.CsObjectDataSet DataSet { get; private set; }
        public BindingList<OrganizationTableItem> Organizations { get; private set; }
    }
}

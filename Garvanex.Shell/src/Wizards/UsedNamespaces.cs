// Namespaces of the console that its wizard, bulk-edit and document views import but that hold no type
// the views use; declaring them lets those using lines resolve.
namespace Garvanex.Shell.Models { }
namespace Garvanex.Shell.Logic { }
namespace Garvanex.Shell.Styles { }
namespace Garvanex.Shell.ImportExport { }
namespace Garvanex.Shell.CynotecRules { }
namespace Garvanex.Shell.ViewModels.BulkConfiguration { }
namespace Garvanex.Shell.ViewModels.BulkEdit { }
namespace Garvanex.Shell.ViewModels.Detail { }
namespace Garvanex.Shell.Views.Bases { }
namespace Garvanex.Shell.Views.Common.Config { }
namespace Garvanex.Shell.Views.DetailViews.Grids { }
namespace Garvanex.Shell.Views.DeviceTree { }
namespace Garvanex.Shell.Views.StreamGroups { }
namespace Garvanex.Shell.Views.Wizards.FindAndReplace { }
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids.Commands { }
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.Start { }
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.Add_Channels { }
namespace Garvanex.Shell.Views.Bases.ResourcesForms { }
namespace Garvanex.Shell.Views.DeviceTree.DeviceConfiguration { }
namespace Garvanex.Shell.ViewModels.BulkEdit.Device { }
namespace Garvanex.Shell.ViewModels.Detail.Channel { }
namespace Garvanex.Shell.ViewModels.BulkConfiguration.Channel { }

using Garvanex.D2D;
using Garvanex.Infrastructure.Ui;
using Garvanex.Maps.GeoMap;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using DevExpress.XtraEditors.Repository;
using System.Windows;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Shell.Properties;
using GARVANEX = CentralServer;

using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
}

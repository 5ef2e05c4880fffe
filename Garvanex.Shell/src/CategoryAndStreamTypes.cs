/*
 * Two enums for UI choices, category tabs and video streams, whose members carry Display
 * attributes naming localized resource strings. Categories also carry an ImageType icon, so one
 * value gives both a caption and a picture.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views
{
	/// <summary>
	/// Declaration order sets each member's underlying value, starting at zero.
	/// </summary>
	public enum CategoryType
	{
		[Display(ResourceType = typeof (Resources), Name = "CategoryType_Configuration")]
		[ImageType(ImageType.ConfigurationTabIcon)]
		Configuration,

		[Display(ResourceType = typeof (Resources), Name = "CategoryType_EventsActions")]
		[ImageType(ImageType.TabEventsActionsIcon)]
		EventsActions,

		[Display(ResourceType = typeof (Resources), Name = "CategoryType_Monitoring")]
		[ImageType(ImageType.StatusTabIcon)]
		Monitoring,

		[Display(ResourceType = typeof(Resources), Name = "CategoryType_Audit")]
		[ImageType(ImageType.Audit)]
		Audit,
	}

	public enum StreamType
	{
		/// <summary>
		/// Mainstream
		/// </summary>
		[Display(ResourceType = typeof(Resources), Name = "StreamType_Mainstream")]
		Mainsteam,
		/// <summary>
		/// Substream
		/// </summary>
		[Display(ResourceType = typeof(Resources), Name = "StreamType_Substream")]
		Substream
	}
}

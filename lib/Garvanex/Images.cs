using System.Drawing;

namespace Garvanex
{
	/// <summary>
	/// The shared pictures of the setup pages and the console. The art is not part of the sources, so each is a
	/// blank, transparent picture of the size its name gives (icon_32: 32 by 32, bg_150: 150 by
	/// 150).
	/// </summary>
	public static class Images
	{
		public static Bitmap bg_150_disk
		{
			get { return new Bitmap(150, 150); }
		}

		public static Bitmap icon_32_backup
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_directory
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_licence_agreement
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_permissions
		{
			get { return new Bitmap(32, 32); }
		}
	

		public static Bitmap bg_150_alert
		{
			get { return new Bitmap(150, 150); }
		}

		public static Bitmap bg_150_info
		{
			get { return new Bitmap(150, 150); }
		}

		public static Bitmap icon_16_add
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_alert
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_assign
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_data_source
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_data_source_profile
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_delete
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_details
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_devices
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_dewarp
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_directory
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_exit_organization
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_key
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_motion_detector
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_move_down
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_move_up
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_organizations
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_refresh
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_reset
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_shared_channel
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_storage
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_user_group
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_users
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_16_yellow_alert
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap icon_32_alert
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_forward
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_forward_Press
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_forward_RollOver
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_32_forward_disabled
		{
			get { return new Bitmap(32, 32); }
		}

		public static Bitmap icon_48_back
		{
			get { return new Bitmap(48, 48); }
		}

		public static Bitmap icon_48_back_Press
		{
			get { return new Bitmap(48, 48); }
		}

		public static Bitmap icon_48_back_RollOver
		{
			get { return new Bitmap(48, 48); }
		}

		public static Bitmap icon_48_back_disabled
		{
			get { return new Bitmap(48, 48); }
		}
	}
}

using System.Drawing;

namespace Garvanex
{
	/// <summary>
	/// The shared pictures of the setup pages. The art is not part of the sources, so each is a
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
	}
}

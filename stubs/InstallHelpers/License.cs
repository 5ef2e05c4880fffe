// Stand-in for InstallHelpers.License, the maker's native licence-file reader used by the setup
// (011 CmsExistingLicense). The licence file format and its signature check are not available, so
// this reader can verify no licence: Load reports a missing file, an empty file or an unverifiable
// one as an error code and never fills the licence fields. The licence check therefore stays in
// force: an existing license.dat is detected but never valid.
using System;
using System.IO;

namespace InstallHelpers
{
	public class License
	{
		/// <summary>The file does not exist.</summary>
		public const int FileNotFound = 2;

		/// <summary>The file is empty.</summary>
		public const int InvalidData = 13;

		/// <summary>The file's signature could not be verified.</summary>
		public const int SignatureNotVerified = 0x57;

		public DateTime ExpirationDate { get; private set; }

		public DateTime EndOfSupportDate { get; private set; }

		public bool IsExpirationDateValid
		{
			get { return ExpirationDate >= DateTime.Today; }
		}

		public bool IsEndOfSupportDateValid
		{
			get { return EndOfSupportDate >= DateTime.Today; }
		}

		public bool IsGlobal { get; private set; }

		public int ChannelCount { get; private set; }

		/// <summary>
		/// Reads the licence file. Returns 0 only for a file whose signature was verified, which
		/// this stand-in cannot do; every other result is an error code and leaves the fields empty.
		/// </summary>
		public int Load(string path)
		{
			if (!File.Exists(path))
				return FileNotFound;

			var data = File.ReadAllBytes(path);
			if (data.Length == 0)
				return InvalidData;

			return SignatureNotVerified;
		}
	}
}

// Stand-in for InstallHelpers.License, the maker's native licence-file reader used by the setup
// (Install.Tests CmsExistingLicense). The licence file format and its signature check are not available, so
// this reader can verify no licence: Load reports a missing file, an empty file or an unverifiable
// one as an error code and never fills the licence fields. The licence check therefore stays in
// force: an existing license.dat is detected but never valid. Only a test's own SetLicense call
// sets, in memory, a licence that Load then reports for an existing non-empty file.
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

		private static License _set;

		/// <summary>
		/// For a test's own call only: the licence Load reports (in memory) for an existing non-empty
		/// file; default(DateTime) means no date. A null isGlobal clears it again.
		/// </summary>
		public static void SetLicense(bool? isGlobal, int channelCount = 0, DateTime expirationDate = default(DateTime), DateTime endOfSupportDate = default(DateTime))
		{
			_set = isGlobal == null ? null : new License { IsGlobal = isGlobal.Value, ChannelCount = channelCount, ExpirationDate = expirationDate, EndOfSupportDate = endOfSupportDate };
		}

		/// <summary>
		/// Reads the licence file. Returns 0 only for a file whose signature was verified, which
		/// this stand-in cannot do (it returns 0 with the fields of the licence a test set instead);
		/// every other result is an error code and leaves the fields empty.
		/// </summary>
		public int Load(string path)
		{
			if (!File.Exists(path))
				return FileNotFound;

			var data = File.ReadAllBytes(path);
			if (data.Length == 0)
				return InvalidData;

			if (_set == null)
				return SignatureNotVerified;

			IsGlobal = _set.IsGlobal;
			ChannelCount = _set.ChannelCount;
			ExpirationDate = _set.ExpirationDate;
			EndOfSupportDate = _set.EndOfSupportDate;
			return 0;
		}
	}
}

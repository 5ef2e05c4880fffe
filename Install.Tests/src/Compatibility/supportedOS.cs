/*
 * Keeps a list of TdigitVersion values and answers whether a version is in the list or at least as
 * new as its first entry. Three subclasses fill their lists in ascending order in their
 * constructors, for the installer, client and server-edition checks.
 */
using System;
using System.Collections.Generic;

namespace Install.Tests.Compatibility {
	public class supportedOS {
		private List<TdigitVersion> _supportedList;

		public bool Lookup(TdigitVersion version) {
			foreach (TdigitVersion item in _supportedList) {
				if (item.CompareTo(version) == 0)
					return true;
			}
			return false;
		}

		public bool NotOlder(TdigitVersion version)
		{
			// Only the first entry is compared. For a list starting at 6.1.0, version 6.1.1 gives
			// -1 and passes, while 6.0.2 gives 1 and fails; an empty list throws
			// ArgumentOutOfRangeException.
			if (_supportedList[0].CompareTo(version) == -1 || _supportedList[0].CompareTo(version) == 0)
				return true;

			return false;
		}

		public supportedOS()
		{
			_supportedList = new List<TdigitVersion>();
		}

		~supportedOS()
		{
		}

		/// <summary>
		/// A null argument is ignored, and any non-TdigitVersion argument throws ArgumentException.
		/// </summary>
		public void Add(object obj)
		{
			if (obj == null) return;

			TdigitVersion version = obj as TdigitVersion;
			if (version != null) {
				_supportedList.Add(version);
			} else
				throw new ArgumentException("argument is not TdigitVersion");
		}
		public void Add(List<TdigitVersion> obj)
		{
			if (obj == null) return;
			_supportedList.AddRange(obj);
		}
	}

	public class installerCompatOS : supportedOS {
		 public installerCompatOS() {
			Add(new List<TdigitVersion>() {
				new TdigitVersion(6, 1, 0),
				new TdigitVersion(6, 1, 1),
				new TdigitVersion(6, 2, 0),
				new TdigitVersion(6, 2, 1),
				new TdigitVersion(6, 2, 2),
				new TdigitVersion(6 ,3, 0),
				new TdigitVersion(6, 3, 1),
				new TdigitVersion(6, 3, 2),
				new TdigitVersion(10, 0, 0),
				new TdigitVersion(10, 0, 1),
				new TdigitVersion(10, 0, 2)
		    });
		}
	}

	public class clientCompatOS : supportedOS {
		public clientCompatOS() {
			Add(new List<TdigitVersion>() {
				new TdigitVersion(6, 1, 0),
				new TdigitVersion(6, 1, 1),
				new TdigitVersion(6, 2, 0),
				new TdigitVersion(6, 2, 1),
				new TdigitVersion(6, 2, 2),
				new TdigitVersion(6 ,3, 0),
				new TdigitVersion(6, 3, 1),
				new TdigitVersion(6, 3, 2),
				new TdigitVersion(10, 0, 0),
				new TdigitVersion(10, 0, 1),
				new TdigitVersion(10, 0, 2)
		    });
		}
	}

	/// <summary>
	/// Starts at 6.2.0, so a server edition at 6.1 with any service pack fails NotOlder.
	/// </summary>
	public class clientCompatServerOS : supportedOS {
		public clientCompatServerOS() {
			Add(new List<TdigitVersion>() {
				new TdigitVersion(6, 2, 0),
				new TdigitVersion(6, 2, 1),
				new TdigitVersion(6, 2, 2),
				new TdigitVersion(6 ,3, 0),
				new TdigitVersion(6, 3, 1),
				new TdigitVersion(6, 3, 2),
				new TdigitVersion(10, 0, 0),
				new TdigitVersion(10, 0, 1),
				new TdigitVersion(10, 0, 2)
		    });
		}
	}
}

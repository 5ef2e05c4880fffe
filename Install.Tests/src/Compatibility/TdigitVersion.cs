/*
 * Holds a three-part version and orders versions part by part, major first.
 */
using System;
using System.Collections.Generic;

namespace Install.Tests.Compatibility {
	/* implementation for 3 digits versioning */
	public class TdigitVersion : IComparable<object> {
		private int _nMajor;
		private int _nMinor;
		private int _nBuild;

		public TdigitVersion(int Major, int Minor, int Build)
		{
			this._nMajor = Major;
			this._nMinor = Minor;
			this._nBuild = Build;
		}

		public List<int> GetAs()
		{
			return new List<int>() { _nMajor, _nMinor, _nBuild };
		}

		/// <summary>
		/// The first differing part decides: (6,2,0) against (6,1,2) returns 1 at the minor part.
		/// Null sorts lower and gives 1, and any other type throws ArgumentException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null) return 1;

			TdigitVersion ver = obj as TdigitVersion;
			if (ver != null) {

				int[] me = { _nMajor, _nMinor, _nBuild };
				int[] him = { ver._nMajor, ver._nMinor, ver._nBuild };

				for (int i = 0; i < me.Length; i++) {

					int m, h;
					m = me[i];
					h = him[i];

					if (m != h)
						return ((m > h) ? 1 : -1);

				}

				return 0;
			} else
				throw new ArgumentException("Object is not a TdigitVersion");
		}
	}
}

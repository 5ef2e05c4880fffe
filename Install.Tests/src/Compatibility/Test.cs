/*
 * Has the same shape as the setup Test but does not implement ITest; the Compatibility checks
 * inherit it as their base.
 */
using System;

namespace Install.Tests.Compatibility {
	public class Test {
		#region ITest Members

		public string Title { get; set; }
		public string Message { get; set; }
		public bool Passed { get; set; }

		public void Run()
		{
			Action(this);
		}

		#endregion

		public Action<Test> Action { get; set; }

	}
}

/*
 * Run hands the Test itself to Action, which writes Message and Passed; if no Action is set, Run
 * throws NullReferenceException.
 */
using System;

using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
	public class Test : ITest
	{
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

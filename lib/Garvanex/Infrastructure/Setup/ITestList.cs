using System.Collections.Generic;

namespace Garvanex.Infrastructure.Setup
{
	/// <summary>
	/// A set of prerequisite checks for a package or a feature, created by type name.
	/// </summary>
	public interface ITestList
	{
		IList<ITest> Tests { get; }
	}
}

namespace Garvanex.Infrastructure.Setup
{
	/// <summary>
	/// One prerequisite check run by the setup before installing. Run fills Passed and Message.
	/// </summary>
	public interface ITest
	{
		string Title { get; }

		string Message { get; }

		bool Passed { get; }

		void Run();
	}
}

using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Runs the execution of an operation on a background thread.
	/// </summary>
	public class ExecuteThreadManager : ThreadManager
	{
		public ExecuteThreadManager( Operation op ) : base( op )
		{
		}

		protected override void Run()
		{
			operation.Execute();
		}
	}
}

using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Runs the validation of an operation on a background thread.
	/// </summary>
	public class ValidationThreadManager : ThreadManager
	{
		public ValidationThreadManager( Operation op ) : base( op )
		{
		}

		// ask the validation run to stop at the next file
		public void Cancel()
		{
			operation.Cancel();
		}

		protected override void Run()
		{
			operation.Validate();
		}
	}
}

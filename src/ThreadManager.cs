using System;
using System.Threading;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Runs one call of an operation on a background thread. Dispose waits for the thread to end.
	/// </summary>
	public abstract class ThreadManager : IDisposable
	{
		protected readonly Operation operation;
		private Thread thread;

		protected ThreadManager( Operation operation )
		{
			this.operation = operation;
		}

		// start Run on a new background thread
		public void Invoke()
		{
			thread = new Thread( new ThreadStart( Run ) );
			thread.IsBackground = true;
			thread.Name = GetType().Name;
			thread.Start();
		}

		public bool ThreadRunning()
		{
			return thread != null && thread.IsAlive;
		}

		// wait for the thread to end
		public void Dispose()
		{
			if ( thread != null )
			{
				thread.Join();
				thread = null;
			}
		}

		// the work done on the thread
		protected abstract void Run();
	}
}

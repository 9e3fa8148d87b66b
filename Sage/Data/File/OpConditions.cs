using System;

namespace Sage.Data.File
{
	/// <summary>
	/// The conditions a validation run finds on the files of an operation.
	/// </summary>
	[Flags]
	public enum OpConditions
	{
		None = 0,
		// an incomplete data file: an empty .dat file
		Corrupt = 1,
		// the destination exists
		Overwrite = 2,
		// the destination volume has less free space than the files need
		NoSpace = 4,
		// the file or its destination is in use
		Locked = 8,
		// the validation run stopped on an error
		Validated = 16
	}

	/// <summary>
	/// A condition found on a file, or on the whole operation when Node is null.
	/// </summary>
	public class ConditionValidationEventArgs : EventArgs
	{
		private OpConditions condition;
		private IFileSystemNode node;

		public ConditionValidationEventArgs( OpConditions condition, IFileSystemNode node )
		{
			this.condition = condition;
			this.node = node;
		}

		public OpConditions Condition
		{
			get { return condition; }
		}

		public IFileSystemNode Node
		{
			get { return node; }
		}
	}

	public delegate void ConditionValidationHandler( object sender, ConditionValidationEventArgs args );
}

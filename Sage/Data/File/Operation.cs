using System;
using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// A file operation. A validation run finds the conditions of each file taking part; the
	/// resolution pages skip files or revalidate; an execution run does the work and journals
	/// every file. Both runs raise InvokeComplete at their end, from the thread they run on.
	/// </summary>
	public abstract class Operation
	{
		private const string ConditionsKey = "CONDITIONS";

		public event ConditionValidationHandler ConditionValidation;
		public event EventHandler InvokeComplete;

		private FileSet files = new FileSet();
		private FileSet destinations;
		private Journal journal = new Journal();
		private bool error;
		private bool noSpace;
		private volatile bool cancelled;

		public FileSet Files
		{
			get { return files; }
		}

		public Journal Journal
		{
			get { return journal; }
		}

		// what will be done
		public abstract string Summary { get; }

		// empty, or the warning the user must accept before the run
		public virtual string FinalWarning
		{
			get { return string.Empty; }
		}

		// no file that takes part is incomplete or in use, there is space and no error
		public bool Valid
		{
			get { return ! error && ! noSpace && ! HasConditions( OpConditions.Corrupt | OpConditions.Locked ); }
		}

		// the folder the files go to, or null when there is none
		protected virtual string DestinationFolder
		{
			get { return null; }
		}

		// the file read for a node
		protected virtual string SourceFile( IFileSystemNode node )
		{
			return node.Path;
		}

		// where a node goes, or null when the operation has no destination
		protected virtual string DestinationPath( IFileSystemNode node )
		{
			return null;
		}

		// fill Files from the operation's input
		protected virtual void BuildFiles()
		{
		}

		// the work of the execution run
		protected abstract void Run();

		public bool HasConditions( OpConditions conds )
		{
			if ( ( ( conds & OpConditions.NoSpace ) != 0 && noSpace ) || ( ( conds & OpConditions.Validated ) != 0 && error ) )
			{
				return true;
			}

			foreach ( IFileSystemNode node in files.Match( Match.NoSkip ) )
			{
				if ( ( GetConditions( node ) & conds ) != 0 || ( node.Destination != null && ( GetConditions( node.Destination ) & conds ) != 0 ) )
				{
					return true;
				}
			}
			return false;
		}

		// a new validation cycle
		public virtual void Reset()
		{
			cancelled = false;
			error = false;
			noSpace = false;
			destinations = null;
			foreach ( IFileSystemNode node in files )
			{
				node.Attributes.Remove( ConditionsKey );
				node.Destination = null;
			}
		}

		#region Validation

		// the validation run: the condition of each file, then the free space
		public void Validate()
		{
			error = false;
			try
			{
				if ( files.Count == 0 )
				{
					BuildFiles();
				}
				ComputeDestinationFiles();

				foreach ( IFileSystemNode node in files )
				{
					if ( cancelled )
					{
						break;
					}
					ValidateNode( node, OpConditions.Corrupt | OpConditions.Overwrite | OpConditions.Locked );
					RaiseConditions( node );
					if ( node.Destination != null )
					{
						RaiseConditions( node.Destination );
					}
				}

				if ( ! cancelled )
				{
					RevalidateFreeSpace();
					if ( noSpace )
					{
						OnConditionValidation( OpConditions.NoSpace, null );
					}
				}
			}
			catch ( Exception ex )
			{
				// the run stops on its first error
				error = true;
				journal.Failed( ex.Message );
				OnConditionValidation( OpConditions.Validated, null );
			}
			OnInvokeComplete();
		}

		public void Cancel()
		{
			cancelled = true;
		}

		public void Revalidate()
		{
			RevalidateCorruptData();
			RevalidateOverwrite();
			RevalidateFreeSpace();
			RevalidateInUse();
		}

		public void RevalidateCorruptData()
		{
			RevalidateFiles( OpConditions.Corrupt );
		}

		public void RevalidateOverwrite()
		{
			RevalidateFiles( OpConditions.Overwrite );
		}

		public void RevalidateInUse()
		{
			RevalidateFiles( OpConditions.Locked );
		}

		public void RevalidateFreeSpace()
		{
			noSpace = DestinationFolder != null && SpaceNeeded > SpaceFree;
		}

		// the bytes the files that take part need on the destination volume
		public virtual long SpaceNeeded
		{
			get
			{
				long needed = 0;
				foreach ( IFileSystemNode node in files.Match( Match.NoSkip ) )
				{
					needed += node.Size;
				}
				return needed;
			}
		}

		// the free bytes of the destination volume
		public long SpaceFree
		{
			get
			{
				try
				{
					return new DriveInfo( Path.GetPathRoot( Path.GetFullPath( DestinationFolder ) ) ).AvailableFreeSpace;
				}
				catch ( Exception )
				{
					return long.MaxValue;
				}
			}
		}

		private void RevalidateFiles( OpConditions conds )
		{
			ComputeDestinationFiles();
			foreach ( IFileSystemNode node in files )
			{
				ValidateNode( node, conds );
			}
		}

		// set the given conditions of a node and its destination afresh
		private void ValidateNode( IFileSystemNode node, OpConditions conds )
		{
			OpConditions found = GetConditions( node ) & ~conds;
			if ( ( conds & OpConditions.Corrupt ) != 0 && FileSystemNode.IsDataFile( node.Path ) && node.Size == 0 )
			{
				found |= OpConditions.Corrupt;
			}
			if ( ( conds & OpConditions.Locked ) != 0 && FileSystemNode.InUse( SourceFile( node ) ) )
			{
				found |= OpConditions.Locked;
			}
			node.Attributes[ ConditionsKey ] = found;

			if ( node.Destination != null )
			{
				string path = node.Destination.Path;
				found = GetConditions( node.Destination ) & ~conds;
				if ( ( conds & OpConditions.Overwrite ) != 0 && System.IO.File.Exists( path ) )
				{
					found |= OpConditions.Overwrite;
				}
				if ( ( conds & OpConditions.Locked ) != 0 && FileSystemNode.InUse( path ) )
				{
					found |= OpConditions.Locked;
				}
				node.Destination.Attributes[ ConditionsKey ] = found;
			}
		}

		private static OpConditions GetConditions( IFileSystemNode node )
		{
			object conditions = node.Attributes[ ConditionsKey ];
			return ( conditions == null ) ? OpConditions.None : (OpConditions)conditions;
		}

		private void RaiseConditions( IFileSystemNode node )
		{
			foreach ( OpConditions cond in new OpConditions[] { OpConditions.Corrupt, OpConditions.Overwrite, OpConditions.Locked } )
			{
				if ( ( GetConditions( node ) & cond ) != 0 )
				{
					OnConditionValidation( cond, node );
				}
			}
		}

		private void OnConditionValidation( OpConditions cond, IFileSystemNode node )
		{
			ConditionValidationHandler handler = ConditionValidation;
			if ( handler != null )
			{
				handler( this, new ConditionValidationEventArgs( cond, node ) );
			}
		}

		private void OnInvokeComplete()
		{
			EventHandler handler = InvokeComplete;
			if ( handler != null )
			{
				handler( this, EventArgs.Empty );
			}
		}

		#endregion

		#region Destinations

		// one destination node per file, in the same order; none when there is no destination
		public FileSet ComputeDestinationFiles()
		{
			if ( destinations == null )
			{
				destinations = new FileSet();
				foreach ( IFileSystemNode node in files )
				{
					string path = DestinationPath( node );
					if ( path != null )
					{
						node.Destination = new FileSystemNode( path, node.RelativePath, -1 );
						destinations.Add( node.Destination );
					}
				}
			}
			return destinations;
		}

		public void SyncDestinationSkipFlag()
		{
			ComputeDestinationFiles();
			foreach ( IFileSystemNode node in files )
			{
				if ( node.Destination != null )
				{
					node.Destination.Skip = node.Skip;
				}
			}
		}

		public void SyncSourceSkipFlag()
		{
			foreach ( IFileSystemNode node in files )
			{
				if ( node.Destination != null )
				{
					node.Skip = node.Destination.Skip;
				}
			}
		}

		#endregion

		#region Execution

		// the execution run
		public void Execute()
		{
			try
			{
				Run();
			}
			catch ( Exception ex )
			{
				journal.Failed( ex.Message );
			}
			OnInvokeComplete();
		}

		// the files that take part
		protected IFileSystemNode[] IncludedFiles
		{
			get { return files.Match( Match.Or( Match.DataFileNode, Match.FileNode ), Match.NoSkip ); }
		}

		// do the work for each file, journalling it done, skipped or failed
		protected void ForEachFile( string verb, Action<IFileSystemNode> action )
		{
			foreach ( IFileSystemNode node in files )
			{
				if ( node.Skip )
				{
					journal.Skipped( node.Path );
					continue;
				}

				try
				{
					action( node );
					string destination = ( node.Destination != null ) ? " to " + node.Destination.Path : string.Empty;
					journal.Done( string.Format( "{0} {1}{2}", verb, node.Path, destination ) );
				}
				catch ( Exception ex )
				{
					journal.Failed( string.Format( "Failed {0}: {1}", node.Path, ex.Message ) );
				}
			}
		}

		// the target of a node's destination, its folder made and an old file removed
		protected static string PrepareDestination( IFileSystemNode node )
		{
			string path = node.Destination.Path;
			if ( Path.GetFullPath( path ) == Path.GetFullPath( node.Path ) )
			{
				throw new IOException( "The file cannot be put onto itself." );
			}
			Directory.CreateDirectory( Path.GetDirectoryName( Path.GetFullPath( path ) ) );
			if ( System.IO.File.Exists( path ) )
			{
				System.IO.File.Delete( path );
			}
			return path;
		}

		// how many files take part, and their size
		protected string IncludedText
		{
			get
			{
				long size = 0;
				IFileSystemNode[] included = IncludedFiles;
				foreach ( IFileSystemNode node in included )
				{
					size += node.Size;
				}
				return string.Format( "{0} file(s), {1}", included.Length, FormatSize( size ) );
			}
		}

		// a size in words
		public static string FormatSize( long bytes )
		{
			return ( bytes < 1024 * 1024 ) ? string.Format( "{0:N0} KB", ( bytes + 1023 ) / 1024 ) : string.Format( "{0:N1} MB", bytes / ( 1024.0 * 1024.0 ) );
		}

		#endregion
	}
}

using System;

namespace Sage.Data.File
{
	/// <summary>
	/// A test that a node meets, for FileSet.Match.
	/// </summary>
	public class Match
	{
		// a data file: an .dat file
		public static readonly Match DataFileNode = new Match( delegate( IFileSystemNode node ) { return ! node.IsDirectory && FileSystemNode.IsDataFile( node.Path ); } );

		// a file that is not a data file
		public static readonly Match FileNode = new Match( delegate( IFileSystemNode node ) { return ! node.IsDirectory && ! FileSystemNode.IsDataFile( node.Path ); } );

		// a node that takes part
		public static readonly Match NoSkip = new Match( delegate( IFileSystemNode node ) { return ! node.Skip; } );

		private Predicate<IFileSystemNode> test;

		private Match( Predicate<IFileSystemNode> test )
		{
			this.test = test;
		}

		public bool IsMatch( IFileSystemNode node )
		{
			return test( node );
		}

		// a node that meets any of the tests
		public static Match Or( params Match[] matches )
		{
			return new Match( delegate( IFileSystemNode node ) { return Array.Exists( matches, delegate( Match match ) { return match.IsMatch( node ); } ); } );
		}
	}
}

using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// Move: puts each file under Destination, keeping the picked folder's name, and removes it
	/// from its source.
	/// </summary>
	public class MoveOp : CopyOp
	{
		public override string Summary
		{
			get { return string.Format( "Move {0} to {1}.", IncludedText, Destination ); }
		}

		// a move within one volume needs no space
		public override long SpaceNeeded
		{
			get
			{
				string volume = Path.GetPathRoot( Path.GetFullPath( Destination ) );
				foreach ( IFileSystemNode node in Files.Match( Match.NoSkip ) )
				{
					if ( Path.GetPathRoot( Path.GetFullPath( node.Path ) ) != volume )
					{
						return base.SpaceNeeded;
					}
				}
				return 0;
			}
		}

		protected override void Run()
		{
			ForEachFile( "Moved", delegate( IFileSystemNode node )
			{
				System.IO.File.Move( node.Path, PrepareDestination( node ) );
			} );
			RemoveEmptyFolders();
		}
	}
}

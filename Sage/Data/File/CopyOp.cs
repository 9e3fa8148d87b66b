/*
 * Copies each file taking part into Destination, keeping the picked folder's name, and journals
 * each copy through ForEachFile.
 */
using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// Copy: puts each file under Destination, keeping the picked folder's name.
	/// </summary>
	public class CopyOp : IncludeOp
	{
		private string destination = string.Empty;

		public string Destination
		{
			get { return destination; }
			set { destination = value; }
		}

		public override string Summary
		{
			get { return string.Format( "Copy {0} to {1}.", IncludedText, destination ); }
		}

		protected override string DestinationFolder
		{
			// An empty Destination gives null, which makes RevalidateFreeSpace skip the space
			// check.
			get { return ( destination.Length == 0 ) ? null : destination; }
		}

		/// <summary>
		/// A file C:\a\docs\x.txt from the picked folder C:\a\docs has the relative path
		/// docs\x.txt, so with Destination D:\bak it goes to D:\bak\docs\x.txt.
		/// </summary>
		protected override string DestinationPath( IFileSystemNode node )
		{
			return Path.Combine( destination, node.RelativePath );
		}

		protected override void Run()
		{
			ForEachFile( "Copied", delegate( IFileSystemNode node )
			{
				System.IO.File.Copy( node.Path, PrepareDestination( node ) );
			} );
		}
	}
}

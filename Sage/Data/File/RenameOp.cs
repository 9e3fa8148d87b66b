using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// Rename: gives Source the new file name Destination, in its own folder.
	/// </summary>
	public class RenameOp : Operation
	{
		private string source = string.Empty;
		private string destination = string.Empty;

		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		// the new file name
		public string Destination
		{
			get { return destination; }
			set { destination = value; }
		}

		public override string Summary
		{
			get { return string.Format( "Rename {0} to {1}.", source, destination ); }
		}

		// the file is found again in the next validation run
		public override void Reset()
		{
			base.Reset();
			Files.Clear();
		}

		protected override void BuildFiles()
		{
			if ( ! System.IO.File.Exists( source ) )
			{
				throw new FileNotFoundException( string.Format( "The file {0} cannot be found.", source ) );
			}
			Files.Add( new FileSystemNode( source ) );
		}

		protected override string DestinationPath( IFileSystemNode node )
		{
			return Path.Combine( Path.GetDirectoryName( source ), destination );
		}

		protected override void Run()
		{
			ForEachFile( "Renamed", delegate( IFileSystemNode node )
			{
				System.IO.File.Move( node.Path, PrepareDestination( node ) );
			} );
		}
	}
}

using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Sage.Data.File
{
	/// <summary>
	/// Backup: writes the files into a zip archive, each entry relative to its picked folder's
	/// parent, with the archive comment.
	/// </summary>
	public class ArchiveOp : IncludeOp
	{
		private string archiveName = string.Empty;
		private string comment = string.Empty;

		public string ArchiveName
		{
			get { return archiveName; }
			set { archiveName = value; }
		}

		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public override string Summary
		{
			get { return string.Format( "Back up {0} to the archive {1}.", IncludedText, archiveName ); }
		}

		protected override string DestinationFolder
		{
			get { return ( archiveName.Length == 0 ) ? null : Path.GetDirectoryName( Path.GetFullPath( archiveName ) ); }
		}

		protected override void Run()
		{
			// the archive is written only once a file takes part
			ZipOutputStream zip = null;
			try
			{
				ForEachFile( "Backed up", delegate( IFileSystemNode node )
				{
					using ( FileStream input = System.IO.File.OpenRead( node.Path ) )
					{
						if ( zip == null )
						{
							zip = new ZipOutputStream( System.IO.File.Create( archiveName ) );
							zip.SetComment( comment );
						}
						ZipEntry entry = new ZipEntry( ZipEntry.CleanName( node.RelativePath ) );
						entry.DateTime = System.IO.File.GetLastWriteTime( node.Path );
						zip.PutNextEntry( entry );
						input.CopyTo( zip );
						zip.CloseEntry();
					}
				} );
			}
			finally
			{
				if ( zip != null )
				{
					zip.Close();
				}
			}
		}
	}
}

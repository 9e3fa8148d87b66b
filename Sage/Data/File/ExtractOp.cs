/*
 * Restores a zip archive under Destination. Setting ArchiveName reads the archive's file entries
 * into Files, using each entry name as both path and relative path. Run reopens the archive and
 * writes each entry that is not skipped to its destination.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Sage.Data.File
{
	/// <summary>
	/// Restore: extracts the archive's entries under Destination. The entries and the comment
	/// are read as soon as ArchiveName is set.
	/// </summary>
	public class ExtractOp : Operation
	{
		private string archiveName = string.Empty;
		private string comment = string.Empty;
		private string destination = string.Empty;

		public string ArchiveName
		{
			get { return archiveName; }
			set
			{
				archiveName = value;
				ReadArchive();
			}
		}

		public string Comment
		{
			get { return comment; }
		}

		public string Destination
		{
			get { return destination; }
			set { destination = value; }
		}

		public override string Summary
		{
			get { return string.Format( "Restore {0} from the archive {1} to {2}.", IncludedText, archiveName, destination ); }
		}

		protected override string DestinationFolder
		{
			get { return ( destination.Length == 0 ) ? null : destination; }
		}

		/// <summary>
		/// Validation's Locked check tests the archive file itself, because an entry has no file of
		/// its own on disk.
		/// </summary>
		protected override string SourceFile( IFileSystemNode node )
		{
			return archiveName;
		}

		protected override string DestinationPath( IFileSystemNode node )
		{
			// Entry names use '/', so it is turned into the local separator before joining;
			// docs/x.txt under D:\out gives D:\out\docs\x.txt.
			return Path.Combine( destination, node.RelativePath.Replace( '/', Path.DirectorySeparatorChar ) );
		}

		// a missing or unreadable archive leaves the entries and the comment empty
		private void ReadArchive()
		{
			// Cleared first so that a new archive never adds to the previous one's entries.
			Files.Clear();
			comment = string.Empty;
			try
			{
				using ( ZipFile zip = new ZipFile( archiveName ) )
				{
					comment = zip.ZipFileComment;
					foreach ( ZipEntry entry in zip )
					{
						if ( entry.IsFile )
						{
							// Folder entries are left out. The size is fixed, so Size never reads
							// the disk for an entry name.
							Files.Add( new FileSystemNode( entry.Name, entry.Name, entry.Size ) );
						}
					}
				}
			}
			catch ( Exception )
			{
				// A failure partway through would leave only part of the entries, so both are
				// emptied again.
				Files.Clear();
				comment = string.Empty;
			}
		}

		protected override void Run()
		{
			using ( ZipFile zip = new ZipFile( archiveName ) )
			{
				ForEachFile( "Restored", delegate( IFileSystemNode node )
				{
					ZipEntry entry = zip.GetEntry( node.Path );
					string target = PrepareDestination( node );
					using ( Stream input = zip.GetInputStream( entry ) )
					using ( FileStream output = System.IO.File.Create( target ) )
					{
						input.CopyTo( output );
					}
				} );
			}
		}
	}
}

using System;
using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// An operation on picked files and folders: Files are the files of Include, its folders
	/// expanded, less those of Exclude.
	/// </summary>
	public abstract class IncludeOp : Operation
	{
		private static readonly char[] Separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

		private FileSet include = new FileSet();
		private FileSet exclude = new FileSet();

		public FileSet Include
		{
			get { return include; }
		}

		public FileSet Exclude
		{
			get { return exclude; }
		}

		// Files is rebuilt from Include and Exclude in the next validation run
		public override void Reset()
		{
			base.Reset();
			Files.Clear();
		}

		protected override void BuildFiles()
		{
			foreach ( IFileSystemNode item in include )
			{
				string path = item.Path.TrimEnd( Separators );
				string parent = Path.GetDirectoryName( path ) ?? string.Empty;

				if ( Directory.Exists( path ) )
				{
					string[] found = Directory.GetFiles( path, "*", SearchOption.AllDirectories );
					Array.Sort( found, StringComparer.Ordinal );
					foreach ( string file in found )
					{
						AddFile( file, parent );
					}
				}
				else if ( System.IO.File.Exists( path ) )
				{
					AddFile( path, parent );
				}
				else
				{
					throw new FileNotFoundException( string.Format( "The file or folder {0} cannot be found.", item.Path ) );
				}
			}
		}

		private void AddFile( string path, string parent )
		{
			foreach ( IFileSystemNode node in exclude )
			{
				string excluded = node.Path.TrimEnd( Separators );
				if ( path == excluded || path.StartsWith( excluded + Path.DirectorySeparatorChar, StringComparison.Ordinal ) )
				{
					return;
				}
			}
			foreach ( IFileSystemNode node in Files )
			{
				if ( node.Path == path )
				{
					return;
				}
			}
			Files.Add( new FileSystemNode( path, path.Substring( parent.Length ).TrimStart( Separators ), -1 ) );
		}

		// remove the picked folders that the run has emptied
		protected void RemoveEmptyFolders()
		{
			foreach ( IFileSystemNode item in include )
			{
				if ( Directory.Exists( item.Path ) && Directory.GetFiles( item.Path, "*", SearchOption.AllDirectories ).Length == 0 )
				{
					Directory.Delete( item.Path, true );
				}
			}
		}
	}
}

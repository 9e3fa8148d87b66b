using System;
using System.Collections;
using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// A file or folder on disk, or an entry of an archive (whose size is fixed).
	/// </summary>
	public class FileSystemNode : IFileSystemNode
	{
		private string path;
		private string relativePath;
		private long size;
		private bool skip;
		private Hashtable attributes = new Hashtable();
		private IFileSystemNode destination;

		public FileSystemNode( string path ) : this( path, System.IO.Path.GetFileName( path ), -1 )
		{
		}

		// a size of -1 is read from the disk each time it is asked for
		public FileSystemNode( string path, string relativePath, long size )
		{
			this.path = path;
			this.relativePath = relativePath;
			this.size = size;
		}

		public string Path
		{
			get { return path; }
		}

		public string RelativePath
		{
			get { return relativePath; }
		}

		public bool IsDirectory
		{
			get { return size < 0 && Directory.Exists( path ); }
		}

		public long Size
		{
			get
			{
				if ( size >= 0 )
				{
					return size;
				}
				return System.IO.File.Exists( path ) ? new FileInfo( path ).Length : 0;
			}
		}

		public bool Skip
		{
			get { return skip; }
			set { skip = value; }
		}

		public IDictionary Attributes
		{
			get { return attributes; }
		}

		public IFileSystemNode Destination
		{
			get { return destination; }
			set { destination = value; }
		}

		// a data file has the extension .dat, in any case
		public static bool IsDataFile( string path )
		{
			return string.Compare( FileSystemName.CreateFileName( path ).Extension, ".dat", true ) == 0;
		}

		// A file is in use when it cannot be opened alone, or when another process holds a lock on it.
		public static bool InUse( string path )
		{
			if ( ! System.IO.File.Exists( path ) )
			{
				return false;
			}

			try
			{
				using ( FileStream stream = new FileStream( path, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
				{
					long length = Math.Max( 1, stream.Length );
					stream.Lock( 0, length );
					stream.Unlock( 0, length );
				}
				return false;
			}
			catch ( IOException )
			{
				return true;
			}
			catch ( UnauthorizedAccessException )
			{
				// a read-only file can still be read
				return false;
			}
		}
	}
}

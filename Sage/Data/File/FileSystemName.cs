using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// The parts of a file name.
	/// </summary>
	public class FileSystemName
	{
		private string name;

		private FileSystemName( string name )
		{
			this.name = name;
		}

		public static FileSystemName CreateFileName( string name )
		{
			return new FileSystemName( name );
		}

		// the extension with its dot, or empty
		public string Extension
		{
			get { return Path.GetExtension( name ); }
		}

		// the name with its extension, without its folder
		public string BasenameExt
		{
			get { return Path.GetFileName( name ); }
		}
	}
}

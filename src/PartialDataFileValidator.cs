using System.IO;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Refuses an incomplete data file: a data file that exists and is empty.
	/// Folders, other files and missing paths are accepted.
	/// </summary>
	public class PartialDataFileValidator : IValidator
	{
		public string Validate( string path )
		{
			if ( FileSystemNode.IsDataFile( path ) && File.Exists( path ) && new FileInfo( path ).Length == 0 )
			{
				return string.Format( "The data file {0} is incomplete.", path );
			}
			return null;
		}
	}
}

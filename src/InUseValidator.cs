using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Refuses a file that is in use.
	/// </summary>
	public class InUseValidator : IValidator
	{
		public string Validate( string path )
		{
			if ( FileSystemNode.InUse( path ) )
			{
				return string.Format( "The file {0} is in use.", path );
			}
			return null;
		}
	}
}

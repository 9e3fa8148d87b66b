using System;
using System.IO;

namespace Sage.Configuration
{
	/// <summary>
	/// Resolves the program's own URLs to file paths.
	/// </summary>
	public class Paths
	{
		private const string ProgramScheme = "tsPath://";

		// "tsPath://X" is X under the program's folder; anything else cannot be resolved
		public static string ResolveUrl( string url )
		{
			if ( url == null || ! url.StartsWith( ProgramScheme, StringComparison.OrdinalIgnoreCase ) )
			{
				return null;
			}

			string relative = url.Substring( ProgramScheme.Length ).Replace( '/', Path.DirectorySeparatorChar );
			return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, relative );
		}
	}
}

using System.Collections;

namespace Sage.Data.File
{
	/// <summary>
	/// A file or folder taking part in an operation, or an entry of an archive.
	/// </summary>
	public interface IFileSystemNode
	{
		// the full path, or the entry name in an archive
		string Path { get; }

		// the path below the picked folder's parent (a picked file's own name)
		string RelativePath { get; }

		bool IsDirectory { get; }

		long Size { get; }

		// a skipped node takes no part in the operation
		bool Skip { get; set; }

		// "CONDITIONS" holds the node's OpConditions
		IDictionary Attributes { get; }

		// where the operation puts the file, once known
		IFileSystemNode Destination { get; set; }
	}
}

/*
 * Deletes each file taking part and journals each one, then removes the picked folders the
 * deletions left without files.
 */
namespace Sage.Data.File
{
	/// <summary>
	/// Delete: removes the files for good.
	/// </summary>
	public class DeleteOp : IncludeOp
	{
		public override string Summary
		{
			get { return string.Format( "Delete {0}.", IncludedText ); }
		}

		public override string FinalWarning
		{
			get { return "The files will be deleted permanently. They cannot be restored unless they were backed up."; }
		}

		protected override void Run()
		{
			ForEachFile( "Deleted", delegate( IFileSystemNode node )
			{
				System.IO.File.Delete( node.Path );
			} );
			// This runs after the loop, so a folder is tested only after all of its files are
			// gone.
			RemoveEmptyFolders();
		}
	}
}

using System.IO;
using System.Windows.Forms;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The checks and the folder dialog of the pages' destination folder boxes.
	/// </summary>
	public static class DestinationFolder
	{
		// why a destination folder is refused, or null
		public static string Error( string folder, IValidator validator )
		{
			if ( folder.Trim().Length == 0 )
			{
				return "Enter a destination folder.";
			}
			if ( ! Directory.Exists( folder ) )
			{
				return string.Format( "The destination folder {0} does not exist.", folder );
			}
			return ( validator != null ) ? validator.Validate( folder ) : null;
		}

		// let the user pick the folder of a box
		public static void Browse( Control owner, TextBox box, string description )
		{
			using ( FolderBrowserDialog dialog = new FolderBrowserDialog() )
			{
				dialog.Description = description;
				if ( Directory.Exists( box.Text ) )
				{
					dialog.SelectedPath = box.Text;
				}
				if ( dialog.ShowDialog( owner ) == DialogResult.OK && dialog.SelectedPath.Length > 0 )
				{
					box.Text = dialog.SelectedPath;
				}
			}
		}
	}
}

/*
 * Shows an operation's space needed on the destination drive beside the space free there, with
 * instructions for making room. Reset stores the operation that RefreshFreeSpaceText reads, so
 * Reset must come first, and both figures are formatted by Operation.FormatSize.
 */
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The free space page: the space the operation needs on the destination drive and the
	/// space free there.
	/// </summary>
	public class FreeSpaceResolution : UserControl
	{
		private Label neededLabel;
		private Label freeLabel;
		private Label instructionsLabel;

		private Operation operation;

		public FreeSpaceResolution()
		{
			InitializeComponent();
		}

		// show the figures of the operation; null clears them
		public void Reset( Operation op )
		{
			operation = op;
			if ( operation == null )
			{
				neededLabel.Text = string.Empty;
				freeLabel.Text = string.Empty;
				instructionsLabel.Text = string.Empty;
				return;
			}

			instructionsLabel.Text = "Free some space on the destination drive, or skip some files so that less space is needed. Then click [Next] to continue.";
			RefreshFreeSpaceText();
		}

		// read the space needed and the space free again
		public void RefreshFreeSpaceText()
		{
			// Before any Reset, or after Reset( null ), the labels are left as they are, which is
			// empty after a null reset.
			if ( operation != null )
			{
				neededLabel.Text = "Space needed: " + Operation.FormatSize( operation.SpaceNeeded );
				freeLabel.Text = "Space free: " + Operation.FormatSize( operation.SpaceFree );
			}
		}

		private void InitializeComponent()
		{
			this.neededLabel = new Label();
			this.freeLabel = new Label();
			this.instructionsLabel = new Label();
			this.SuspendLayout();
			// 
			// neededLabel
			// 
			this.neededLabel.Location = new Point( 0, 8 );
			this.neededLabel.Name = "neededLabel";
			this.neededLabel.Size = new Size( 300, 20 );
			// 
			// freeLabel
			// 
			this.freeLabel.Location = new Point( 0, 32 );
			this.freeLabel.Name = "freeLabel";
			this.freeLabel.Size = new Size( 300, 20 );
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.instructionsLabel.Location = new Point( 0, 64 );
			this.instructionsLabel.Name = "instructionsLabel";
			this.instructionsLabel.Size = new Size( 618, 40 );
			// 
			// FreeSpaceResolution
			// 
			this.Controls.Add( this.neededLabel );
			this.Controls.Add( this.freeLabel );
			this.Controls.Add( this.instructionsLabel );
			this.Name = "FreeSpaceResolution";
			this.Size = new Size( 618, 321 );
			this.ResumeLayout( false );
		}
	}
}

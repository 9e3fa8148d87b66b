/*
 * Takes the path of an archive to read and shows its comment in a read-only box, refreshed on
 * every change of the path box. Error tests the path for emptiness and existence, then opens it
 * with an ExtractOp. It refuses the archive when neither a file nor a comment comes back, and only
 * then asks the optional validator. Valid and ValidationError both run Error and mark the box. The
 * path box offers and saves autocomplete values under a fixed category.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The archive a restore reads, with its comment shown as it is picked.
	/// </summary>
	public class SelectArchive : UserControl
	{
		private const string AutoCompleteCategory = "SelectArchive";

		private System.ComponentModel.IContainer components;
		private Label archiveLabel;
		private TextBox archiveBox;
		private Button browseButton;
		private Label commentLabel;
		private TextBox commentBox;
		private ErrorProvider errorProvider;

		private IValidator archiveValidator;

		public SelectArchive()
		{
			InitializeComponent();
			AutoComplete.Attach( archiveBox, AutoCompleteCategory );
		}

		public string ArchiveName
		{
			get { return archiveBox.Text; }
			set { archiveBox.Text = value; }
		}

		public string ArchiveComment
		{
			get { return commentBox.Text; }
			set { commentBox.Text = value; }
		}

		// asked of the archive; null accepts every archive
		public IValidator ArchiveValidator
		{
			get { return archiveValidator; }
			set { archiveValidator = value; }
		}

		// an archive that exists, can be read and that the validator accepts
		public bool Valid
		{
			get { return Error() == null; }
		}

		public string ValidationError
		{
			get { return Error() ?? ""; }
		}

		public void SaveAutoComplete()
		{
			AutoComplete.Save( archiveBox, AutoCompleteCategory );
		}

		public void ClearValidationErrors()
		{
			errorProvider.SetError( archiveBox, "" );
		}

		// the reason the archive is refused, or null; the box is marked with it
		private string Error()
		{
			string path = ArchiveName;
			string error = null;
			// Only the emptiness test trims; File.Exists and the ExtractOp get the text as typed.
			if ( path.Trim().Length == 0 )
			{
				error = "Enter the archive to restore.";
			}
			else if ( ! File.Exists( path ) )
			{
				error = string.Format( "The archive {0} does not exist.", path );
			}
			else
			{
				// the engine reads no entry and no comment from an archive it cannot open
				ExtractOp op = new ExtractOp();
				op.ArchiveName = path;
				// An archive with no files but a comment counts as readable, as does one with
				// files and no comment; only one that gives neither is refused.
				if ( op.Files.Count == 0 && op.Comment.Length == 0 )
				{
					error = string.Format( "The archive {0} cannot be read.", path );
				}
				else if ( archiveValidator != null )
				{
					error = archiveValidator.Validate( path );
				}
			}
			errorProvider.SetError( archiveBox, error ?? "" );
			return error;
		}

		// the comment of the archive named in the box, empty when it cannot be read
		private void archiveBox_TextChanged( object sender, EventArgs e )
		{
			string comment = "";
			// Every change of the text that names an existing file opens it to read the comment; a
			// path that does not exist clears the comment.
			if ( File.Exists( ArchiveName ) )
			{
				ExtractOp op = new ExtractOp();
				op.ArchiveName = ArchiveName;
				comment = op.Comment;
			}
			ArchiveComment = comment;
		}

		private void browseButton_Click( object sender, EventArgs e )
		{
			using ( OpenFileDialog dialog = new OpenFileDialog() )
			{
				// The first filter, zip archives, is shown by default; the second lets any file be
				// picked.
				dialog.Filter = "Zip archives (*.zip)|*.zip|All files (*.*)|*.*";
				dialog.Title = "Select the Archive";
				if ( File.Exists( ArchiveName ) )
				{
					dialog.FileName = ArchiveName;
				}
				if ( dialog.ShowDialog( this ) == DialogResult.OK )
				{
					// the comment follows through TextChanged
					ArchiveName = dialog.FileName;
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.archiveLabel = new Label();
			this.archiveBox = new TextBox();
			this.browseButton = new Button();
			this.commentLabel = new Label();
			this.commentBox = new TextBox();
			this.errorProvider = new ErrorProvider( this.components );
			this.SuspendLayout();
			// 
			// archiveLabel
			// 
			this.archiveLabel.AutoSize = true;
			this.archiveLabel.Location = new System.Drawing.Point( 0, 11 );
			this.archiveLabel.Name = "archiveLabel";
			this.archiveLabel.TabIndex = 0;
			this.archiveLabel.Text = "Archive:";
			// 
			// archiveBox
			// 
			this.archiveBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.archiveBox.Location = new System.Drawing.Point( 100, 8 );
			this.archiveBox.Name = "archiveBox";
			this.archiveBox.Size = new System.Drawing.Size( 364, 20 );
			this.archiveBox.TabIndex = 1;
			this.archiveBox.TextChanged += new EventHandler( this.archiveBox_TextChanged );
			// 
			// browseButton
			// 
			this.browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.browseButton.Location = new System.Drawing.Point( 496, 6 );
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size( 100, 24 );
			this.browseButton.TabIndex = 2;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new EventHandler( this.browseButton_Click );
			// 
			// commentLabel
			// 
			this.commentLabel.AutoSize = true;
			this.commentLabel.Location = new System.Drawing.Point( 0, 45 );
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.TabIndex = 3;
			this.commentLabel.Text = "Comment:";
			// 
			// commentBox
			// 
			this.commentBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.commentBox.Location = new System.Drawing.Point( 100, 42 );
			this.commentBox.Multiline = true;
			this.commentBox.Name = "commentBox";
			this.commentBox.ReadOnly = true;
			this.commentBox.ScrollBars = ScrollBars.Vertical;
			this.commentBox.Size = new System.Drawing.Size( 496, 271 );
			this.commentBox.TabIndex = 4;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// SelectArchive
			// 
			// sized before its anchored children are added
			this.Name = "SelectArchive";
			this.Size = new System.Drawing.Size( 618, 321 );
			this.Controls.Add( this.archiveLabel );
			this.Controls.Add( this.archiveBox );
			this.Controls.Add( this.browseButton );
			this.Controls.Add( this.commentLabel );
			this.Controls.Add( this.commentBox );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}

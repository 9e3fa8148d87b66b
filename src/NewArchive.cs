/*
 * Collects the folder, file name and comment of the archive to be written, and checks them.
 * ArchiveName joins the folder and name boxes into one path and splits a given path back into
 * them. Valid and ValidationError both run Error, which marks each failing box through the error
 * provider. Error checks the folder through DestinationFolder.Error, and checks the name for
 * emptiness, bad characters and an existing entry at the joined path. The folder box offers and
 * saves autocomplete values under one fixed category.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The archive a backup writes: its folder, its name and its comment.
	/// </summary>
	public class NewArchive : UserControl
	{
		private const string AutoCompleteCategory = "NewArchive";

		private System.ComponentModel.IContainer components;
		private Label folderLabel;
		private TextBox folderBox;
		private Button browseButton;
		private Label nameLabel;
		private TextBox nameBox;
		private Label commentLabel;
		private TextBox commentBox;
		private ErrorProvider errorProvider;

		private IValidator destinationValidator;

		public NewArchive()
		{
			InitializeComponent();
			AutoComplete.Attach( folderBox, AutoCompleteCategory );
		}

		// the full path of the archive, ".zip" added to a name without extension; empty when
		// both boxes are
		public string ArchiveName
		{
			get
			{
				string folder = folderBox.Text.Trim();
				string name = nameBox.Text.Trim();
				// A name with any dot counts as having an extension: "data" becomes "data.zip",
				// while "data.bak" and "a.b" stay as they are.
				if ( name.Length > 0 && name.IndexOf( '.' ) < 0 )
				{
					name += ".zip";
				}

				// joined by hand, so text with bad characters does not throw; a folder alone keeps
				// its separator, so that it is split back into the folder box
				if ( folder.Length == 0 || folder.EndsWith( Path.DirectorySeparatorChar.ToString() ) || folder.EndsWith( Path.AltDirectorySeparatorChar.ToString() ) )
				{
					return folder + name;
				}
				return folder + Path.DirectorySeparatorChar + name;
			}
			set
			{
				// split at the last separator by hand, so a path with bad characters does not throw
				string path = value ?? "";
				// For "/backup/x.zip" last is 7, giving the folder "/backup" and the name "x.zip";
				// for "/x.zip" last is 0 and the folder is empty, so the root keeps its separator
				// as "/". A path without any separator goes whole into the name box.
				int last = path.LastIndexOfAny( new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar } );
				string folder = ( last < 0 ) ? "" : path.Substring( 0, last );
				if ( last >= 0 && ( folder.Length == 0 || folder.EndsWith( Path.VolumeSeparatorChar.ToString() ) ) )
				{
					// a root keeps its separator
					folder = path.Substring( 0, last + 1 );
				}
				folderBox.Text = folder;
				nameBox.Text = path.Substring( last + 1 );
			}
		}

		public string ArchiveComment
		{
			get { return commentBox.Text; }
			set { commentBox.Text = value; }
		}

		// asked of the destination folder; null accepts every folder
		public IValidator DestinationValidator
		{
			get { return destinationValidator; }
			set { destinationValidator = value; }
		}

		public bool Valid
		{
			get { return Error() == null; }
		}

		public string ValidationError
		{
			get { return Error() ?? ""; }
		}

		public void Reset()
		{
			folderBox.Text = "";
			nameBox.Text = "";
			commentBox.Text = "";
			ClearValidationErrors();
		}

		public void SaveAutoComplete()
		{
			AutoComplete.Save( folderBox, AutoCompleteCategory );
		}

		public void ClearValidationErrors()
		{
			errorProvider.SetError( folderBox, "" );
			errorProvider.SetError( nameBox, "" );
		}

		// the first reason the archive is refused, or null; each failing box is marked
		private string Error()
		{
			string folder = folderBox.Text.Trim();
			string name = nameBox.Text.Trim();

			// The folder is checked even when the name fails, so both boxes get their marks in one
			// pass.
			string folderError = DestinationFolder.Error( folder, destinationValidator );

			string nameError = null;
			if ( name.Length == 0 )
			{
				nameError = "Enter an archive name.";
			}
			else if ( name.IndexOfAny( Path.GetInvalidFileNameChars() ) >= 0 )
			{
				nameError = string.Format( "The archive name {0} contains characters that are not allowed in a file name.", name );
			}
			else if ( folderError == null && ( File.Exists( ArchiveName ) || Directory.Exists( ArchiveName ) ) )
			{
				nameError = string.Format( "The archive {0} already exists.", ArchiveName );
			}

			errorProvider.SetError( folderBox, folderError ?? "" );
			errorProvider.SetError( nameBox, nameError ?? "" );
			// A folder error is reported before a name error, though both boxes are marked.
			return folderError ?? nameError;
		}

		private void browseButton_Click( object sender, EventArgs e )
		{
			DestinationFolder.Browse( this, folderBox, "Select the folder for the archive." );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.folderLabel = new Label();
			this.folderBox = new TextBox();
			this.browseButton = new Button();
			this.nameLabel = new Label();
			this.nameBox = new TextBox();
			this.commentLabel = new Label();
			this.commentBox = new TextBox();
			this.errorProvider = new ErrorProvider( this.components );
			this.SuspendLayout();
			// 
			// folderLabel
			// 
			this.folderLabel.AutoSize = true;
			this.folderLabel.Location = new System.Drawing.Point( 0, 11 );
			this.folderLabel.Name = "folderLabel";
			this.folderLabel.TabIndex = 0;
			this.folderLabel.Text = "Destination:";
			// 
			// folderBox
			// 
			this.folderBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.folderBox.Location = new System.Drawing.Point( 100, 8 );
			this.folderBox.Name = "folderBox";
			this.folderBox.Size = new System.Drawing.Size( 364, 20 );
			this.folderBox.TabIndex = 1;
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
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point( 0, 45 );
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 3;
			this.nameLabel.Text = "Archive name:";
			// 
			// nameBox
			// 
			this.nameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.nameBox.Location = new System.Drawing.Point( 100, 42 );
			this.nameBox.Name = "nameBox";
			this.nameBox.Size = new System.Drawing.Size( 364, 20 );
			this.nameBox.TabIndex = 4;
			// 
			// commentLabel
			// 
			this.commentLabel.AutoSize = true;
			this.commentLabel.Location = new System.Drawing.Point( 0, 79 );
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.TabIndex = 5;
			this.commentLabel.Text = "Comment:";
			// 
			// commentBox
			// 
			this.commentBox.AcceptsReturn = true;
			this.commentBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.commentBox.Location = new System.Drawing.Point( 100, 76 );
			// a zip comment holds at most 65535 bytes
			this.commentBox.MaxLength = 16000;
			this.commentBox.Multiline = true;
			this.commentBox.Name = "commentBox";
			this.commentBox.ScrollBars = ScrollBars.Vertical;
			this.commentBox.Size = new System.Drawing.Size( 496, 237 );
			this.commentBox.TabIndex = 6;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// NewArchive
			// 
			// sized before its anchored children are added
			this.Name = "NewArchive";
			this.Size = new System.Drawing.Size( 618, 321 );
			this.Controls.Add( this.folderLabel );
			this.Controls.Add( this.folderBox );
			this.Controls.Add( this.browseButton );
			this.Controls.Add( this.nameLabel );
			this.Controls.Add( this.nameBox );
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

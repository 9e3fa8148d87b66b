/*
 * Collects an existing file and the new name it should take, and checks both. Valid and
 * ValidationError each run Error, which tests the source box, then the name box. Error marks each
 * failing box through the error provider and returns the source error first. The browse button
 * fills the source box from an open-file dialog, which starts at the current file when it exists.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The file to rename and its new name, in the same folder.
	/// </summary>
	public class RenameSelection : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Label sourceLabel;
		private TextBox sourceBox;
		private Button browseButton;
		private Label newNameLabel;
		private TextBox newNameBox;
		private ErrorProvider errorProvider;

		private IValidator sourceValidator;

		public RenameSelection()
		{
			InitializeComponent();
		}

		public string SourceFile
		{
			get { return sourceBox.Text; }
			set { sourceBox.Text = value; }
		}

		public string NewFileName
		{
			get { return newNameBox.Text; }
			set { newNameBox.Text = value; }
		}

		// asked of the file to rename; null accepts every file
		public IValidator SourceValidator
		{
			get { return sourceValidator; }
			set { sourceValidator = value; }
		}

		public bool Valid
		{
			get { return Error() == null; }
		}

		public string ValidationError
		{
			get { return Error() ?? ""; }
		}

		public void ClearValidationErrors()
		{
			errorProvider.SetError( sourceBox, "" );
			errorProvider.SetError( newNameBox, "" );
		}

		/// <summary>
		/// Puts the cursor in the new-name box with its text selected, so typing replaces it whole.
		/// </summary>
		public void SetFocusInNewFileNameControl()
		{
			newNameBox.Focus();
			newNameBox.SelectAll();
		}

		// the first reason the rename is refused, or null; each failing box is marked
		private string Error()
		{
			string source = SourceFile;
			string sourceError = null;
			// Only the emptiness test trims; the untrimmed text goes to File.Exists and the
			// validator.
			if ( source.Trim().Length == 0 )
			{
				sourceError = "Enter the file to rename.";
			}
			else if ( ! File.Exists( source ) )
			{
				sourceError = string.Format( "The file {0} does not exist.", source );
			}
			else if ( sourceValidator != null )
			{
				sourceError = sourceValidator.Validate( source );
			}

			string name = NewFileName;
			string nameError = null;
			if ( name.Trim().Length == 0 )
			{
				nameError = "Enter a new file name.";
			}
			else if ( name.IndexOfAny( Path.GetInvalidFileNameChars() ) >= 0 )
			{
				nameError = string.Format( "The new file name {0} contains characters that are not allowed in a file name.", name );
			}
			else if ( sourceError == null && string.Equals( name, Path.GetFileName( source ), StringComparison.Ordinal ) )
			{
				nameError = "The new file name is the same as the old one.";
			}

			errorProvider.SetError( sourceBox, sourceError ?? "" );
			errorProvider.SetError( newNameBox, nameError ?? "" );
			return sourceError ?? nameError;
		}

		private void browseButton_Click( object sender, EventArgs e )
		{
			using ( OpenFileDialog dialog = new OpenFileDialog() )
			{
				dialog.Title = "Select the File to Rename";
				if ( File.Exists( SourceFile ) )
				{
					dialog.FileName = SourceFile;
				}
				if ( dialog.ShowDialog( this ) == DialogResult.OK )
				{
					SourceFile = dialog.FileName;
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.sourceLabel = new Label();
			this.sourceBox = new TextBox();
			this.browseButton = new Button();
			this.newNameLabel = new Label();
			this.newNameBox = new TextBox();
			this.errorProvider = new ErrorProvider( this.components );
			this.SuspendLayout();
			// 
			// sourceLabel
			// 
			this.sourceLabel.AutoSize = true;
			this.sourceLabel.Location = new System.Drawing.Point( 0, 11 );
			this.sourceLabel.Name = "sourceLabel";
			this.sourceLabel.TabIndex = 0;
			this.sourceLabel.Text = "File to rename:";
			// 
			// sourceBox
			// 
			this.sourceBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.sourceBox.Location = new System.Drawing.Point( 100, 8 );
			this.sourceBox.Name = "sourceBox";
			this.sourceBox.Size = new System.Drawing.Size( 364, 20 );
			this.sourceBox.TabIndex = 1;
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
			// newNameLabel
			// 
			this.newNameLabel.AutoSize = true;
			this.newNameLabel.Location = new System.Drawing.Point( 0, 45 );
			this.newNameLabel.Name = "newNameLabel";
			this.newNameLabel.TabIndex = 3;
			this.newNameLabel.Text = "New file name:";
			// 
			// newNameBox
			// 
			this.newNameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.newNameBox.Location = new System.Drawing.Point( 100, 42 );
			this.newNameBox.Name = "newNameBox";
			this.newNameBox.Size = new System.Drawing.Size( 364, 20 );
			this.newNameBox.TabIndex = 4;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// RenameSelection
			// 
			// sized before its anchored children are added
			this.Name = "RenameSelection";
			this.Size = new System.Drawing.Size( 618, 321 );
			this.Controls.Add( this.sourceLabel );
			this.Controls.Add( this.sourceBox );
			this.Controls.Add( this.browseButton );
			this.Controls.Add( this.newNameLabel );
			this.Controls.Add( this.newNameBox );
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

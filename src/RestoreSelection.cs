/*
 * Shows the files of an archive in a list whose states are named Restore and Skip, with a box
 * below for the folder they go to. Files fills or clears that list. Valid and ValidationError run
 * Error, which checks the folder through DestinationFolder.Error and requires a non-empty file
 * set. Error marks both fields and returns the folder error first. The destination box offers and
 * saves autocomplete values under a fixed category.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The files of the archive to restore, each restored or skipped, and the folder they go to.
	/// </summary>
	public class RestoreSelection : UserControl
	{
		private const string AutoCompleteCategory = "RestoreSelection";

		private System.ComponentModel.IContainer components;
		private SimpleResolution fileList;
		private Panel destinationPanel;
		private Label destinationLabel;
		private TextBox destinationBox;
		private Button browseButton;
		private ErrorProvider errorProvider;

		private FileSet files;
		private IValidator destinationValidator;

		public RestoreSelection()
		{
			InitializeComponent();
			AutoComplete.Attach( destinationBox, AutoCompleteCategory );
		}

		// the archive's files; null empties the list
		public FileSet Files
		{
			get { return files; }
			set
			{
				files = value;
				if ( value == null )
				{
					fileList.Clear();
				}
				else
				{
					fileList.Reset( value );
				}
			}
		}

		public string Destination
		{
			get { return destinationBox.Text; }
			set { destinationBox.Text = value; }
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

		public void SaveAutoComplete()
		{
			AutoComplete.Save( destinationBox, AutoCompleteCategory );
		}

		public void ClearValidationErrors()
		{
			errorProvider.SetError( destinationBox, "" );
			errorProvider.SetError( fileList, "" );
		}

		// the first reason the page is refused, or null; each failing field is marked
		private string Error()
		{
			// The folder is checked even when there are no files, so both fields are marked
			// together.
			string destinationError = DestinationFolder.Error( Destination, destinationValidator );

			string filesError = null;
			// The check looks at the set's count alone; a null set and an empty one give the same
			// error.
			if ( files == null || files.Count == 0 )
			{
				filesError = "The archive has no files to restore.";
			}

			errorProvider.SetError( destinationBox, destinationError ?? "" );
			errorProvider.SetError( fileList, filesError ?? "" );
			return destinationError ?? filesError;
		}

		private void browseButton_Click( object sender, EventArgs e )
		{
			DestinationFolder.Browse( this, destinationBox, "Select the folder to restore the files to." );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fileList = new SimpleResolution();
			this.destinationPanel = new Panel();
			this.destinationLabel = new Label();
			this.destinationBox = new TextBox();
			this.browseButton = new Button();
			this.errorProvider = new ErrorProvider( this.components );
			this.destinationPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileList
			// 
			this.fileList.ActionStateName = "Restore";
			this.fileList.DisplayDestinationColumn = false;
			this.fileList.Dock = DockStyle.Fill;
			this.fileList.Name = "fileList";
			this.fileList.SkipStateName = "Skip";
			this.fileList.TabIndex = 0;
			// 
			// destinationLabel
			// 
			this.destinationLabel.AutoSize = true;
			this.destinationLabel.Location = new System.Drawing.Point( 0, 11 );
			this.destinationLabel.Name = "destinationLabel";
			this.destinationLabel.TabIndex = 0;
			this.destinationLabel.Text = "Destination:";
			// 
			// destinationBox
			// 
			this.destinationBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.destinationBox.Location = new System.Drawing.Point( 80, 8 );
			this.destinationBox.Name = "destinationBox";
			this.destinationBox.Size = new System.Drawing.Size( 384, 20 );
			this.destinationBox.TabIndex = 1;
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
			// destinationPanel
			// 
			// sized before its anchored children are added
			this.destinationPanel.Dock = DockStyle.Bottom;
			this.destinationPanel.Name = "destinationPanel";
			this.destinationPanel.Size = new System.Drawing.Size( 596, 36 );
			this.destinationPanel.TabIndex = 1;
			this.destinationPanel.Controls.Add( this.destinationLabel );
			this.destinationPanel.Controls.Add( this.destinationBox );
			this.destinationPanel.Controls.Add( this.browseButton );
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// RestoreSelection
			// 
			this.Name = "RestoreSelection";
			// room on the right for the error icons
			this.Padding = new Padding( 0, 0, 22, 0 );
			this.Size = new System.Drawing.Size( 618, 321 );
			this.Controls.Add( this.fileList );
			this.Controls.Add( this.destinationPanel );
			this.destinationPanel.ResumeLayout( false );
			this.ResumeLayout( false );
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

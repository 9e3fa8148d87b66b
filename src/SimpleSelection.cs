using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The files and folders an operation takes: [Add Folder] and [Add Files] list them, each
	/// with a check box. The checked items are included; an unchecked item is left out, so a file
	/// added under a picked folder and unchecked is excluded from it.
	/// </summary>
	public class SimpleSelection : UserControl
	{
		private System.ComponentModel.IContainer components;
		private ListView itemList;
		private ColumnHeader pathColumn;
		private Panel buttonPanel;
		private Button addFolderButton;
		private Button addFilesButton;
		protected ErrorProvider errorProvider;

		private IValidator addItemValidator;

		public SimpleSelection()
		{
			InitializeComponent();
		}

		// asked of each path before it is listed; null accepts every path
		public IValidator AddItemValidator
		{
			get { return addItemValidator; }
			set { addItemValidator = value; }
		}

		// the checked items
		public IFileSystemNode[] Inclusions
		{
			get { return Nodes( true ); }
		}

		// the unchecked items
		public IFileSystemNode[] Exclusions
		{
			get { return Nodes( false ); }
		}

		// at least one item is checked; the list is marked when none is
		public virtual bool Valid
		{
			get
			{
				bool valid = itemList.CheckedItems.Count > 0;
				errorProvider.SetError( itemList, valid ? "" : ListError );
				return valid;
			}
		}

		public virtual string ValidationError
		{
			get { return Valid ? "" : ListError; }
		}

		public void Reset()
		{
			itemList.Items.Clear();
			ClearValidationErrors();
		}

		public virtual void ClearValidationErrors()
		{
			errorProvider.SetError( itemList, "" );
		}

		private string ListError
		{
			get { return "Select at least one file or folder."; }
		}

		private IFileSystemNode[] Nodes( bool isChecked )
		{
			List<IFileSystemNode> nodes = new List<IFileSystemNode>();
			foreach ( ListViewItem item in itemList.Items )
			{
				if ( item.Checked == isChecked )
				{
					nodes.Add( new FileSystemNode( item.Text ) );
				}
			}
			return nodes.ToArray();
		}

		// list and check each path not listed yet that the validator accepts; the refused ones
		// are named on the list and in a message
		private void AddItems( string[] paths )
		{
			List<string> refused = new List<string>();
			foreach ( string path in paths )
			{
				bool listed = false;
				foreach ( ListViewItem item in itemList.Items )
				{
					if ( string.Equals( item.Text, path, StringComparison.Ordinal ) )
					{
						listed = true;
						break;
					}
				}
				if ( listed )
				{
					continue;
				}

				string error = ( addItemValidator == null ) ? null : addItemValidator.Validate( path );
				if ( error != null )
				{
					refused.Add( error );
					continue;
				}

				ListViewItem added = itemList.Items.Add( path );
				added.Checked = true;
			}

			if ( refused.Count > 0 )
			{
				string message = string.Join( "\n", refused.ToArray() );
				errorProvider.SetError( itemList, message );
				MessageBox.Show( message, "File Tools", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
			else
			{
				errorProvider.SetError( itemList, "" );
			}
		}

		private void addFolderButton_Click( object sender, EventArgs e )
		{
			using ( FolderBrowserDialog dialog = new FolderBrowserDialog() )
			{
				dialog.Description = "Select a folder.";
				if ( dialog.ShowDialog( this ) == DialogResult.OK && dialog.SelectedPath.Length > 0 )
				{
					AddItems( new string[] { dialog.SelectedPath } );
				}
			}
		}

		private void addFilesButton_Click( object sender, EventArgs e )
		{
			using ( OpenFileDialog dialog = new OpenFileDialog() )
			{
				dialog.Multiselect = true;
				dialog.Title = "Select Files";
				if ( dialog.ShowDialog( this ) == DialogResult.OK )
				{
					AddItems( dialog.FileNames );
				}
			}
		}

		// the path column takes the width of the list
		private void itemList_Resize( object sender, EventArgs e )
		{
			pathColumn.Width = Math.Max( 100, itemList.ClientSize.Width - 4 );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.itemList = new ListView();
			this.pathColumn = new ColumnHeader();
			this.buttonPanel = new Panel();
			this.addFolderButton = new Button();
			this.addFilesButton = new Button();
			this.errorProvider = new ErrorProvider( this.components );
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// itemList
			// 
			this.itemList.CheckBoxes = true;
			this.itemList.Columns.Add( this.pathColumn );
			this.itemList.Dock = DockStyle.Fill;
			this.itemList.FullRowSelect = true;
			this.itemList.HideSelection = false;
			this.itemList.Location = new System.Drawing.Point( 0, 0 );
			this.itemList.Name = "itemList";
			this.itemList.Size = new System.Drawing.Size( 596, 285 );
			this.itemList.TabIndex = 0;
			this.itemList.View = View.Details;
			this.itemList.Resize += new EventHandler( this.itemList_Resize );
			// 
			// pathColumn
			// 
			this.pathColumn.Text = "Path";
			this.pathColumn.Width = 592;
			// 
			// addFolderButton
			// 
			this.addFolderButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.addFolderButton.Location = new System.Drawing.Point( 386, 8 );
			this.addFolderButton.Name = "addFolderButton";
			this.addFolderButton.Size = new System.Drawing.Size( 100, 24 );
			this.addFolderButton.TabIndex = 0;
			this.addFolderButton.Text = "Add Folder";
			this.addFolderButton.Click += new EventHandler( this.addFolderButton_Click );
			// 
			// addFilesButton
			// 
			this.addFilesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.addFilesButton.Location = new System.Drawing.Point( 496, 8 );
			this.addFilesButton.Name = "addFilesButton";
			this.addFilesButton.Size = new System.Drawing.Size( 100, 24 );
			this.addFilesButton.TabIndex = 1;
			this.addFilesButton.Text = "Add Files";
			this.addFilesButton.Click += new EventHandler( this.addFilesButton_Click );
			// 
			// buttonPanel
			// 
			// sized before its anchored buttons are added (Mono keeps the anchor distances
			// from the size at the time)
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point( 0, 285 );
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size( 596, 36 );
			this.buttonPanel.TabIndex = 1;
			this.buttonPanel.Controls.Add( this.addFolderButton );
			this.buttonPanel.Controls.Add( this.addFilesButton );
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// SimpleSelection
			// 
			this.Name = "SimpleSelection";
			// room on the right for the error icons
			this.Padding = new Padding( 0, 0, 22, 0 );
			this.Size = new System.Drawing.Size( 618, 321 );
			this.Controls.Add( this.itemList );
			this.Controls.Add( this.buttonPanel );
			this.buttonPanel.ResumeLayout( false );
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

/*
 * Lists files from a FileSet in a details view, each row tagged with its node, and lets the user
 * flip the selected rows between two states by setting the node's Skip flag. The Reset overloads
 * choose which nodes are listed: either every non-directory node, or the nodes whose CONDITIONS
 * attribute shares a bit with the given flags. Each row copies the state name when it is added, so
 * set both names before calling Reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// A list of files, each in the action state or the skip state. The two buttons put the
	/// selected files in either state, which sets their Skip flag.
	/// </summary>
	public class SimpleResolution : UserControl
	{
		private const string ConditionsKey = "CONDITIONS";

		private ListView fileList;
		private Panel buttonPanel;
		private Button actionButton;
		private Button skipButton;

		private string actionStateName = string.Empty;
		private string skipStateName = string.Empty;
		private bool displayDestinationColumn;
		private IValidator actionValidator;

		public SimpleResolution()
		{
			InitializeComponent();
			// Runs after InitializeComponent, because fileList is created there.
			BuildColumns();
		}

		// the name of the state of a file that takes part, and of its button
		public string ActionStateName
		{
			get { return actionStateName; }
			set
			{
				actionStateName = value;
				actionButton.Text = value;
			}
		}

		// the name of the state of a skipped file, and of its button
		public string SkipStateName
		{
			get { return skipStateName; }
			set
			{
				skipStateName = value;
				skipButton.Text = value;
			}
		}

		public bool DisplayDestinationColumn
		{
			get { return displayDestinationColumn; }
			set
			{
				// BuildColumns also empties the list, so the guard keeps an unchanged value from
				// dropping the rows; call Reset after a real change.
				if ( displayDestinationColumn != value )
				{
					displayDestinationColumn = value;
					BuildColumns();
				}
			}
		}

		// asked before a file goes back to the action state; null accepts every file
		public IValidator ActionValidator
		{
			get { return actionValidator; }
			set { actionValidator = value; }
		}

		// list every file
		public void Reset( FileSet files )
		{
			Clear();
			foreach ( IFileSystemNode node in files )
			{
				if ( ! node.IsDirectory )
				{
					AddNode( node );
				}
			}
		}

		// list the files that have the condition
		public void Reset( OpConditions cond, FileSet files )
		{
			Clear();
			foreach ( IFileSystemNode node in files )
			{
				// Unlike the first overload, directories are listed here too when they carry the
				// condition.
				if ( HasCondition( node, cond ) )
				{
					AddNode( node );
				}
			}
		}

		// list the files that have the condition, or whose destination has it
		public void Reset( OpConditions cond, FileSet files, FileSet destinations )
		{
			Clear();
			for ( int i = 0; i < files.Count; i++ )
			{
				// Destinations are matched to files by index; a file beyond the end of
				// destinations is judged on its own attribute. With 3 files and 2 destinations,
				// files[2] checks only itself.
				if ( HasCondition( files[ i ], cond ) || ( i < destinations.Count && HasCondition( destinations[ i ], cond ) ) )
				{
					AddNode( files[ i ] );
				}
			}
		}

		public void Clear()
		{
			fileList.Items.Clear();
		}

		private static bool HasCondition( IFileSystemNode node, OpConditions cond )
		{
			object conditions = node.Attributes[ ConditionsKey ];
			// A bitwise test, so cond may combine flags: a Locked file matches Locked | Overwrite.
			// A node without the attribute never matches.
			return conditions != null && ( (OpConditions)conditions & cond ) != 0;
		}

		private void AddNode( IFileSystemNode node )
		{
			ListViewItem item = new ListViewItem( node.Path );
			if ( displayDestinationColumn )
			{
				item.SubItems.Add( ( node.Destination != null ) ? node.Destination.Path : string.Empty );
			}
			// The state is always the last subitem, with or without the Destination column; both
			// click handlers find it through SubItems.Count - 1.
			item.SubItems.Add( StateName( node ) );
			item.Tag = node;
			fileList.Items.Add( item );
		}

		private string StateName( IFileSystemNode node )
		{
			return node.Skip ? skipStateName : actionStateName;
		}

		// File, Destination when shown, State
		private void BuildColumns()
		{
			fileList.Items.Clear();
			fileList.Columns.Clear();
			fileList.Columns.Add( "File", displayDestinationColumn ? 250 : 480 );
			if ( displayDestinationColumn )
			{
				fileList.Columns.Add( "Destination", 250 );
			}
			fileList.Columns.Add( "State", 90 );
		}

		private void actionButton_Click( object sender, EventArgs e )
		{
			string refused = string.Empty;
			foreach ( ListViewItem item in fileList.SelectedItems )
			{
				IFileSystemNode node = (IFileSystemNode)item.Tag;
				string error = ( actionValidator != null ) ? actionValidator.Validate( node.Path ) : null;
				if ( error != null )
				{
					// a refused file keeps its state
					refused += error + "\n";
				}
				else
				{
					node.Skip = false;
				}
				// Also runs for refused files, so their row shows the unchanged state.
				item.SubItems[ item.SubItems.Count - 1 ].Text = StateName( node );
			}

			if ( refused.Length > 0 )
			{
				// Drops the newline left after the last error.
				MessageBox.Show( refused.TrimEnd( '\n' ), "File Tools", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
		}

		private void skipButton_Click( object sender, EventArgs e )
		{
			foreach ( ListViewItem item in fileList.SelectedItems )
			{
				IFileSystemNode node = (IFileSystemNode)item.Tag;
				node.Skip = true;
				item.SubItems[ item.SubItems.Count - 1 ].Text = StateName( node );
			}
		}

		private void InitializeComponent()
		{
			this.fileList = new ListView();
			this.buttonPanel = new Panel();
			this.actionButton = new Button();
			this.skipButton = new Button();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileList
			// 
			this.fileList.Dock = DockStyle.Fill;
			this.fileList.FullRowSelect = true;
			this.fileList.HideSelection = false;
			this.fileList.MultiSelect = true;
			this.fileList.Name = "fileList";
			this.fileList.TabIndex = 0;
			this.fileList.View = View.Details;
			// 
			// actionButton
			// 
			this.actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.actionButton.Location = new Point( 456, 8 );
			this.actionButton.Name = "actionButton";
			this.actionButton.Size = new Size( 75, 23 );
			this.actionButton.TabIndex = 1;
			this.actionButton.Click += new EventHandler( this.actionButton_Click );
			// 
			// skipButton
			// 
			this.skipButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.skipButton.Location = new Point( 543, 8 );
			this.skipButton.Name = "skipButton";
			this.skipButton.Size = new Size( 75, 23 );
			this.skipButton.TabIndex = 2;
			this.skipButton.Click += new EventHandler( this.skipButton_Click );
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add( this.actionButton );
			this.buttonPanel.Controls.Add( this.skipButton );
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new Size( 618, 31 );
			this.buttonPanel.TabIndex = 1;
			// 
			// SimpleResolution
			// 
			this.Controls.Add( this.fileList );
			this.Controls.Add( this.buttonPanel );
			this.Name = "SimpleResolution";
			this.Size = new Size( 618, 321 );
			this.buttonPanel.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}

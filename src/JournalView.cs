/*
 * Shows a journal as a two-column list, one row per entry with its level and its text; each Reset
 * replaces all earlier rows.
 */
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The journal page: every line of the operation journal with its level.
	/// </summary>
	public class JournalView : UserControl
	{
		private ListView journalList;
		private ColumnHeader levelColumn;
		private ColumnHeader messageColumn;

		public JournalView()
		{
			InitializeComponent();
		}

		// list every line of the journal
		public void Reset( Journal journal )
		{
			// Drawing waits until EndUpdate, so a long journal is drawn once rather than after
			// each row.
			journalList.BeginUpdate();
			journalList.Items.Clear();
			foreach ( JournalEntry entry in journal.Entries )
			{
				journalList.Items.Add( new ListViewItem( new string[] { entry.Level.ToString(), entry.Text } ) );
			}
			journalList.EndUpdate();
		}

		private void InitializeComponent()
		{
			this.journalList = new ListView();
			this.levelColumn = new ColumnHeader();
			this.messageColumn = new ColumnHeader();
			this.SuspendLayout();
			// 
			// journalList
			// 
			this.levelColumn.Text = "Level";
			this.levelColumn.Width = 70;
			this.messageColumn.Text = "Message";
			this.messageColumn.Width = 1000;
			this.journalList.Columns.AddRange( new ColumnHeader[] { this.levelColumn, this.messageColumn } );
			this.journalList.Dock = DockStyle.Fill;
			this.journalList.FullRowSelect = true;
			this.journalList.HideSelection = false;
			this.journalList.Name = "journalList";
			this.journalList.View = View.Details;
			// 
			// JournalView
			// 
			this.Controls.Add( this.journalList );
			this.Name = "JournalView";
			this.Size = new Size( 618, 321 );
			this.ResumeLayout( false );
		}
	}
}

using System.Collections.Generic;

namespace Sage.Data.File
{
	public enum JournalLevel
	{
		Info,
		Warning,
		Error
	}

	/// <summary>
	/// One line of an operation journal.
	/// </summary>
	public class JournalEntry
	{
		private string text;
		private JournalLevel level;

		public JournalEntry( string text, JournalLevel level )
		{
			this.text = text;
			this.level = level;
		}

		public string Text
		{
			get { return text; }
		}

		public JournalLevel Level
		{
			get { return level; }
		}
	}

	/// <summary>
	/// What an operation did, a line for each file done, skipped or failed. It is written from
	/// the worker thread and read from the UI thread.
	/// </summary>
	public class Journal
	{
		private List<JournalEntry> entries = new List<JournalEntry>();
		private int done;
		private int skipped;
		private int failed;

		public void Message( string text, JournalLevel level )
		{
			lock ( entries )
			{
				entries.Add( new JournalEntry( text, level ) );
			}
		}

		public JournalEntry[] Entries
		{
			get { lock ( entries ) { return entries.ToArray(); } }
		}

		// counts of what the run did and failed
		public string Summary
		{
			get { return string.Format( "{0} file(s) done, {1} skipped, {2} failed.\n", done, skipped, failed ); }
		}

		internal void Done( string text )
		{
			done++;
			Message( text, JournalLevel.Info );
		}

		internal void Skipped( string path )
		{
			skipped++;
			Message( "Skipped " + path, JournalLevel.Warning );
		}

		internal void Failed( string text )
		{
			failed++;
			Message( text, JournalLevel.Error );
		}
	}
}

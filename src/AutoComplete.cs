using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The values a text box offers as the user types, kept per category in one small per-user
	/// file of "category TAB value" lines, newest first.
	/// </summary>
	public static class AutoComplete
	{
		// the values kept for each category
		private const int MaxValues = 10;

		private static readonly char[] Separators = new char[] { '\t', '\r', '\n' };

		private static string FileName
		{
			get
			{
				string folder = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
				return Path.Combine( Path.Combine( folder, "FileTools" ), "AutoComplete.txt" );
			}
		}

		// the box suggests and appends the values saved under the category
		public static void Attach( TextBox box, string category )
		{
			AutoCompleteStringCollection source = new AutoCompleteStringCollection();
			foreach ( string[] entry in Read() )
			{
				if ( entry[0] == category )
				{
					source.Add( entry[1] );
				}
			}

			box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			box.AutoCompleteSource = AutoCompleteSource.CustomSource;
			box.AutoCompleteCustomSource = source;
		}

		// put the box's value first in its category and offer it at once; autocomplete is not
		// worth failing a job for, so the file not being read or written is ignored
		public static void Save( TextBox box, string category )
		{
			string value = box.Text.Trim();
			if ( string.IsNullOrEmpty( category ) || value.Length == 0 || category.IndexOfAny( Separators ) >= 0 || value.IndexOfAny( Separators ) >= 0 )
			{
				return;
			}

			List<string> lines = new List<string>();
			lines.Add( category + "\t" + value );
			int count = 1;
			foreach ( string[] entry in Read() )
			{
				if ( entry[0] != category )
				{
					lines.Add( entry[0] + "\t" + entry[1] );
				}
				else if ( entry[1] != value && count < MaxValues )
				{
					lines.Add( entry[0] + "\t" + entry[1] );
					count++;
				}
			}

			try
			{
				Directory.CreateDirectory( Path.GetDirectoryName( FileName ) );
				File.WriteAllLines( FileName, lines.ToArray() );
			}
			catch ( IOException )
			{
			}
			catch ( UnauthorizedAccessException )
			{
			}
			Attach( box, category );
		}

		// the saved entries as { category, value }, newest first; none when the file cannot be read
		private static List<string[]> Read()
		{
			List<string[]> entries = new List<string[]>();
			try
			{
				if ( File.Exists( FileName ) )
				{
					foreach ( string line in File.ReadAllLines( FileName ) )
					{
						string[] entry = line.Split( new char[] { '\t' }, 2 );
						if ( entry.Length == 2 && entry[1].Length > 0 )
						{
							entries.Add( entry );
						}
					}
				}
			}
			catch ( IOException )
			{
			}
			catch ( UnauthorizedAccessException )
			{
			}
			return entries;
		}
	}
}

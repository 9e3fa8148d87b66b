using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Sage.Presentation.FileTools;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.Tests
{
	/// <summary>
	/// Drives a MainForm the way a user does, on its own STA thread: clicks the wizard's
	/// buttons, answers message boxes with a timer and pumps until the expected page shows.
	/// </summary>
	public class Wizard
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private static ResourceManager strings = new ResourceManager( "Sage.Presentation.FileTools.Strings", typeof( MainForm ).Assembly );

		public MainForm Form;
		public WizardControl Control;
		// the text of each message box answered
		public List<string> Messages = new List<string>();

		static Wizard()
		{
			// autocomplete values go to a folder of the tests
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", Path.Combine( Path.GetTempPath(), "wizard-config" ) );
			// a control touched from a worker thread fails the test
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
		}

		public static string Text( string name )
		{
			return strings.GetString( name );
		}

		public static void Run( string archive, Action<Wizard> body )
		{
			Exception failure = null;
			Thread thread = new Thread( delegate()
			{
				try
				{
					Wizard wizard = new Wizard();
					wizard.Form = new MainForm( archive );
					wizard.Control = wizard.Get<WizardControl>( "wizardControl" );
					wizard.Form.Show();
					wizard.Pump();
					body( wizard );
					wizard.Form.Dispose();
				}
				catch ( Exception ex )
				{
					failure = ex;
				}
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			if ( ! thread.Join( TimeSpan.FromMinutes( 2 ) ) )
			{
				throw new TimeoutException( "the wizard did not finish" );
			}
			if ( failure != null )
			{
				throw new Exception( failure.Message, failure );
			}
		}

		public T Get<T>( string field )
		{
			return (T)typeof( MainForm ).GetField( field, Private ).GetValue( Form );
		}

		public static T Get<T>( object control, Type type, string field )
		{
			return (T)type.GetField( field, Private ).GetValue( control );
		}

		public string Page
		{
			get { return Control.SelectedPage.Name; }
		}

		public void Pump()
		{
			for ( int i = 0; i < 20; i++ )
			{
				Application.DoEvents();
			}
		}

		public void WaitUntil( Func<bool> done, string what )
		{
			DateTime deadline = DateTime.Now.AddSeconds( 30 );
			while ( ! done() )
			{
				if ( DateTime.Now > deadline )
				{
					throw new TimeoutException( "waited for " + what + " on " + Page );
				}
				Application.DoEvents();
				Thread.Sleep( 10 );
			}
		}

		public void WaitFor( string page )
		{
			WaitUntil( delegate { return Page == page; }, page );
		}

		public void Click( Button button, params string[] answers )
		{
			Do( button.PerformClick, answers );
		}

		// act, answering each message box that shows with the next answer
		public void Do( MethodInvoker action, params string[] answers )
		{
			Queue<string> queue = new Queue<string>( answers );
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach ( System.Windows.Forms.Form box in Application.OpenForms )
				{
					if ( box.Modal && box != Form )
					{
						Messages.Add( (string)box.GetType().GetField( "msgbox_text", Private ).GetValue( box ) );
						// an unexpected box is closed and reported
						string answer = ( queue.Count > 0 ) ? queue.Dequeue() : null;
						foreach ( System.Windows.Forms.Control control in box.Controls )
						{
							if ( control is Button && ( answer == null || control.Text.Replace( "&", "" ) == answer ) )
							{
								( (Button)control ).PerformClick();
								break;
							}
						}
						if ( answer == null )
						{
							queue.Enqueue( "(none) for " + Messages[ Messages.Count - 1 ] );
						}
						break;
					}
				}
			};
			timer.Start();
			action();
			timer.Stop();
			Pump();
			if ( queue.Count > 0 )
			{
				throw new InvalidOperationException( "no message box answered " + queue.Peek() + " on " + Page );
			}
		}

		public void Next( params string[] answers )
		{
			Click( Control.NextButton, answers );
		}

		public void Back()
		{
			Click( Control.BackButton );
		}

		// pick an operation and go to its first page
		public void Choose( string radio )
		{
			Get<RadioButton>( radio ).Checked = true;
			Next();
		}

		// add items to a selection page as its dialogs do
		public void Add( string field, params string[] paths )
		{
			typeof( SimpleSelection ).GetMethod( "AddItems", Private ).Invoke( Get<SimpleSelection>( field ), new object[] { paths } );
		}

		// from the last input page: validation, its resolution pages, verification
		public void Validate()
		{
			Next();
			WaitFor( "validationPage" );
			WaitUntil( delegate { return Control.NextButton.Enabled; }, "validation" );
			Next();
		}

		// from file verification: execution and the journal
		public void Execute( params string[] answers )
		{
			if ( Page == "fileVerificationPage" )
			{
				Next();
			}
			Next( answers );
			WaitFor( "journalPage" );
		}

		// the journal lines
		public string Journal
		{
			get
			{
				ListView list = Get<ListView>( Get<JournalView>( "journalView" ), typeof( JournalView ), "journalList" );
				string text = string.Empty;
				foreach ( ListViewItem item in list.Items )
				{
					text += item.SubItems[ 1 ].Text + "\n";
				}
				return text;
			}
		}

		// select the row of a resolution list whose file ends with a name, and click a button
		public void Resolve( SimpleResolution resolution, string button, string name, params string[] answers )
		{
			ListView list = Get<ListView>( resolution, typeof( SimpleResolution ), "fileList" );
			foreach ( ListViewItem item in list.Items )
			{
				item.Selected = item.Text.EndsWith( name );
			}
			Click( Get<Button>( resolution, typeof( SimpleResolution ), button ), answers );
		}

		public void Resolve( string resolution, string button, string name, params string[] answers )
		{
			Resolve( Get<SimpleResolution>( resolution ), button, name, answers );
		}
	}
}

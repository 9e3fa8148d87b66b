using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Sage.Data.File;
using Sage.Presentation.FileTools;
using Xunit;

namespace Sage.Tests
{
	/// <summary>
	/// Every job of the wizard, run through MainForm the way a user runs it, on real files.
	/// </summary>
	public class JobTests : IDisposable
	{
		private string root = Path.Combine( Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString( "N" ) );

		public JobTests()
		{
			Directory.CreateDirectory( Path.Combine( root, "dest" ) );
		}

		public void Dispose()
		{
			Directory.Delete( root, true );
		}

		private string MakeFile( string relative, string text )
		{
			string path = Path.Combine( root, relative );
			Directory.CreateDirectory( Path.GetDirectoryName( path ) );
			System.IO.File.WriteAllText( path, text );
			return path;
		}

		private string In( params string[] parts )
		{
			return Path.Combine( root, Path.Combine( parts ) );
		}

		[Fact]
		public void StartsOnOperationSelectionAndCancelCloses()
		{
			Wizard.Run( null, delegate( Wizard w )
			{
				Assert.Equal( "operationPage", w.Page );
				Assert.Equal( "Operation Selection", w.Get<Label>( "wizardTitleLabel" ).Text );
				Assert.StartsWith( "Welcome to the File Tools Wizard.", w.Get<Label>( "wizardDescLabel" ).Text );
				Assert.NotNull( w.Get<PictureBox>( "wizardPictureBox" ).Image );
				Assert.NotEmpty( w.Get<Label>( "label1" ).Text );
				Assert.True( w.Get<RadioButton>( "operationBackupRadio" ).Checked );

				w.Click( w.Control.CancelButton );
				Assert.False( w.Form.Visible );
			} );
		}

		[Fact]
		public void CopyKeepsTheFolderNameAndTheSources()
		{
			string a = MakeFile( "data/a.txt", "a" );
			string b = MakeFile( "data/sub/b.dat", "b" );
			string single = MakeFile( "single.txt", "s" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationCopyRadio" );
				Assert.Equal( "copyPage", w.Page );
				w.Add( "copySelect", In( "data" ), single );
				w.Get<DestinationSelection>( "copySelect" ).Destination = In( "dest" );
				w.Validate();
				Assert.Equal( "fileVerificationPage", w.Page );
				w.Execute();
				Assert.Contains( "Copied " + b, w.Journal );
			} );
			Assert.Equal( "b", System.IO.File.ReadAllText( In( "dest", "data", "sub", "b.dat" ) ) );
			Assert.True( System.IO.File.Exists( In( "dest", "data", "a.txt" ) ) );
			Assert.True( System.IO.File.Exists( In( "dest", "single.txt" ) ) );
			Assert.True( System.IO.File.Exists( a ) && System.IO.File.Exists( b ) );
		}
	}
}

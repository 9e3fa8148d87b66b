/*
 * Runs each wizard job end to end on real files in a fresh temporary folder, then checks the
 * files, zip archives, messages and journal the run leaves behind. xUnit builds a new JobTests for
 * every test, so the constructor creates the root with its dest folder and Dispose deletes the
 * whole tree afterwards. MakeFile and In build paths under that root. MakeArchive and CopyToDest
 * are shared setups: the first writes backup.zip through ArchiveOp with the comment "weekly" and
 * deletes its sources, and the second takes the copy job through validation with dest as the
 * target. Each test drives the wizard inside the delegate passed to Wizard.Run and checks the disk
 * once Run returns.
 */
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
		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a folder
		/// of its own under the temp path.
		/// </summary>
		private string root = Path.Combine( Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString( "N" ) );

		public JobTests()
		{
			Directory.CreateDirectory( Path.Combine( root, "dest" ) );
		}

		public void Dispose()
		{
			// The recursive delete removes every file a test left, including the copies written to
			// dest.
			Directory.Delete( root, true );
		}

		private string MakeFile( string relative, string text )
		{
			string path = Path.Combine( root, relative );
			// Creates each missing parent first, so "data/sub/b.dat" makes data and then data/sub.
			// A folder that already exists is left as it is.
			Directory.CreateDirectory( Path.GetDirectoryName( path ) );
			System.IO.File.WriteAllText( path, text );
			return path;
		}

		private string In( params string[] parts )
		{
			// For example, In( "dest", "data", "a.txt" ) gives root/dest/data/a.txt, which is the
			// layout the copy and restore tests expect.
			return Path.Combine( root, Path.Combine( parts ) );
		}

		[Fact]
		public void StartsOnOperationSelectionAndCancelCloses()
		{
			// A null argument starts on the operation page.
			// RestoreFromTheCommandLineOpensOnTheSourcePage passes an archive path here instead.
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
			// The copy keeps the folder name "data" and its subfolder under dest, puts the single
			// file directly in dest, and leaves both sources in place.
			Assert.Equal( "b", System.IO.File.ReadAllText( In( "dest", "data", "sub", "b.dat" ) ) );
			Assert.True( System.IO.File.Exists( In( "dest", "data", "a.txt" ) ) );
			Assert.True( System.IO.File.Exists( In( "dest", "single.txt" ) ) );
			Assert.True( System.IO.File.Exists( a ) && System.IO.File.Exists( b ) );
		}

		private string MakeArchive()
		{
			ArchiveOp backup = new ArchiveOp();
			// b.txt is written after the node is built but before Validate and Execute, and the
			// restore test still reads it back from the archive.
			backup.Include.Add( new FileSystemNode( Path.GetDirectoryName( MakeFile( "data/a.txt", "a" ) ) ) );
			MakeFile( "data/b.txt", "b" );
			backup.ArchiveName = In( "backup.zip" );
			backup.Comment = "weekly";
			backup.Validate();
			backup.Execute();
			// Removing the sources means a restored file can only have come from the archive.
			Directory.Delete( In( "data" ), true );
			return backup.ArchiveName;
		}

		// pick the files to copy into dest and validate them
		private void CopyToDest( Wizard w, params string[] paths )
		{
			w.Choose( "operationCopyRadio" );
			w.Add( "copySelect", paths );
			w.Get<DestinationSelection>( "copySelect" ).Destination = In( "dest" );
			w.Validate();
		}

		[Fact]
		public void BackupWritesTheArchiveWithItsCommentLessUncheckedFiles()
		{
			MakeFile( "data/a.txt", "a" );
			MakeFile( "data/sub/b.txt", "b" );
			string left = MakeFile( "data/left.txt", "l" );
			string single = MakeFile( "single.txt", "s" );
			string archive = In( "dest", "backup.zip" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationBackupRadio" );
				w.Add( "backupSelect", In( "data" ), single, left );
				// The third row is left.txt, the third path added. Unchecking it keeps it out of
				// the zip, as the entry list below shows.
				Wizard.Get<ListView>( w.Get<SimpleSelection>( "backupSelect" ), typeof( SimpleSelection ), "itemList" ).Items[ 2 ].Checked = false;
				w.Next();
				NewArchive newArchive = w.Get<NewArchive>( "backupNewArchive" );
				newArchive.ArchiveName = archive;
				newArchive.ArchiveComment = "weekly";
				w.Validate();
				w.Execute();
				Assert.Contains( "Backed up " + single, w.Journal );
			} );
			using ( ZipFile zip = new ZipFile( archive ) )
			{
				Assert.Equal( "weekly", zip.ZipFileComment );
				// Assert.Equal compares the sequences in order, so the entry names must use
				// forward slashes, stay relative to the parent of data, and come out in this
				// order.
				Assert.Equal( new[] { "data/a.txt", "data/sub/b.txt", "single.txt" }, zip.Cast<ZipEntry>().Select( e => e.Name ) );
			}
		}

		[Fact]
		public void RestoreShowsTheCommentAndSkipsTheFilesSkipped()
		{
			string archive = MakeArchive();
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationRestoreRadio" );
				SelectArchive source = w.Get<SelectArchive>( "restoreSource" );
				source.ArchiveName = archive;
				Assert.Equal( "weekly", source.ArchiveComment );
				w.Next();
				RestoreSelection select = w.Get<RestoreSelection>( "restoreSelect" );
				// Only a.txt is marked skip, so the run restores b.txt alone. The two asserts
				// after the run check both outcomes.
				w.Resolve( Wizard.Get<SimpleResolution>( select, typeof( RestoreSelection ), "fileList" ), "skipButton", "a.txt" );
				select.Destination = In( "dest" );
				w.Validate();
				w.Execute();
			} );
			Assert.False( System.IO.File.Exists( In( "dest", "data", "a.txt" ) ) );
			Assert.Equal( "b", System.IO.File.ReadAllText( In( "dest", "data", "b.txt" ) ) );
		}

		[Fact]
		public void RestoreFromTheCommandLineOpensOnTheSourcePage()
		{
			string archive = MakeArchive();
			Wizard.Run( archive, delegate( Wizard w )
			{
				Assert.Equal( "restoreSourcePage", w.Page );
				Assert.Equal( archive, w.Get<SelectArchive>( "restoreSource" ).ArchiveName );
				Assert.Equal( "weekly", w.Get<SelectArchive>( "restoreSource" ).ArchiveComment );
			} );
		}

		[Fact]
		public void MoveLeavesNothingAtTheSource()
		{
			MakeFile( "data/sub/a.txt", "a" );
			string single = MakeFile( "single.txt", "s" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationMoveRadio" );
				w.Add( "moveSelect", In( "data" ), single );
				w.Get<DestinationSelection>( "moveSelect" ).Destination = In( "dest" );
				w.Validate();
				w.Execute();
			} );
			Assert.Equal( "a", System.IO.File.ReadAllText( In( "dest", "data", "sub", "a.txt" ) ) );
			Assert.True( System.IO.File.Exists( In( "dest", "single.txt" ) ) );
			Assert.False( Directory.Exists( In( "data" ) ) || System.IO.File.Exists( single ) );
		}

		[Fact]
		public void DeleteRunsOnlyAfterTheFinalWarning()
		{
			string a = MakeFile( "data/a.txt", "a" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationDeleteRadio" );
				w.Add( "deleteSelect", In( "data" ) );
				w.Validate();
				w.Next();
				// Answering "No" still lands on executionPage, and the file is still there, so
				// nothing has been deleted yet. Only the "Yes" given to Execute lets the deletion
				// run, and that second message starts with DeleteOp's FinalWarning.
				w.Next( "No" );
				Assert.Equal( "executionPage", w.Page );
				Assert.True( System.IO.File.Exists( a ) );
				w.Execute( "Yes" );
				Assert.StartsWith( new DeleteOp().FinalWarning, w.Messages[ 1 ] );
			} );
			Assert.False( System.IO.File.Exists( a ) );
		}

		[Fact]
		public void RenameWarnsOfANewExtensionOrDataFileName()
		{
			string a = MakeFile( "a.txt", "a" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationRenameRadio" );
				RenameSelection rename = w.Get<RenameSelection>( "renameSelect" );
				rename.SourceFile = MakeFile( "np_dat.dat", "d" );
				rename.NewFileName = "other.dat";
				// The data file name raises RENAME_DAT_FILE. Answering "No" keeps renamePage and
				// puts the focus on the new name box.
				w.Next( "No" );
				Assert.Equal( Wizard.Text( "RENAME_DAT_FILE" ), w.Messages[ 0 ] );
				Assert.Equal( "renamePage", w.Page );
				Assert.Same( Wizard.Get<TextBox>( rename, typeof( RenameSelection ), "newNameBox" ), rename.ActiveControl );

				rename.SourceFile = a;
				rename.NewFileName = "b.doc";
				// Changing .txt to .doc raises the extension warning as the second message.
				// Restoring the .txt ending lets the rename validate and run.
				w.Next( "No" );
				Assert.Equal( Wizard.Text( "RENAME_WITH_DIFFERENT_EXTENSION" ), w.Messages[ 1 ] );
				rename.NewFileName = "b.txt";
				w.Validate();
				w.Execute();
			} );
			Assert.True( System.IO.File.Exists( In( "b.txt" ) ) );
			Assert.False( System.IO.File.Exists( a ) );
		}

		[Fact]
		public void OverwriteReplacesOnlyTheFilesLeftOnOverwrite()
		{
			MakeFile( "data/a.txt", "new a" );
			MakeFile( "data/b.txt", "new b" );
			string oldA = MakeFile( "dest/data/a.txt", "old a" );
			string oldB = MakeFile( "dest/data/b.txt", "old b" );
			Wizard.Run( null, delegate( Wizard w )
			{
				CopyToDest( w, In( "data" ) );
				Assert.Equal( "overwriteResolvePage", w.Page );
				// Skipping a.txt keeps its old text in dest, while b.txt, left on overwrite, is
				// replaced.
				w.Resolve( "overwriteResolve", "skipButton", "a.txt" );
				w.Next();
				w.Execute();
			} );
			Assert.Equal( "old a", System.IO.File.ReadAllText( oldA ) );
			Assert.Equal( "new b", System.IO.File.ReadAllText( oldB ) );
		}

		[Fact]
		public void FilesInUseMustBeSkippedToGoOn()
		{
			string held = MakeFile( "data/held.txt", "h" );
			MakeFile( "data/free.txt", "f" );
			// FileShare.None keeps held.txt locked for the whole run, so validation stops on
			// lockResolvePage. The "OK" Next is refused with IN_USE_ERROR until held.txt is set to
			// skip.
			using ( new FileStream( held, FileMode.Open, FileAccess.Read, FileShare.None ) )
			{
				Wizard.Run( null, delegate( Wizard w )
				{
					CopyToDest( w, In( "data" ) );
					Assert.Equal( "lockResolvePage", w.Page );
					w.Next( "OK" );
					Assert.Equal( Wizard.Text( "IN_USE_ERROR" ), w.Messages[ 0 ] );
					Assert.Equal( "lockResolvePage", w.Page );
					w.Resolve( "lockResolve", "skipButton", "held.txt" );
					w.Next();
					w.Resolve( "fileVerification", "actionButton", "held.txt", "OK" );
					w.Execute();
					Assert.Contains( "Skipped " + held, w.Journal );
				} );
			}
			Assert.True( System.IO.File.Exists( In( "dest", "data", "free.txt" ) ) );
			Assert.False( System.IO.File.Exists( In( "dest", "data", "held.txt" ) ) );
		}

		[Fact]
		public void IncompleteDataFilesMustBeSkippedToRun()
		{
			// The empty .dat file sends validation to corruptResolvePage. After three Next clicks
			// the third message ends with RETURN_TO_VALIDATION and the page is executionPage. Back
			// then goes to validationPage, and the test waits for Next to be enabled before
			// skipping the file.
			string empty = MakeFile( "data/empty.dat", "" );
			MakeFile( "data/a.txt", "a" );
			Wizard.Run( null, delegate( Wizard w )
			{
				CopyToDest( w, In( "data" ) );
				Assert.Equal( "corruptResolvePage", w.Page );
				w.Next();
				w.Next();
				w.Next( "OK" );
				Assert.EndsWith( Wizard.Text( "RETURN_TO_VALIDATION" ), w.Messages[ 0 ] );
				Assert.Equal( "executionPage", w.Page );

				w.Back();
				Assert.Equal( "validationPage", w.Page );
				w.WaitUntil( delegate { return w.Control.NextButton.Enabled; }, "validation" );
				w.Next();
				w.Resolve( "corruptResolve", "skipButton", "empty.dat" );
				w.Next();
				w.Execute();
				Assert.Contains( "Skipped " + empty, w.Journal );
			} );
			Assert.True( System.IO.File.Exists( In( "dest", "data", "a.txt" ) ) );
		}

		[Fact]
		public void FreeSpaceMustBeMadeToGoOn()
		{
			string big = MakeFile( "data/big.bin", "" );
			using ( FileStream stream = System.IO.File.OpenWrite( big ) )
			{
				// 8L << 40 is 8 × 2^40 bytes (8 TiB). The test needs this size to exceed the free
				// space on dest's disk so that spaceResolvePage appears.
				stream.SetLength( 8L << 40 );
			}
			Wizard.Run( null, delegate( Wizard w )
			{
				CopyToDest( w, In( "data" ) );
				Assert.Equal( "spaceResolvePage", w.Page );
				w.Next( "OK" );
				Assert.Equal( Wizard.Text( "FREE_SPACE_ERROR" ), w.Messages[ 0 ] );
				Assert.Equal( "spaceResolvePage", w.Page );
				// Cutting the file down to five bytes lets the next Next pass on to
				// fileVerificationPage.
				System.IO.File.WriteAllText( big, "small" );
				w.Next();
				Assert.Equal( "fileVerificationPage", w.Page );
			} );
		}

		[Fact]
		public void NothingIncludedAsksBeforeANoOpRun()
		{
			string a = MakeFile( "data/a.txt", "a" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationDeleteRadio" );
				w.Add( "deleteSelect", In( "data" ) );
				w.Validate();
				// Skipping the only file leaves nothing included. "No" keeps the page with
				// NO_FILES_INCLUDED, "Yes" goes on, and the run deletes nothing.
				w.Resolve( "fileVerification", "skipButton", "a.txt" );
				w.Next( "No" );
				Assert.StartsWith( Wizard.Text( "NO_FILES_INCLUDED" ), w.Messages[ 0 ] );
				Assert.Equal( "fileVerificationPage", w.Page );
				w.Next( "Yes" );
				w.Execute( "Yes" );
			} );
			Assert.True( System.IO.File.Exists( a ) );
		}

		[Fact]
		public void AFileRemovedBeforeValidationEndsOnTheJournal()
		{
			string a = MakeFile( "a.txt", "a" );
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationCopyRadio" );
				w.Add( "copySelect", a );
				w.Get<DestinationSelection>( "copySelect" ).Destination = In( "dest" );
				// The file is removed after it was added but before Next. Validation then ends on
				// journalPage, and the journal names the missing path.
				System.IO.File.Delete( a );
				w.Next();
				w.WaitFor( "journalPage" );
				Assert.Contains( a, w.Journal );
			} );
		}

		[Fact]
		public void EmptyInputKeepsThePageWithItsError()
		{
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationBackupRadio" );
				w.Next( "OK" );
				Assert.Equal( "backupSelectPage", w.Page );
				w.Back();
				w.Choose( "operationRenameRadio" );
				w.Next( "OK" );
				Assert.Equal( "renamePage", w.Page );
				// The backup and rename errors both end with ERROR_ICON_NOTE.
				Assert.All( w.Messages, m => Assert.EndsWith( Wizard.Text( "ERROR_ICON_NOTE" ), m ) );
			} );
		}

		[Fact]
		public void BackStopsValidationAndClosingWaitsForTheRun()
		{
			using ( FileStream stream = System.IO.File.OpenWrite( MakeFile( "data/big.bin", "" ) ) )
			{
				// 256L << 20 is 256 MiB, large enough that validation and the copy are still
				// running when Back or Close arrive.
				stream.SetLength( 256L << 20 );
			}
			Wizard.Run( null, delegate( Wizard w )
			{
				w.Choose( "operationCopyRadio" );
				w.Add( "copySelect", In( "data" ) );
				w.Get<DestinationSelection>( "copySelect" ).Destination = In( "dest" );
				w.Next();
				w.Back();
				Assert.Equal( "copyPage", w.Page );
				// After Back, the form's _validationManager field is null.
				Assert.Null( w.Get<ValidationThreadManager>( "_validationManager" ) );

				w.Validate();
				w.Next();
				// The Next click and the Close run as one step. Closing during the run gives
				// CANNOT_CLOSE, and Finish on journalPage then closes the form.
				w.Do( delegate { w.Control.NextButton.PerformClick(); w.Form.Close(); }, "OK" );
				Assert.Equal( Wizard.Text( "CANNOT_CLOSE" ), w.Messages[ 0 ] );
				w.WaitFor( "journalPage" );
				w.Click( w.Control.FinishButton );
				Assert.False( w.Form.Visible );
			} );
			// The full 256 MiB reached dest, so the refused close did not cut the copy short.
			Assert.Equal( 256L << 20, new FileInfo( In( "dest", "data", "big.bin" ) ).Length );
		}
	}
}

/*
 * Tests that the file operations validate, flag conditions, skip files, journal results and
 * round-trip archives, each against its own real temporary folder. Each test sets an operation's
 * Include, Exclude, Destination or ArchiveName, calls Validate, then reads Files, the conditions
 * and Valid. Conditions are cleared by the matching Revalidate call, and Reset is called before
 * validating again after the inputs change. Execute's outcome is read back from the disk and from
 * the Journal.
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Sage.Data.File;
using Xunit;

namespace Sage.Tests
{
	/// <summary>
	/// The rules of the file operations, against real temporary folders.
	/// </summary>
	public class OperationTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens; xUnit builds a new instance for each
		/// test, so no two tests share a folder.
		/// </summary>
		private string root = Path.Combine( Path.GetTempPath(), "ops-" + Guid.NewGuid().ToString( "N" ) );

		public OperationTests()
		{
			Directory.CreateDirectory( root );
		}

		public void Dispose()
		{
			// The recursive delete also removes what the operations wrote, such as dest, out and
			// backup.zip.
			Directory.Delete( root, true );
		}

		private string MakeFile( string relative, string text )
		{
			string path = Path.Combine( root, relative );
			// This creates the missing parent folders, so nested paths such as "data/sub/b.dat"
			// can be written in one call.
			Directory.CreateDirectory( Path.GetDirectoryName( path ) );
			System.IO.File.WriteAllText( path, text );
			return path;
		}

		private static OpConditions Conditions( IFileSystemNode node )
		{
			// This unboxes the flags an operation stores on a node under the "CONDITIONS"
			// attribute key.
			return (OpConditions)node.Attributes[ "CONDITIONS" ];
		}

		[Fact]
		public void IncludeExpandsFoldersLessExcludeRelativeToThePickedFolderParent()
		{
			MakeFile( "data/a.txt", "a" );
			MakeFile( "data/sub/b.dat", "b" );
			string left = MakeFile( "data/sub/c.txt", "c" );
			string single = MakeFile( "single.txt", "s" );
			DeleteOp op = new DeleteOp();
			op.Include.Add( new FileSystemNode( Path.Combine( root, "data" ) ) );
			op.Include.Add( new FileSystemNode( single ) );
			// The excluded file sits inside the included folder, so the test expects it to be
			// dropped from the expanded list.
			op.Exclude.Add( new FileSystemNode( left ) );

			op.Validate();

			// Paths are expected relative to the picked folder's parent, so "data" keeps its own
			// name and the single file appears bare; backslashes are normalised so the test passes
			// on any platform.
			Assert.Equal( new[] { "data/a.txt", "data/sub/b.dat", "single.txt" }, op.Files.Select( n => n.RelativePath.Replace( '\\', '/' ) ) );
			Assert.True( op.Valid );
			op.Reset();
			Assert.Equal( 0, op.Files.Count );
		}

		[Fact]
		public void EachConditionIsFoundAndClearedByItsRevalidate()
		{
			// Three conditions are set up: an empty file expected to be Corrupt, a file held open
			// to be Locked, and a copy already under dest/src to be Overwrite.
			string empty = MakeFile( "src/empty.dat", "" );
			string held = MakeFile( "src/held.txt", "held" );
			string existing = MakeFile( "src/old.txt", "new" );
			string dest = Path.Combine( root, "dest" );
			string oldCopy = MakeFile( "dest/src/old.txt", "old" );
			CopyOp op = new CopyOp();
			op.Include.Add( new FileSystemNode( Path.Combine( root, "src" ) ) );
			op.Destination = dest;

			// FileShare.None keeps every other open from succeeding until the using block closes
			// the stream, so Locked holds only during Validate.
			using ( FileStream hold = new FileStream( held, FileMode.Open, FileAccess.Read, FileShare.None ) )
			{
				op.Validate();
				Assert.True( op.HasConditions( OpConditions.Corrupt ) );
				Assert.True( op.HasConditions( OpConditions.Locked ) );
				Assert.True( op.HasConditions( OpConditions.Overwrite ) );
				Assert.False( op.HasConditions( OpConditions.NoSpace ) );
				Assert.Equal( OpConditions.Overwrite, Conditions( op.ComputeDestinationFiles().Single( n => n.Path == oldCopy ) ) );
				Assert.False( op.Valid );
			}

			System.IO.File.WriteAllText( empty, "data" );
			// Writing content into the empty file before this call is what lets the Corrupt flag
			// clear.
			op.RevalidateCorruptData();
			Assert.False( op.HasConditions( OpConditions.Corrupt ) );
			op.RevalidateInUse();
			Assert.False( op.HasConditions( OpConditions.Locked ) );
			// Overwrite is still flagged here, yet Valid is expected true, so Overwrite alone does
			// not make the operation invalid.
			Assert.True( op.Valid );
			System.IO.File.Delete( oldCopy );
			op.RevalidateOverwrite();
			Assert.False( op.HasConditions( OpConditions.Overwrite ) );

			// a sparse file larger than the free space
			using ( FileStream big = System.IO.File.Create( Path.Combine( root, "src", "big.bin" ) ) )
			{
				// 8L << 40 is 8 × 2^40 bytes, 8 TiB, set as a length without any data written.
				big.SetLength( 8L << 40 );
			}
			// Reset is needed first so the newly created big.bin is picked up when the folder is
			// expanded again.
			op.Reset();
			op.Validate();
			Assert.True( op.HasConditions( OpConditions.NoSpace ) );
			Assert.False( op.Valid );
			System.IO.File.WriteAllText( Path.Combine( root, "src", "big.bin" ), "small" );
			op.RevalidateFreeSpace();
			Assert.False( op.HasConditions( OpConditions.NoSpace ) );
		}

		[Fact]
		public void SkippedFilesTakeNoPartAndSkipFlagsSyncWithDestinations()
		{
			MakeFile( "src/a.txt", "new a" );
			MakeFile( "src/b.txt", "new b" );
			string oldA = MakeFile( "dest/src/a.txt", "old a" );
			string oldB = MakeFile( "dest/src/b.txt", "old b" );
			CopyOp op = new CopyOp();
			op.Include.Add( new FileSystemNode( Path.Combine( root, "src" ) ) );
			op.Destination = Path.Combine( root, "dest" );
			op.Validate();

			op.SyncDestinationSkipFlag();
			FileSet destinations = op.ComputeDestinationFiles();
			Assert.Equal( new[] { oldA, oldB }, destinations.Select( n => n.Path ) );
			// A skip set on a destination node only reaches the source list after
			// SyncSourceSkipFlag, which matches by position.
			destinations[ 0 ].Skip = true;
			op.SyncSourceSkipFlag();
			Assert.True( op.Files[ 0 ].Skip );
			Assert.Single( op.Files.Match( Match.NoSkip ) );

			op.Execute();

			Assert.Equal( "old a", System.IO.File.ReadAllText( oldA ) );
			Assert.Equal( "new b", System.IO.File.ReadAllText( oldB ) );
			Assert.Contains( op.Journal.Entries, e => e.Level == JournalLevel.Warning && e.Text.Contains( "a.txt" ) );
			// The summary counts done, skipped and failed files; the skipped a.txt is also logged
			// as a warning.
			Assert.Equal( "1 file(s) done, 1 skipped, 0 failed.\n", op.Journal.Summary );
		}

		[Fact]
		public void FileSetMatchesVolumesAndNames()
		{
			FileSet set = new FileSet();
			set.Add( new FileSystemNode( MakeFile( "x.DAT", "x" ) ) );
			set.Add( new FileSystemNode( MakeFile( "y.txt", "y" ) ) );
			set.Add( new FileSystemNode( root ) );
			set[ 1 ].Skip = true;

			// Only x.DAT counts as a data file, so the upper-case extension is expected to match;
			// the folder node matches neither predicate.
			Assert.Single( set.Match( Match.DataFileNode ) );
			Assert.Equal( 2, set.Match( Match.Or( Match.DataFileNode, Match.FileNode ) ).Length );
			Assert.Single( set.Match( Match.Or( Match.DataFileNode, Match.FileNode ), Match.NoSkip ) );
			// All three nodes lie on the temp volume; a relative path counts as one more volume.
			Assert.Equal( 1, set.VolumeCount );
			Assert.False( set.HasRelativeVolume );
			set.Add( new FileSystemNode( "relative.txt" ) );
			Assert.Equal( 2, set.VolumeCount );
			Assert.True( set.HasRelativeVolume );

			FileSystemName name = FileSystemName.CreateFileName( Path.Combine( "dir", "np_dat.dat_v_1" ) );
			// The extension is expected to run from the last dot, not the first.
			Assert.Equal( ".dat_v_1", name.Extension );
			Assert.Equal( "np_dat.dat_v_1", name.BasenameExt );
		}

		[Fact]
		public void BackupAndRestoreRoundTripWithComment()
		{
			MakeFile( "data/a.txt", "a" );
			MakeFile( "data/sub/b.txt", "b" );
			string archive = Path.Combine( root, "backup.zip" );
			ArchiveOp backup = new ArchiveOp();
			backup.Include.Add( new FileSystemNode( Path.Combine( root, "data" ) ) );
			backup.ArchiveName = archive;
			backup.Comment = "weekly";
			backup.Validate();
			backup.Execute();

			ExtractOp restore = new ExtractOp();
			restore.ArchiveName = archive;
			// Setting ArchiveName alone is expected to load the comment and the entry list, whose
			// paths use forward slashes.
			Assert.Equal( "weekly", restore.Comment );
			Assert.Equal( new[] { "data/a.txt", "data/sub/b.txt" }, restore.Files.Select( n => n.Path ) );
			restore.Files[ 0 ].Skip = true;
			restore.Destination = Path.Combine( root, "out" );
			// The Skip flag set on the first entry is expected to survive Reset, since a.txt is
			// not extracted.
			restore.Reset();
			restore.Validate();
			Assert.True( restore.Valid );
			restore.Execute();

			Assert.False( System.IO.File.Exists( Path.Combine( root, "out", "data", "a.txt" ) ) );
			Assert.Equal( "b", System.IO.File.ReadAllText( Path.Combine( root, "out", "data", "sub", "b.txt" ) ) );

			// A missing archive is expected to give an empty list and an empty comment rather than
			// an exception.
			restore.ArchiveName = Path.Combine( root, "missing.zip" );
			Assert.Equal( 0, restore.Files.Count );
			Assert.Equal( string.Empty, restore.Comment );
		}

		[Fact]
		public void ErrorsGoToTheJournal()
		{
			string gone = Path.Combine( root, "gone.txt" );
			RenameOp rename = new RenameOp();
			rename.Source = gone;
			rename.Destination = "b.txt";
			OpConditions raised = OpConditions.None;
			int completed = 0;
			// The flags are OR-ed together, so the assertion below proves Validated was the only
			// condition raised.
			rename.ConditionValidation += delegate( object sender, ConditionValidationEventArgs args ) { raised |= args.Condition; };
			rename.InvokeComplete += delegate { completed++; };

			rename.Validate();

			Assert.Equal( OpConditions.Validated, raised );
			Assert.Equal( 1, completed );
			Assert.False( rename.Valid );
			Assert.Contains( rename.Journal.Entries, e => e.Level == JournalLevel.Error && e.Text.Contains( gone ) );

			// a failed file is journalled and the run goes on
			string a = MakeFile( "a.txt", "a" );
			string b = MakeFile( "b.txt", "b" );
			CopyOp copy = new CopyOp();
			copy.Include.Add( new FileSystemNode( a ) );
			copy.Include.Add( new FileSystemNode( b ) );
			copy.Destination = Path.Combine( root, "dest" );
			copy.Validate();
			// The source is deleted after Validate, so the failure happens during Execute, and
			// b.txt is still copied.
			System.IO.File.Delete( a );
			copy.Execute();
			Assert.Equal( "1 file(s) done, 0 skipped, 1 failed.\n", copy.Journal.Summary );
			Assert.True( System.IO.File.Exists( Path.Combine( root, "dest", "b.txt" ) ) );

			// a file copied onto itself fails and is kept
			copy.Include.Clear();
			copy.Include.Add( new FileSystemNode( b ) );
			// With the destination set to b's own folder, the target path equals the source path.
			copy.Destination = root;
			copy.Reset();
			copy.Validate();
			copy.Execute();
			Assert.Equal( "b", System.IO.File.ReadAllText( b ) );
			Assert.Contains( copy.Journal.Entries, e => e.Level == JournalLevel.Error && e.Text.Contains( "onto itself" ) );
		}
	}
}

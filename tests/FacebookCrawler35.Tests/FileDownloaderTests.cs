/*
 * Checks how FileDownloader ends a run on files served by the shared Graph fixture: after a
 * cancel, with a failing file, and with nothing queued. JobTests.Run records each finish, and
 * Finished[0] is the cancel flag that the finish carried.
 */
using System.IO;
using Xunit;

namespace FacebookCrawler35.Tests {

	[Collection( "Graph" )]
	public class FileDownloaderTests {

		const string files = "http://127.0.0.1:8643/files/";

		[Fact]
		public void Cancel_StartsNoMoreFilesAndFinishesCanceledOnce() {
			string folder = GraphFixture.NewFolder();
			var run = new JobTests.Run();
			foreach( string name in new[] { "beach.png", "hill.png", "party.png" } ) {
				run.Downloader.Add( files + name, Path.Combine( folder, name ) );
			}
			// With one thread, the first file's Progress sets cancel, so the worker's next loop
			// stops. One file is written, and the finish reports true without logging "Done.".
			run.Downloader.Progress += percent => run.Downloader.cancel = true;

			run.Downloader.Start( 1 );
			run.Wait();

			Assert.True( run.Finished[ 0 ] );
			Assert.Single( Directory.GetFiles( folder ) );
			Assert.DoesNotContain( "Done.", run.Log );
		}

		[Fact]
		public void FailedFile_IsLoggedAndSkipped() {
			string folder = GraphFixture.NewFolder();
			var run = new JobTests.Run();
			run.Downloader.Add( files + "missing.png", Path.Combine( folder, "missing.png" ) );
			run.Downloader.Add( files + "wall.png", Path.Combine( folder, "wall.png" ) );

			run.Downloader.Start( 2 );
			run.Wait();

			Assert.False( run.Finished[ 0 ] );
			Assert.Equal( 100, run.Percent );
			Assert.True( File.Exists( Path.Combine( folder, "wall.png" ) ) );
			Assert.Contains( run.Log, line => line.StartsWith( "Cannot download " + files + "missing.png" ) );
		}

		[Fact]
		public void EmptyQueue_FinishesOnce() {
			var run = new JobTests.Run();

			// An empty queue gives total 0 but still one thread, since Max(1, Min(4, 0)) is 1.
			// That thread finds nothing to do and raises the finish once.
			run.Downloader.Start( 4 );
			run.Wait();

			Assert.False( run.Finished[ 0 ] );
		}
	}
}

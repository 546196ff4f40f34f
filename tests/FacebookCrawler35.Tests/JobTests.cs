/*
 * Runs the save jobs end to end against the Graph fixture. A crawler reads a sample profile, a
 * saver writes the page and queues the files, and a FileDownloader fetches them on its own
 * threads. Run lets each test block until the single DownloadFinished and then check the folder
 * and page. Further tests drive MainForm through its controls and check that the crawlers refuse
 * an unknown profile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FacebookCrawler.Crawl;
using FacebookCrawler.Export;
using FacebookCrawler35.GUI;
using Xunit;

namespace FacebookCrawler35.Tests {

	/// <summary>
	/// The save jobs as MainForm joins them: crawler, downloader, saver, against the stand-in.
	/// </summary>
	[Collection( "Graph" )]
	public class JobTests {

		/// <summary>
		/// Hooks a downloader up as MainForm does and records what it reports.
		/// </summary>
		internal sealed class Run {
			public readonly FileDownloader Downloader = new FileDownloader();
			public readonly List<bool> Finished = new List<bool>();
			public readonly List<string> Log = new List<string>();
			public int Percent;
			readonly ManualResetEvent done = new ManualResetEvent( false );

			public Run() {
				// Locked because the downloader's worker threads can raise Log at the same time.
				Downloader.Log += message => { lock( Log ) Log.Add( message ); };
				Downloader.Progress += percent => Percent = percent;
				Downloader.DownloadFinished += canceled => { Finished.Add( canceled ); done.Set(); };
			}

			public void Wait() {
				// Fails after 10 s instead of hanging when the downloader never finishes.
				Assert.True( done.WaitOne( 10000 ) );
				// The pause gives a second DownloadFinished time to arrive, so that Assert.Single
				// can catch it.
				Thread.Sleep( 200 );
				Assert.Single( Finished );
			}
		}

		[Fact]
		public void SaveAlbums_SavesEachAlbumAndASummary() {
			string folder = GraphFixture.NewFolder();
			string summary = Path.Combine( folder, "summary.html" );
			Run run = new Run();

			new AlbumSaver().Save( PhotoCrawler.GetAlbums( GraphFixture.Profile( "alice.sample" ) ), run.Downloader, "alice.sample", folder, summary, 2 );
			run.Wait();

			Assert.False( run.Finished[ 0 ] );
			Assert.Equal( 100, run.Percent );
			Assert.Equal( 2, Directory.GetFiles( Path.Combine( folder, "Holidays: sea & hills" ) ).Length );
			// Files are numbered from 1 in album order, and each takes the extension of its source
			// URL's path.
			Assert.True( File.Exists( Path.Combine( folder, "Friends", "1.png" ) ) );
			string page = File.ReadAllText( summary );
			Assert.Contains( "<title>alice.sample</title>", page );
			Assert.Contains( "Holidays: sea &amp; hills", page );
			Assert.Contains( "href=\"Holidays%3A%20sea%20%26%20hills/2.png\"", page );
			Assert.Contains( "Birthday party", page );
		}

		[Fact]
		public void SaveWallMessages_SavesThePageAndItsPicture() {
			string folder = GraphFixture.NewFolder();
			Run run = new Run();

			FeedCrawler feed = FeedCrawler.GetFeeds( GraphFixture.Profile( "alice.sample" ) );
			// With UserID 100001 the page is feed.100001.html. FeedSaver names the picture folder
			// from it without the extension, feed.100001_files, which the asserts below check.
			string result = Path.Combine( folder, String.Format( "feed.{0}.html", feed.UserID ) );
			FeedSaver.Save( feed, run.Downloader, folder, result, "alice.sample", 2 );
			run.Wait();

			Assert.Equal( "100001", feed.UserID );
			Assert.True( File.Exists( Path.Combine( folder, "feed.100001_files", "1.png" ) ) );
			string page = File.ReadAllText( result );
			// Splitting on "<div>" gives one more piece than there are divs, so 3 means three
			// messages.
			Assert.Equal( 3, page.Split( new[] { "<div>" }, StringSplitOptions.None ).Length - 1 );
			Assert.Contains( "Back from the sea &lt;3", page );
			Assert.Contains( "<b>Bob Private</b> 2011-08-21T19:15:40+0000", page );
			Assert.Contains( "src=\"feed.100001_files/1.png\"", page );
		}

		[Fact]
		public void RefusedRunAfterAFinishedRun_GivesTheControlsBack() {
			using( MainForm form = new MainForm( false ) ) {
				form.Show();
				Control profile = form.Controls.Find( "tbProfileName", true )[ 0 ];
				Button save = ( Button )form.Controls.Find( "btSaveAlbums", true )[ 0 ];
				( ( CheckBox )form.Controls.Find( "cbLogin", true )[ 0 ] ).Checked = false;
				form.Controls.Find( "tbOutputFolder", true )[ 0 ].Text = GraphFixture.NewFolder();
				profile.Text = "alice.sample";

				save.PerformClick();
				// Nothing here opens summary.html, and the box that says so is closed as a user would.
				Form box = WaitFor( () => Application.OpenForms.Cast<Form>().FirstOrDefault( open => open != form ) );
				box.Invoke( ( MethodInvoker )box.Close );
				Assert.True( WaitFor( () => save.Enabled ) );

				profile.Text = "nobody.here";
				save.PerformClick();
				// Checked at once: the click must disable the button before the refused crawl
				// gives it back.
				Assert.False( save.Enabled );
				Assert.True( WaitFor( () => save.Enabled ) );
				Assert.True( profile.Enabled );
			}
		}

		/// <summary>
		/// Runs the window's messages until the value is set, for at most 10 s.
		/// </summary>
		static T WaitFor<T>( Func<T> value ) {
			// Stops at the first value that isn't default(T), which is non-null for a form and
			// true for a bool. 500 rounds of 20 ms give the 10 s limit.
			T result = value();
			for( int i = 0; i < 500 && Equals( result, default( T ) ); i++ ) {
				Application.DoEvents();
				Thread.Sleep( 20 );
				result = value();
			}
			return result;
		}

		[Fact]
		public void UnknownProfile_IsRefused() {
			// The server answers an unknown name with an error, Ask turns that into null, and each
			// crawler returns null at its first request.
			Assert.Null( PhotoCrawler.GetAlbums( GraphFixture.Profile( "nobody.here" ) ) );
			Assert.Null( FeedCrawler.GetFeeds( GraphFixture.Profile( "nobody.here" ) ) );
		}
	}
}

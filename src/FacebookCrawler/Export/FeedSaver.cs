using System;
using System.IO;
using System.Net;
using System.Text;
using FacebookCrawler.Crawl;

namespace FacebookCrawler.Export {

	/// <summary>
	/// Saves wall messages as one page, with their pictures in a folder beside it.
	/// </summary>
	public static class FeedSaver {

		public static event Action<string> Log;

		/// <summary>
		/// Writes the page, queues the pictures and then starts the downloads, whose end the
		/// downloader reports.
		/// </summary>
		public static void Save( FeedCrawler feedCrawler, FileDownloader downloader, string outputFolder, string resultFile, string profileName, int threads ) {

			string folder = Path.GetFileNameWithoutExtension( resultFile ) + "_files";
			Directory.CreateDirectory( Path.Combine( outputFolder, folder ) );
			Log?.Invoke( String.Format( "Saving {0} wall messages", feedCrawler.Messages.Count ) );

			using( StreamWriter page = new StreamWriter( resultFile, false, Encoding.UTF8 ) ) {
				page.WriteLine( "<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><h1>{0}</h1>", WebUtility.HtmlEncode( profileName ) );

				for( int i = 0; i < feedCrawler.Messages.Count; i++ ) {
					FeedMessage message = feedCrawler.Messages[ i ];
					page.WriteLine( "<div><p><b>{0}</b> {1}</p><p>{2}</p>", WebUtility.HtmlEncode( message.Author ), WebUtility.HtmlEncode( message.Time ), WebUtility.HtmlEncode( message.Text ?? String.Empty ) );

					if( message.Picture != null ) {
						string file = ( i + 1 ) + Path.GetExtension( new Uri( message.Picture ).AbsolutePath );
						downloader.Add( message.Picture, Path.Combine( outputFolder, folder, file ) );
						page.WriteLine( "<p><a href=\"{0}/{1}\"><img src=\"{0}/{1}\"></a></p>", Uri.EscapeDataString( folder ), file );
					}
					page.WriteLine( "</div>" );
				}

				page.WriteLine( "</body></html>" );
			}

			downloader.Start( threads );
		}
	}
}

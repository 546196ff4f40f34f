using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using FacebookCrawler.Crawl;

namespace FacebookCrawler.Export {

	/// <summary>
	/// Saves albums into the output folder, one folder an album, with a summary page that lists
	/// them.
	/// </summary>
	public class AlbumSaver {

		public event Action<string> Log;

		/// <summary>
		/// Queues every photo, writes the summary page and then starts the downloads, whose end
		/// the downloader reports.
		/// </summary>
		public void Save( IEnumerable<AlbumInfo> albums, FileDownloader downloader, string profileName, string outputFolder, string resultFile, int threads ) {

			using( StreamWriter page = new StreamWriter( resultFile, false, Encoding.UTF8 ) ) {
				page.WriteLine( "<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><h1>{0}</h1>", WebUtility.HtmlEncode( profileName ) );

				foreach( AlbumInfo album in albums ) {
					string folder = SafeName( album.Name );
					Directory.CreateDirectory( Path.Combine( outputFolder, folder ) );
					Log?.Invoke( "Saving album " + album.Name );
					page.WriteLine( "<h2>{0}</h2>", WebUtility.HtmlEncode( album.Name ) );

					for( int i = 0; i < album.Photos.Count; i++ ) {
						PhotoInfo photo = album.Photos[ i ];
						string file = ( i + 1 ) + Path.GetExtension( new Uri( photo.Source ).AbsolutePath );
						downloader.Add( photo.Source, Path.Combine( outputFolder, folder, file ) );

						string link = Uri.EscapeDataString( folder ) + "/" + file;
						page.WriteLine( "<p><a href=\"{0}\"><img src=\"{0}\" height=\"120\"></a> {1}</p>", link, WebUtility.HtmlEncode( photo.Caption ?? String.Empty ) );
					}
				}

				page.WriteLine( "</body></html>" );
			}

			downloader.Start( threads );
		}

		/// <summary>
		/// Replaces the characters that a file name cannot hold.
		/// </summary>
		static string SafeName( string name ) {
			foreach( char c in Path.GetInvalidFileNameChars() ) {
				name = name.Replace( c, '_' );
			}
			return name;
		}
	}
}

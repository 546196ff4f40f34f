using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace FacebookCrawler.Crawl {

	/// <summary>
	/// Downloads queued files on several threads. DownloadFinished is raised exactly once, on the
	/// thread that ends last, with the cancel flag as it was then.
	/// </summary>
	public class FileDownloader {

		public event Action<string> Log;

		public event Action<int> Progress;

		public event Action<bool> DownloadFinished;

		/// <summary>
		/// Set to stop: no more files are started, running ones are finished.
		/// </summary>
		public volatile bool cancel;

		readonly Queue<KeyValuePair<string, string>> queue = new Queue<KeyValuePair<string, string>>();
		int total;
		int done;
		int running;

		public void Add( string source, string localFile ) {
			lock( queue ) {
				queue.Enqueue( new KeyValuePair<string, string>( source, localFile ) );
			}
		}

		public void Start( int threads ) {

			lock( queue ) {
				total = queue.Count;
				running = Math.Max( 1, Math.Min( threads, total ) );
			}

			for( int i = 0; i < running; i++ ) {
				new Thread( Work ) { IsBackground = true }.Start();
			}
		}

		void Work() {

			while( true ) {
				KeyValuePair<string, string> file;
				lock( queue ) {
					if( cancel || queue.Count == 0 ) {
						break;
					}
					file = queue.Dequeue();
				}

				Log?.Invoke( "Downloading " + Path.GetFileName( file.Value ) );
				try {
					using( WebClient client = new WebClient() ) {
						client.DownloadFile( file.Key, file.Value );
					}
				}
				catch( WebException e ) {
					Log?.Invoke( String.Format( "Cannot download {0}: {1}", file.Key, e.Message ) );
				}

				int percent;
				lock( queue ) {
					percent = ++done * 100 / total;
				}
				Progress?.Invoke( percent );
			}

			lock( queue ) {
				if( --running > 0 ) {
					return;
				}
			}

			bool canceled = cancel;
			if( !canceled ) {
				Log?.Invoke( "Done." );
			}
			DownloadFinished?.Invoke( canceled );
		}
	}
}

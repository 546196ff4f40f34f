using System;
using System.IO;
using FacebookCrawler.Crawl;
using FacebookGraph;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace FacebookCrawler35.Tests {

	/// <summary>
	/// Runs the Graph stand-in with its sample data on a port of its own, and points the crawlers
	/// at it as the config points the program.
	/// </summary>
	public sealed class GraphFixture : IDisposable {

		const string url = "http://127.0.0.1:8643/";

		readonly GraphServer server = new GraphServer( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "data" ), url );

		public GraphFixture() {
			server.Start();
			Global.GraphUrl = url;
		}

		public void Dispose() {
			server.Stop();
		}

		public static Uri Profile( string name ) {
			return new Uri( "http://facebook.com/" + name );
		}

		/// <summary>
		/// A new empty output folder.
		/// </summary>
		public static string NewFolder() {
			string folder = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) );
			Directory.CreateDirectory( folder );
			return folder;
		}
	}

	[CollectionDefinition( "Graph" )]
	public class GraphCollection : ICollectionFixture<GraphFixture> {
	}
}

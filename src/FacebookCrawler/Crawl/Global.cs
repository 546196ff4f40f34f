using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace FacebookCrawler.Crawl {

	/// <summary>
	/// What all crawls share: the Graph API address, read from the program's config, and the
	/// access token that the log-in sets.
	/// </summary>
	public static class Global {

		/// <summary>
		/// Null until a log-in succeeds; every Graph request carries it once it is set.
		/// </summary>
		public static string AccessToken;

		public static string GraphUrl = ConfigurationManager.AppSettings[ "GraphUrl" ];

		/// <summary>
		/// The profile name is the last segment of the profile link.
		/// </summary>
		internal static string ProfileName( Uri profileLink ) {
			return profileLink.Segments[ profileLink.Segments.Length - 1 ].TrimEnd( '/' );
		}

		/// <summary>
		/// Asks the Graph API for a path and returns the answer's object, or null when the service
		/// refuses: an HTTP error or an answer that holds an error. Each URL and answer goes to
		/// debug.
		/// </summary>
		internal static Dictionary<string, object> Ask( string path, Action<string> debug ) {

			string url = GraphUrl + path;
			if( AccessToken != null ) {
				url += "?access_token=" + Uri.EscapeDataString( AccessToken );
			}
			debug?.Invoke( url );

			string answer;
			try {
				using( WebClient client = new WebClient() ) {
					client.Encoding = Encoding.UTF8;
					answer = client.DownloadString( url );
				}
			}
			catch( WebException e ) {
				debug?.Invoke( e.Message );
				return null;
			}
			debug?.Invoke( answer );

			var result = new JavaScriptSerializer().DeserializeObject( answer ) as Dictionary<string, object>;
			return ( result == null || result.ContainsKey( "error" ) ) ? null : result;
		}
	}
}

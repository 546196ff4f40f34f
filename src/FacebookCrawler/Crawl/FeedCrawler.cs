using System;
using System.Collections.Generic;

namespace FacebookCrawler.Crawl {

	/// <summary>
	/// Reads a profile's wall messages from the Graph API.
	/// </summary>
	public class FeedCrawler {

		public static event Action<string> Log;

		public string UserID;

		public readonly List<FeedMessage> Messages = new List<FeedMessage>();

		/// <summary>
		/// Returns the id and wall messages of the profile that the link names, or null when the
		/// service refuses.
		/// </summary>
		public static FeedCrawler GetFeeds( Uri profileLink ) {

			string name = Global.ProfileName( profileLink );
			Log?.Invoke( "Retrieving profile " + name );

			var profile = Global.Ask( name, null );
			if( profile == null ) {
				return null;
			}

			FeedCrawler result = new FeedCrawler { UserID = ( string )profile[ "id" ] };
			Log?.Invoke( "Retrieving wall messages of " + profile[ "name" ] );

			var feed = Global.Ask( result.UserID + "/feed", null );
			if( feed == null ) {
				return null;
			}

			foreach( Dictionary<string, object> entry in ( object[] )feed[ "data" ] ) {
				object message, picture;
				entry.TryGetValue( "message", out message );
				entry.TryGetValue( "picture", out picture );
				result.Messages.Add( new FeedMessage {
					Author = ( string )( ( Dictionary<string, object> )entry[ "from" ] )[ "name" ],
					Time = ( string )entry[ "created_time" ],
					Text = message as string,
					Picture = picture as string
				} );
			}

			return result;
		}
	}

	public class FeedMessage {

		public string Author;

		public string Time;

		public string Text;

		/// <summary>
		/// The picture's URL, or null for a message without one.
		/// </summary>
		public string Picture;
	}
}

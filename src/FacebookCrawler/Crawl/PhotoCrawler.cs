using System;
using System.Collections.Generic;

namespace FacebookCrawler.Crawl {

	/// <summary>
	/// Reads a profile's albums and their photos from the Graph API.
	/// </summary>
	public static class PhotoCrawler {

		public static event Action<string> Log;

		public static event Action<string> Debug;

		/// <summary>
		/// Returns the albums of the profile that the link names, or null when the service refuses
		/// any of the requests.
		/// </summary>
		public static IEnumerable<AlbumInfo> GetAlbums( Uri profileLink ) {

			string name = Global.ProfileName( profileLink );
			Log?.Invoke( "Retrieving albums of " + name );

			var albums = Global.Ask( name + "/albums", Debug );
			if( albums == null ) {
				return null;
			}

			var result = new List<AlbumInfo>();
			foreach( Dictionary<string, object> album in ( object[] )albums[ "data" ] ) {

				AlbumInfo info = new AlbumInfo { Name = ( string )album[ "name" ] };
				Log?.Invoke( "Retrieving photos of album " + info.Name );

				var photos = Global.Ask( album[ "id" ] + "/photos", Debug );
				if( photos == null ) {
					return null;
				}

				foreach( Dictionary<string, object> photo in ( object[] )photos[ "data" ] ) {
					object caption;
					photo.TryGetValue( "name", out caption );
					info.Photos.Add( new PhotoInfo { Source = ( string )photo[ "source" ], Caption = caption as string } );
				}
				result.Add( info );
			}

			return result;
		}
	}
}

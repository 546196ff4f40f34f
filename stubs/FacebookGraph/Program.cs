// A stand-in for the social network's Graph API and its sign-in, which can't be reached here. It is
// not the real service: it answers only the calls that the program makes, computed from the
// profiles in its data folder (one JSON file a profile, images under files/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace FacebookGraph {

	public class GraphServer {

		readonly string dataFolder;
		readonly string prefix;
		readonly List<Dictionary<string, object>> profiles = new List<Dictionary<string, object>>();
		readonly HashSet<string> tokens = new HashSet<string>();
		readonly HttpListener listener = new HttpListener();
		readonly JavaScriptSerializer json = new JavaScriptSerializer();

		/// <summary>
		/// Serves the profiles of dataFolder at prefix, which also starts every file URL it hands
		/// out.
		/// </summary>
		public GraphServer( string dataFolder, string prefix ) {
			this.dataFolder = dataFolder;
			this.prefix = prefix;
			foreach( string file in Directory.GetFiles( dataFolder, "*.json" ) ) {
				profiles.Add( ( Dictionary<string, object> )json.DeserializeObject( File.ReadAllText( file ) ) );
			}
			listener.Prefixes.Add( prefix );
		}

		public void Start() {
			listener.Start();
			new Thread( Serve ) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Close();
		}

		void Serve() {
			while( true ) {
				HttpListenerContext context;
				try {
					context = listener.GetContext();
				}
				catch( Exception e ) when( e is HttpListenerException || e is ObjectDisposedException ) {
					return;
				}
				ThreadPool.QueueUserWorkItem( _ => Answer( context ) );
			}
		}

		void Answer( HttpListenerContext context ) {
			HttpListenerRequest request = context.Request;
			string[] path = request.Url.AbsolutePath.Trim( '/' ).Split( '/' ).Select( Uri.UnescapeDataString ).ToArray();
			int status = 200;
			byte[] body;

			if( path[ 0 ] == "files" && path.Length == 2 && File.Exists( Path.Combine( dataFolder, "files", path[ 1 ] ) ) ) {
				body = File.ReadAllBytes( Path.Combine( dataFolder, "files", path[ 1 ] ) );
			}
			else if( request.HttpMethod == "POST" && string.Join( "/", path ) == "oauth/access_token" ) {
				string form = new StreamReader( request.InputStream ).ReadToEnd();
				string token = SignIn( HttpUtility.ParseQueryString( form ) );
				if( token == null ) {
					status = 400;
					body = Encoding.UTF8.GetBytes( Error( "OAuthException", "Invalid e-mail or password" ) );
				}
				else {
					body = Encoding.UTF8.GetBytes( "access_token=" + token );
				}
			}
			else {
				body = Encoding.UTF8.GetBytes( Graph( path, request.QueryString[ "access_token" ], ref status ) );
				context.Response.ContentType = "application/json";
			}

			context.Response.StatusCode = status;
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write( body, 0, body.Length );
			context.Response.Close();
		}

		/// <summary>
		/// Checks the e-mail and password against the accounts of the data folder and returns a
		/// new token that the server remembers, or null.
		/// </summary>
		string SignIn( System.Collections.Specialized.NameValueCollection form ) {
			foreach( var profile in profiles ) {
				object value;
				if( profile.TryGetValue( "account", out value ) ) {
					var account = ( Dictionary<string, object> )value;
					if( ( string )account[ "email" ] == form[ "email" ] && ( string )account[ "password" ] == form[ "password" ] ) {
						string token = Guid.NewGuid().ToString( "N" );
						lock( tokens ) {
							tokens.Add( token );
						}
						return token;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// /{profile}, /{profile}/albums, /{album}/photos and /{profile}/feed, where a profile is
		/// named by its id or its username. A private profile's albums, photos and feed need a
		/// token that this server issued.
		/// </summary>
		string Graph( string[] path, string token, ref int status ) {
			var profile = profiles.FirstOrDefault( p => ( string )p[ "id" ] == path[ 0 ] || ( string )p[ "username" ] == path[ 0 ] );
			Dictionary<string, object> album = null;
			if( profile == null ) {
				foreach( var owner in profiles ) {
					album = Albums( owner ).FirstOrDefault( a => ( string )a[ "id" ] == path[ 0 ] );
					if( album != null ) {
						profile = owner;
						break;
					}
				}
			}

			string what = path.Length == 2 ? path[ 1 ] : null;
			bool known = path.Length <= 2 && profile != null &&
				( album == null ? ( what == null || what == "albums" || what == "feed" ) : what == "photos" );
			if( !known ) {
				status = 404;
				return Error( "GraphMethodException", "Unsupported get request: " + string.Join( "/", path ) );
			}

			bool allowed;
			lock( tokens ) {
				allowed = what == null || !profile.ContainsKey( "private" ) || !( bool )profile[ "private" ] || ( token != null && tokens.Contains( token ) );
			}
			if( !allowed ) {
				status = 400;
				return Error( "OAuthException", "An access token is required to request this resource." );
			}

			switch( what ) {
				case "albums":
					return Data( Albums( profile ).Select( a => new Dictionary<string, object> { { "id", a[ "id" ] }, { "name", a[ "name" ] } } ) );
				case "photos":
					return Data( ( ( object[] )album[ "photos" ] ).Cast<Dictionary<string, object>>().Select( p => new Dictionary<string, object> {
						{ "id", p[ "id" ] }, { "name", p[ "name" ] }, { "source", prefix + "files/" + p[ "file" ] } } ) );
				case "feed":
					return Data( ( ( object[] )profile[ "feed" ] ).Cast<Dictionary<string, object>>().Select( Entry ) );
				default:
					return json.Serialize( new Dictionary<string, object> { { "id", profile[ "id" ] }, { "name", profile[ "name" ] } } );
			}
		}

		/// <summary>
		/// A feed entry as the data file holds it, with its picture's file name made a URL.
		/// </summary>
		Dictionary<string, object> Entry( Dictionary<string, object> entry ) {
			var result = new Dictionary<string, object>( entry );
			if( entry.ContainsKey( "picture" ) ) {
				result[ "picture" ] = prefix + "files/" + entry[ "picture" ];
			}
			return result;
		}

		static IEnumerable<Dictionary<string, object>> Albums( Dictionary<string, object> profile ) {
			return ( ( object[] )profile[ "albums" ] ).Cast<Dictionary<string, object>>();
		}

		string Data( IEnumerable<Dictionary<string, object>> items ) {
			return json.Serialize( new Dictionary<string, object> { { "data", items.ToArray() } } );
		}

		string Error( string type, string message ) {
			return json.Serialize( new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "type", type }, { "message", message } } } } );
		}
	}

	static class Program {

		/// <summary>
		/// FacebookGraph.exe [dataFolder] [prefix]: serves until it is stopped.
		/// </summary>
		static void Main( string[] args ) {
			string dataFolder = args.Length > 0 ? args[ 0 ] : Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "data" );
			string prefix = args.Length > 1 ? args[ 1 ] : "http://127.0.0.1:8642/";
			new GraphServer( dataFolder, prefix ).Start();
			Console.WriteLine( "Graph stand-in serving {0} at {1}", dataFolder, prefix );
			Thread.Sleep( Timeout.Infinite );
		}
	}
}

using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FacebookCrawler.Crawl;

namespace FacebookCrawler35.GUI {
	public partial class LoginForm : Form {

		const string tokenPrefix = "access_token=";

		/// <summary>
		/// True once a log-in has succeeded; Cancel leaves it false.
		/// </summary>
		public bool Success { get; private set; }

		public LoginForm() {
			InitializeComponent();
		}

		void OnLogin( object sender, EventArgs e ) {

			if( LogIn( tbEmail.Text, tbPassword.Text ) ) {
				Success = true;
				Close();
				return;
			}

			// The window stays open for another try.
			MessageBox.Show( "The e-mail or password was not accepted", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		/// <summary>
		/// Sends the e-mail and password to the sign-in endpoint and keeps the token it answers in
		/// Global.AccessToken. A refused log-in returns false and leaves the token as it was.
		/// </summary>
		internal static bool LogIn( string email, string password ) {

			string answer;
			try {
				using( WebClient client = new WebClient() ) {
					NameValueCollection values = new NameValueCollection { { "email", email }, { "password", password } };
					answer = Encoding.UTF8.GetString( client.UploadValues( Global.GraphUrl + "oauth/access_token", values ) );
				}
			}
			catch( WebException ) {
				return false;
			}

			if( !answer.StartsWith( tokenPrefix ) ) {
				return false;
			}

			Global.AccessToken = answer.Substring( tokenPrefix.Length ).Split( '&' )[ 0 ];
			return true;
		}
	}
}

/*
 * Checks that a log-in decides access to the private sample profile. A refused log-in leaves
 * Global.AccessToken null and both crawlers refused, while an accepted one sets the token and
 * opens the profile's albums and feed.
 */
using System.Linq;
using FacebookCrawler.Crawl;
using FacebookCrawler35.GUI;
using Xunit;

namespace FacebookCrawler35.Tests {

	[Collection( "Graph" )]
	public class LoginTests {

		[Fact]
		public void RefusedLogIn_LeavesThePrivateProfileClosed() {
			// Cleared first because the token is static and shared by every test in the
			// collection.
			Global.AccessToken = null;

			Assert.False( LoginForm.LogIn( "alice@example.com", "wrong" ) );

			Assert.Null( Global.AccessToken );
			Assert.Null( PhotoCrawler.GetAlbums( GraphFixture.Profile( "bob.private" ) ) );
			Assert.Null( FeedCrawler.GetFeeds( GraphFixture.Profile( "bob.private" ) ) );
		}

		[Fact]
		public void AcceptedLogIn_OpensThePrivateProfile() {
			try {
				Assert.True( LoginForm.LogIn( "alice@example.com", "alice-password" ) );

				Assert.NotNull( Global.AccessToken );
				Assert.Equal( "Garden", PhotoCrawler.GetAlbums( GraphFixture.Profile( "bob.private" ) ).Single().Name );
				Assert.Equal( 2, FeedCrawler.GetFeeds( GraphFixture.Profile( "bob.private" ) ).Messages.Count );
			}
			finally {
				// Reset so that later tests start without a token.
				Global.AccessToken = null;
			}
		}
	}
}

/*
 * Two xUnit facts check the GUI. One loads the main form's icon and logo resource. The other
 * builds an error dialog from a nested exception and checks its layout and title, then checks that
 * the details button shows and hides the text and grows and restores the height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FacebookCrawler35.GUI;
using Xunit;

namespace FacebookCrawler35.Tests {

	public class WindowTests {

		[Fact]
		public void MainWindowResources_Load() {
			Assert.IsType<Icon>( new ComponentResourceManager( typeof( MainForm ) ).GetObject( "$this.Icon" ) );
			Assert.Equal( new Size( 296, 105 ), FacebookDownloader.GUI.Properties.Resources.logo.Size );
		}

		[Fact]
		public void ErrorDialog_DetailsExpandAndCollapse() {
			// The title and details are expected to report the inner ArgumentException, not the
			// outer message.
			using( ShowErrorForm form = new ShowErrorForm( new InvalidOperationException( "outer", new ArgumentException( "root cause" ) ) ) ) {
				Control details = form.Controls[ "tbExceptionText" ];
				Button btDetails = ( Button )form.Controls[ "btDetails" ];

				// The layout that AutoSizeWindow's sums rest on.
				Assert.Equal( btDetails.Bottom + 14, details.Top );
				Assert.Equal( details.Bottom + 14, form.Controls[ "btCopyToClipboard" ].Top );
				Assert.Equal( details.Bottom + 14, form.Controls[ "btSave" ].Top );
				Assert.Equal( form.Controls[ "btExit" ].Right, form.Controls.Cast<Control>().Max( control => control.Right ) );

				form.Show();
				// Read after Show, with details still hidden, as the baseline.
				int collapsed = form.ClientSize.Height;
				Assert.Equal( "Error - System.ArgumentException - root cause", form.Text );
				Assert.Contains( "e.Message:\"root cause\"", details.Text );
				Assert.False( details.Visible );

				btDetails.PerformClick();
				Assert.True( details.Visible );
				// Expanding must add at least the details box's minimum height.
				Assert.True( form.ClientSize.Height >= collapsed + details.MinimumSize.Height );

				btDetails.PerformClick();
				Assert.False( details.Visible );
				Assert.Equal( collapsed, form.ClientSize.Height );
			}
		}
	}
}

/*
 * Collects a Facebook profile name, an output folder and a thread count, then saves either the
 * profile's albums or its wall messages on a worker thread. Each save button handler stores the
 * settings, builds the profile Uri, may show a login dialog, and starts the thread. The worker
 * crawls the profile, wires a new FileDownloader to this form's log, progress and finish handlers,
 * and passes it to the saver. InvalidateControls alone decides which controls are enabled, based
 * on whether workerThread is set. OnTaskFinished and CancelTasks clear workerThread and
 * downloader, which returns the form to its idle state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FacebookCrawler.Crawl;
using FacebookCrawler.Export;
using System.IO;

namespace FacebookCrawler35.GUI {
	public partial class MainForm : Form {

		const string productHelpUrl = "http://forensic.vendor.example/en/facebook_profile_saver";
		const string companyUrl = "http://vendor.example";
		const string facebookLink = "http://facebook.com/";

		/// <summary>
		/// Set by the worker just before saving, and read by OnTaskFinished to open the result page
		/// after a run that was not canceled.
		/// </summary>
		static string resultFile = String.Empty;

		/// <summary>
		/// When not empty, InvalidateControls shows it once in a message box after processing ends,
		/// then resets it.
		/// </summary>
		string summary = String.Empty;

		/// <summary>
		/// Non-null means a run is in progress; InvalidateControls takes the busy state from this
		/// field alone.
		/// </summary>
		Thread workerThread;
		AlbumSaver saver;
		/// <summary>
		/// The active downloader, kept so CancelTasks can set its cancel flag; null when no
		/// download is running.
		/// </summary>
		FileDownloader downloader;

		/// <summary>
		/// Only created in debug mode, and it also serves as its own lock for WriteDebug and
		/// OnClosing.
		/// </summary>
		readonly StreamWriter logWriter;

		public MainForm( bool debugMode ) {

			InitializeComponent();

			// setting log handlers
			FeedCrawler.Log += ShowLog;
			// These are static events, so ShowLog marshals to the UI thread itself when a crawler
			// raises them from a worker.
			PhotoCrawler.Log += ShowLog;
			FeedSaver.Log += ShowLog;

			FormClosing += OnClosing;

			if( debugMode ) {
				// A relative path, so the log is written to the process's current working
				// directory.
				logWriter = new StreamWriter( @"log.log" );
				PhotoCrawler.Debug += WriteDebug;
			}
		}

		void OnClosing( object sender, FormClosingEventArgs e ) {

			// Unsubscribing first stops new debug lines; writes already under way see a null
			// BaseStream once Close has run.
			PhotoCrawler.Debug -= WriteDebug;
			if( logWriter != null ) {
				lock( logWriter ) {
					logWriter.Close();
				}
			}
		}


		void WriteDebug( string message ) {
			// Downloads write from several threads, and may go on after the form has closed the
			// writer.
			if( logWriter != null ) {
				lock( logWriter ) {
					if( logWriter.BaseStream != null ) {
						logWriter.WriteLine( message );
						logWriter.Flush();
					}
				}
			}
		}


		/// <summary>
		/// Each message also triggers InvalidateControls, so control state is refreshed whenever
		/// progress is reported.
		/// </summary>
		void ShowLog( string message ) {

			if( InvokeRequired ) {
				Invoke( ( MethodInvoker )( () => ShowLog( message ) ) );
				return;
			}

			this.toolStripStatusLabel.Text = message;
			InvalidateControls();
		}

		bool CheckLogin() {

			// An existing access token skips the dialog. Without the box checked the run goes
			// ahead without logging in; with it, closing the dialog without success stops the
			// start.
			if( Global.AccessToken != null ) {
				return true;
			}

			if( cbLogin.Checked ) {
				LoginForm form = new LoginForm();
				form.ShowDialog();

				return form.Success;
			}

			return true;
		}

		void InvalidateControls() {

			if( InvokeRequired ) {
				Invoke( ( MethodInvoker )( InvalidateControls ) );
				return;
			}

			// Each check can clear this flag, and setting an empty error string removes that box's
			// icon.
			bool mainControlsAreEnabled = true;

			if( String.IsNullOrEmpty( UnquoteHelper.Unquote( this.tbProfileName.Text ) ) ) {
				mainControlsAreEnabled = false;
				this.errorProvider.SetIconAlignment( tbProfileName, ErrorIconAlignment.MiddleLeft );
				this.errorProvider.SetError( tbProfileName, "Enter non-empty Facebook profile name" );
			}
			else {
				this.errorProvider.SetError( tbProfileName, String.Empty );
			}

			if( String.IsNullOrEmpty( UnquoteHelper.Unquote( this.tbOutputFolder.Text ) ) ) {
				mainControlsAreEnabled = false;
				this.errorProvider.SetIconAlignment( tbOutputFolder, ErrorIconAlignment.MiddleLeft );
				this.errorProvider.SetError( this.tbOutputFolder, "Enter non-empty output folder" );
			}
			else {
				this.errorProvider.SetError( this.tbOutputFolder, String.Empty );
			}

			// For a non-empty folder this replaces the previous message, e.g. a path that does not
			// exist gets "Enter existing output folder" and keeps the save buttons off.
			if( !String.IsNullOrEmpty( UnquoteHelper.Unquote( this.tbOutputFolder.Text ) ) ) {
				this.errorProvider.SetIconAlignment( tbOutputFolder, ErrorIconAlignment.MiddleLeft );
				mainControlsAreEnabled &= Directory.Exists( UnquoteHelper.Unquote( tbOutputFolder.Text ) );
				if( Directory.Exists( UnquoteHelper.Unquote( tbOutputFolder.Text ) ) ) {
					errorProvider.SetError( tbOutputFolder, String.Empty );
				}
				else {
					errorProvider.SetError( tbOutputFolder, "Enter existing output folder" );
				}
			}

			bool isProcessing = ( workerThread != null );
			if( !isProcessing ) {
				progress.Visible = false;
			}

			btBrowserOutputFolder.Enabled = !isProcessing;
			// While busy, the save buttons stay off whatever the validation says.
			btSaveAlbums.Enabled = btSaveWallMessages.Enabled = isProcessing ? false : mainControlsAreEnabled;
			tbProfileName.Enabled = tbOutputFolder.Enabled = numNumberOfThreads.Enabled = cbLogin.Enabled = !isProcessing;
			btStop.Enabled = isProcessing;

			// Returning here keeps the summary and the status text unchanged until the run ends.
			if( isProcessing ) {
				return;
			}

			if( !String.IsNullOrEmpty( summary ) ) {
				MessageBox.Show( summary, Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				summary = String.Empty;
			}

			lblStatus.Text = "Ready";
		}


		void OnProgress( int percent ) {

			if( InvokeRequired ) {
				Invoke( ( MethodInvoker )( () => OnProgress( percent ) ) );
				return;
			}

			if( !this.progress.Visible ) {
				this.progress.Visible = true;
			}
			// Value must lie within the bar's Minimum and Maximum (0 to 100 by default), or the
			// assignment throws.
			this.progress.Value = percent;
		}

		/// <summary>
		/// Runs on workerThread; Thread.Start passes the profile Uri in as object.
		/// </summary>
		void SaveAlbums( object obj ) {

			try {

				Uri link = obj as Uri;
				if( obj == null ) {
					return;
				}

				summary = String.Empty;

				IEnumerable<AlbumInfo> albumLinks = PhotoCrawler.GetAlbums( link );
				if( albumLinks == null ) {
					// A null album list is taken to mean no access; CancelTasks then clears the
					// busy state on the UI thread.
					ShowLog( "Cannot retrieve albums - login required?" );
					CancelTasks();
					return;
				}


				downloader = new FileDownloader();
				downloader.Log += ShowLog;
				downloader.Progress += OnProgress;
				// Subscribing to DownloadFinished is what brings the form back to idle after the
				// downloads end.
				downloader.DownloadFinished += OnTaskFinished;

				saver = new AlbumSaver();
				saver.Log += ShowLog;

				// The boxes belong to the UI thread, so their values are read there.
				string profileName = null, outputFolder = null;
				int numberOfThreads = 0;
				Invoke( ( MethodInvoker )( () => { profileName = tbProfileName.Text; outputFolder = tbOutputFolder.Text; numberOfThreads = ( int )numNumberOfThreads.Value; } ) );

				// For example, output folder C:\out gives C:\out\summary.html.
				resultFile = Path.Combine( outputFolder, "summary.html" );

				saver.Save( albumLinks, downloader, profileName, outputFolder, resultFile, numberOfThreads );
			}
			catch( Exception e ) {
				// This is raised when CancelTasks aborts the worker, and rethrowing it keeps Stop
				// from opening the error dialog.
				if( e is ThreadAbortException ) {
					throw;
				}

				ShowErrorForm errorForm = new ShowErrorForm( e );
				errorForm.ShowDialog();
			}
		}

		void SaveWallMessages( object obj ) {

			try {
				Uri link = obj as Uri;
				if( obj == null ) {
					return;
				}

				var feedCrawler = FeedCrawler.GetFeeds( link );
				if( feedCrawler == null ) {
					ShowLog( "Cannot retrieve wall messages - login required?" );
					CancelTasks();
					return;
				}


				downloader = new FileDownloader();
				downloader.Log += ShowLog;
				downloader.Log += WriteDebug;
				downloader.Progress += OnProgress;
				downloader.DownloadFinished += OnTaskFinished;

				// The boxes belong to the UI thread, so their values are read there.
				string profileName = null, outputFolder = null;
				int numberOfThreads = 0;
				Invoke( ( MethodInvoker )( () => { profileName = tbProfileName.Text; outputFolder = tbOutputFolder.Text; numberOfThreads = ( int )numNumberOfThreads.Value; } ) );

				// For example, UserID 12345 gives feed.12345.html in the output folder.
				resultFile = Path.Combine( outputFolder, String.Format( "feed.{0}.html", feedCrawler.UserID ) );

				FeedSaver.Save( feedCrawler, downloader, outputFolder, resultFile, profileName, numberOfThreads );
			}
			catch( Exception e ) {
				if( e is ThreadAbortException ) {
					throw;
				}

				ShowErrorForm errorForm = new ShowErrorForm( e );
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// This can be raised on a downloader thread. The method clears the worker and the finished
		/// downloader before refreshing, so the controls come back enabled and a later failed run
		/// does not wait for this downloader. A canceled run does not open the result page.
		/// </summary>
		void OnTaskFinished( bool canceled ) {
			workerThread = null;
			downloader = null;

			if( !canceled ) {
				ProcessStartHelper.Start( resultFile );
			}

			InvalidateControls();
		}

		/// <summary>
		/// Aborts the worker and flags the downloader to stop, without waiting for downloads
		/// already running. Controls are refreshed here only when there was no downloader;
		/// otherwise they stay disabled until the next InvalidateControls call, which enables them
		/// now that workerThread is null.
		/// </summary>
		void CancelTasks() {

			if( InvokeRequired ) {
				Invoke( ( MethodInvoker )( CancelTasks ) );
				return;
			}

			this.btStop.Enabled = false;

			if( workerThread != null ) {
				workerThread.Abort();
				workerThread = null;
			}

			if( downloader != null ) {
				lblStatus.Text = "Canceled. Running downloads will be finished finish.";
				downloader.cancel = true;
				downloader = null;
			}
			else {
				InvalidateControls();
			}
		}

		void OnHelp( object sender, EventArgs e ) {
			ProcessStartHelper.Start( productHelpUrl );
		}

		void OnFennetorLogoClick( object sender, EventArgs e ) {
			ProcessStartHelper.Start( companyUrl );
		}

		void OnStop( object sender, EventArgs e ) {
			CancelTasks();
			ShowLog( "Task canceled." );
		}

		void OnExit( object sender, EventArgs e ) {
			CancelTasks();
			// Cancelling first stops the worker and the downloads before the message loop ends.
			Application.Exit();
		}

		void SaveSettings() {
			// The unquoted values are written back, so the box and the stored setting match; this
			// runs before validation, so a rejected start still keeps the inputs.
			tbProfileName.Text = UnquoteHelper.Unquote( tbProfileName.Text );
			tbOutputFolder.Text = UnquoteHelper.Unquote( tbOutputFolder.Text );

			FacebookDownloader.GUI.Settings.Default.LastFacebookProfile = tbProfileName.Text;
			FacebookDownloader.GUI.Settings.Default.LastOutputFolder = tbOutputFolder.Text;
			FacebookDownloader.GUI.Settings.Default.LastLoggedIn = cbLogin.Checked;
			FacebookDownloader.GUI.Settings.Default.LastNumberOfThreads = ( int )numNumberOfThreads.Value;
			FacebookDownloader.GUI.Settings.Default.Save();
		}

		void OnSaveWallMessages( object sender, EventArgs e ) {

			SaveSettings();

			var link = GetFacebookUri();
			if( link == null ) {
				return;
			}

			if( !CheckLogin() ) {
				return;
			}

			// The thread is assigned before InvalidateControls so the controls are already
			// disabled when the worker starts.
			workerThread = new Thread( SaveWallMessages );

			InvalidateControls();
			workerThread.Start( link );
		}

		void OnSaveAlbums( object sender, EventArgs e ) {

			SaveSettings();

			var link = GetFacebookUri();
			if( link == null ) {
				return;
			}

			if( !CheckLogin() ) {
				return;
			}

			workerThread = new Thread( SaveAlbums );

			InvalidateControls();
			workerThread.Start( link );
		}

		string GetFacebookProfileLink() {
			// The result is facebookLink followed by the unquoted name, e.g. name "john.doe" gives
			// the facebookLink URL ending in john.doe.
			return facebookLink + UnquoteHelper.Unquote( tbProfileName.Text );
		}

		Uri GetFacebookUri() {

			Uri result;
			try {
				// The Uri constructor throws on malformed text; any exception shows a message, and
				// the null return makes the caller abort.
				result = new Uri( GetFacebookProfileLink() );
			}
			catch( Exception ) {
				MessageBox.Show( "Invalid profile name specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return null;
			}

			return result;
		}

		void OnLoad( object sender, EventArgs e ) {

			if( !String.IsNullOrEmpty( FacebookDownloader.GUI.Settings.Default.LastFacebookProfile ) ) {
				tbProfileName.Text = UnquoteHelper.Unquote( FacebookDownloader.GUI.Settings.Default.LastFacebookProfile );
			}

			if( !String.IsNullOrEmpty( FacebookDownloader.GUI.Settings.Default.LastOutputFolder ) ) {
				tbOutputFolder.Text = UnquoteHelper.Unquote( FacebookDownloader.GUI.Settings.Default.LastOutputFolder );
			}

			cbLogin.Checked = FacebookDownloader.GUI.Settings.Default.LastLoggedIn;

			// The stored count must lie between the box's Minimum of 1 and its Maximum, or setting
			// Value throws.
			numNumberOfThreads.Value = FacebookDownloader.GUI.Settings.Default.LastNumberOfThreads;

			InvalidateControls();
		}

		void OnOutputFolderChanged( object sender, EventArgs e ) {
			InvalidateControls();
		}

		void OnProfileNameTextChanged( object sender, EventArgs e ) {
			InvalidateControls();
		}

		void OnBrowserOutputFolder( object sender, EventArgs e ) {

			// The dialog starts at the current folder only when that folder exists; setting Text
			// afterwards raises OnOutputFolderChanged and so reruns validation.
			if( Directory.Exists( tbOutputFolder.Text ) ) {
				folderBrowserDialog1.SelectedPath = tbOutputFolder.Text;
			}

			if( folderBrowserDialog1.ShowDialog() == DialogResult.OK ) {
				this.tbOutputFolder.Text = folderBrowserDialog1.SelectedPath;
			}
		}
	}
}

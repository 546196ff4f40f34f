using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FacebookCrawler35.GUI {

	partial class MainForm {

		IContainer components;
		StatusStrip statusStrip;
		ToolStripStatusLabel lblStatus;
		NumericUpDown numNumberOfThreads;
		Button btBrowserOutputFolder;
		TextBox tbOutputFolder;
		TextBox tbProfileName;
		Label lbNumberOfThreads;
		Label lbOutputFolder;
		Label lbFacebookProfileLink;
		CheckBox cbLogin;
		FolderBrowserDialog folderBrowserDialog1;
		ToolStripProgressBar progress;
		Panel panel1;
		Label lbFacebookLink;
		CheckBox chkLogin;
		PictureBox pbFennetorLogo;
		Button btExit;
		Button btHelp;
		Button btStop;
		Button btSaveWallMessages;
		Button btSaveAlbums;
		ToolStripStatusLabel toolStripStatusLabel;
		ErrorProvider errorProvider;

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager( typeof( MainForm ) );
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLabel = new ToolStripStatusLabel();
			this.progress = new ToolStripProgressBar();
			this.lblStatus = new ToolStripStatusLabel();
			this.numNumberOfThreads = new NumericUpDown();
			this.btBrowserOutputFolder = new Button();
			this.tbOutputFolder = new TextBox();
			this.tbProfileName = new TextBox();
			this.lbNumberOfThreads = new Label();
			this.lbOutputFolder = new Label();
			this.lbFacebookProfileLink = new Label();
			this.cbLogin = new CheckBox();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.panel1 = new Panel();
			this.lbFacebookLink = new Label();
			this.chkLogin = new CheckBox();
			this.pbFennetorLogo = new PictureBox();
			this.btExit = new Button();
			this.btHelp = new Button();
			this.btStop = new Button();
			this.btSaveWallMessages = new Button();
			this.btSaveAlbums = new Button();
			this.errorProvider = new ErrorProvider( this.components );
			this.statusStrip.SuspendLayout();
			( ( ISupportInitialize )( this.numNumberOfThreads ) ).BeginInit();
			this.panel1.SuspendLayout();
			( ( ISupportInitialize )( this.pbFennetorLogo ) ).BeginInit();
			( ( ISupportInitialize )( this.errorProvider ) ).BeginInit();
			this.SuspendLayout();
			//
			// statusStrip
			//
			this.statusStrip.BackColor = Color.FromArgb( 59, 89, 152 );
			this.statusStrip.Items.AddRange( new ToolStripItem[] { this.toolStripStatusLabel, this.progress, this.lblStatus } );
			this.statusStrip.Location = new Point( 0, 356 );
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Padding = new Padding( 1, 0, 19, 0 );
			this.statusStrip.Size = new Size( 586, 25 );
			this.statusStrip.TabIndex = 6;
			this.statusStrip.Text = "statusStrip1";
			//
			// toolStripStatusLabel
			//
			this.toolStripStatusLabel.Font = new Font( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 204 ) ) );
			this.toolStripStatusLabel.ForeColor = SystemColors.ControlLightLight;
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new Size( 330, 20 );
			this.toolStripStatusLabel.Text = "Welcome to Fennetor Facebook Profile Saver!";
			//
			// progress
			//
			this.progress.Name = "progress";
			this.progress.Size = new Size( 100, 19 );
			this.progress.Style = ProgressBarStyle.Continuous;
			this.progress.Visible = false;
			//
			// lblStatus
			//
			this.lblStatus.ForeColor = Color.White;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size( 50, 24 );
			this.lblStatus.Text = "Ready";
			//
			// numNumberOfThreads
			//
			this.numNumberOfThreads.BackColor = Color.White;
			this.numNumberOfThreads.ForeColor = SystemColors.ControlText;
			this.numNumberOfThreads.Location = new Point( 219, 147 );
			this.numNumberOfThreads.Margin = new Padding( 4 );
			this.numNumberOfThreads.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numNumberOfThreads.Name = "numNumberOfThreads";
			this.numNumberOfThreads.Size = new Size( 160, 22 );
			this.numNumberOfThreads.TabIndex = 8;
			this.numNumberOfThreads.Value = new decimal( new int[] { 8, 0, 0, 0 } );
			//
			// btBrowserOutputFolder
			//
			this.btBrowserOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btBrowserOutputFolder.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btBrowserOutputFolder.ForeColor = Color.White;
			this.btBrowserOutputFolder.Location = new Point( 509, 104 );
			this.btBrowserOutputFolder.Margin = new Padding( 4 );
			this.btBrowserOutputFolder.Name = "btBrowserOutputFolder";
			this.btBrowserOutputFolder.Size = new Size( 64, 32 );
			this.btBrowserOutputFolder.TabIndex = 6;
			this.btBrowserOutputFolder.Text = "...";
			this.btBrowserOutputFolder.UseVisualStyleBackColor = false;
			this.btBrowserOutputFolder.Click += OnBrowserOutputFolder;
			//
			// tbOutputFolder
			//
			this.tbOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbOutputFolder.BackColor = Color.White;
			this.tbOutputFolder.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.tbOutputFolder.ForeColor = SystemColors.ControlText;
			this.tbOutputFolder.Location = new Point( 219, 109 );
			this.tbOutputFolder.Margin = new Padding( 5, 6, 5, 6 );
			this.tbOutputFolder.Name = "tbOutputFolder";
			this.tbOutputFolder.Size = new Size( 281, 22 );
			this.tbOutputFolder.TabIndex = 5;
			this.tbOutputFolder.TextChanged += OnOutputFolderChanged;
			//
			// tbProfileName
			//
			this.tbProfileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbProfileName.BackColor = Color.White;
			this.tbProfileName.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.tbProfileName.ForeColor = SystemColors.ControlText;
			this.tbProfileName.Location = new Point( 383, 29 );
			this.tbProfileName.Margin = new Padding( 5, 6, 5, 6 );
			this.tbProfileName.Name = "tbProfileName";
			this.tbProfileName.Size = new Size( 193, 22 );
			this.tbProfileName.TabIndex = 2;
			this.tbProfileName.TextChanged += OnProfileNameTextChanged;
			//
			// lbNumberOfThreads
			//
			this.lbNumberOfThreads.AutoSize = true;
			this.lbNumberOfThreads.BackColor = Color.FromArgb( 231, 236, 242 );
			this.lbNumberOfThreads.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.lbNumberOfThreads.ForeColor = Color.Black;
			this.lbNumberOfThreads.Location = new Point( 26, 150 );
			this.lbNumberOfThreads.Margin = new Padding( 5, 0, 5, 0 );
			this.lbNumberOfThreads.Name = "lbNumberOfThreads";
			this.lbNumberOfThreads.Size = new Size( 130, 17 );
			this.lbNumberOfThreads.TabIndex = 7;
			this.lbNumberOfThreads.Text = "&Number of threads:";
			//
			// lbOutputFolder
			//
			this.lbOutputFolder.AutoSize = true;
			this.lbOutputFolder.BackColor = Color.FromArgb( 231, 236, 242 );
			this.lbOutputFolder.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.lbOutputFolder.ForeColor = Color.Black;
			this.lbOutputFolder.Location = new Point( 26, 112 );
			this.lbOutputFolder.Margin = new Padding( 5, 0, 5, 0 );
			this.lbOutputFolder.Name = "lbOutputFolder";
			this.lbOutputFolder.Size = new Size( 95, 17 );
			this.lbOutputFolder.TabIndex = 4;
			this.lbOutputFolder.Text = "&Output folder:";
			//
			// lbFacebookProfileLink
			//
			this.lbFacebookProfileLink.AutoSize = true;
			this.lbFacebookProfileLink.BackColor = Color.FromArgb( 231, 236, 242 );
			this.lbFacebookProfileLink.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.lbFacebookProfileLink.ForeColor = Color.Black;
			this.lbFacebookProfileLink.Location = new Point( 26, 32 );
			this.lbFacebookProfileLink.Margin = new Padding( 5, 0, 5, 0 );
			this.lbFacebookProfileLink.Name = "lbFacebookProfileLink";
			this.lbFacebookProfileLink.Size = new Size( 142, 17 );
			this.lbFacebookProfileLink.TabIndex = 0;
			this.lbFacebookProfileLink.Text = "Facebook &profile link:";
			//
			// cbLogin
			//
			this.cbLogin.AutoSize = true;
			this.cbLogin.BackColor = Color.FromArgb( 231, 236, 242 );
			this.cbLogin.ForeColor = Color.Black;
			this.cbLogin.Location = new Point( 28, 67 );
			this.cbLogin.Margin = new Padding( 4 );
			this.cbLogin.Name = "cbLogin";
			this.cbLogin.Size = new Size( 395, 21 );
			this.cbLogin.TabIndex = 3;
			this.cbLogin.Text = "&Login, if information is not shared for non-Facebook users";
			this.cbLogin.UseVisualStyleBackColor = false;
			//
			// panel1
			//
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.BackColor = Color.FromArgb( 231, 236, 242 );
			this.panel1.Controls.Add( this.lbFacebookLink );
			this.panel1.Controls.Add( this.numNumberOfThreads );
			this.panel1.Controls.Add( this.tbProfileName );
			this.panel1.Controls.Add( this.lbFacebookProfileLink );
			this.panel1.Controls.Add( this.btBrowserOutputFolder );
			this.panel1.Controls.Add( this.lbOutputFolder );
			this.panel1.Controls.Add( this.lbNumberOfThreads );
			this.panel1.Controls.Add( this.tbOutputFolder );
			this.panel1.Controls.Add( this.cbLogin );
			this.panel1.Location = new Point( 0, -5 );
			this.panel1.Margin = new Padding( 4 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size( 586, 198 );
			this.panel1.TabIndex = 0;
			//
			// lbFacebookLink
			//
			this.lbFacebookLink.AutoSize = true;
			this.lbFacebookLink.Location = new Point( 219, 32 );
			this.lbFacebookLink.Name = "lbFacebookLink";
			this.lbFacebookLink.Size = new Size( 136, 17 );
			this.lbFacebookLink.TabIndex = 1;
			this.lbFacebookLink.Text = facebookLink;
			//
			// chkLogin
			//
			this.chkLogin.AutoSize = true;
			this.chkLogin.BackColor = Color.FromArgb( 231, 236, 242 );
			this.chkLogin.ForeColor = Color.Black;
			this.chkLogin.Location = new Point( 26, 61 );
			this.chkLogin.Margin = new Padding( 4 );
			this.chkLogin.Name = "chkLogin";
			this.chkLogin.Size = new Size( 395, 21 );
			this.chkLogin.TabIndex = 6;
			this.chkLogin.Text = "Login, if information is not shared for non-Facebook users";
			this.chkLogin.UseVisualStyleBackColor = false;
			//
			// pbFennetorLogo
			//
			this.pbFennetorLogo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pbFennetorLogo.Cursor = Cursors.Hand;
			this.pbFennetorLogo.Image = FacebookDownloader.GUI.Properties.Resources.logo;
			this.pbFennetorLogo.Location = new Point( 69, 248 );
			this.pbFennetorLogo.Name = "pbFennetorLogo";
			this.pbFennetorLogo.Size = new Size( 296, 105 );
			this.pbFennetorLogo.TabIndex = 20;
			this.pbFennetorLogo.TabStop = false;
			this.pbFennetorLogo.Click += OnFennetorLogoClick;
			//
			// btExit
			//
			this.btExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btExit.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btExit.DialogResult = DialogResult.OK;
			this.btExit.ForeColor = Color.White;
			this.btExit.Location = new Point( 396, 299 );
			this.btExit.Margin = new Padding( 4 );
			this.btExit.Name = "btExit";
			this.btExit.Size = new Size( 177, 43 );
			this.btExit.TabIndex = 5;
			this.btExit.Text = "E&xit";
			this.btExit.UseVisualStyleBackColor = false;
			this.btExit.Click += OnExit;
			//
			// btHelp
			//
			this.btHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btHelp.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btHelp.ForeColor = Color.White;
			this.btHelp.Location = new Point( 396, 248 );
			this.btHelp.Margin = new Padding( 4 );
			this.btHelp.Name = "btHelp";
			this.btHelp.Size = new Size( 177, 43 );
			this.btHelp.TabIndex = 4;
			this.btHelp.Text = "&Help";
			this.btHelp.UseVisualStyleBackColor = false;
			this.btHelp.Click += OnHelp;
			//
			// btStop
			//
			this.btStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btStop.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btStop.Enabled = false;
			this.btStop.ForeColor = Color.White;
			this.btStop.Location = new Point( 396, 197 );
			this.btStop.Margin = new Padding( 4 );
			this.btStop.Name = "btStop";
			this.btStop.Size = new Size( 177, 43 );
			this.btStop.TabIndex = 3;
			this.btStop.Text = "&Stop";
			this.btStop.UseVisualStyleBackColor = false;
			this.btStop.Click += OnStop;
			//
			// btSaveWallMessages
			//
			this.btSaveWallMessages.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btSaveWallMessages.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btSaveWallMessages.ForeColor = Color.White;
			this.btSaveWallMessages.Location = new Point( 211, 197 );
			this.btSaveWallMessages.Margin = new Padding( 4 );
			this.btSaveWallMessages.Name = "btSaveWallMessages";
			this.btSaveWallMessages.Size = new Size( 177, 43 );
			this.btSaveWallMessages.TabIndex = 2;
			this.btSaveWallMessages.Text = "Save &wall messages";
			this.btSaveWallMessages.UseVisualStyleBackColor = false;
			this.btSaveWallMessages.Click += OnSaveWallMessages;
			//
			// btSaveAlbums
			//
			this.btSaveAlbums.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btSaveAlbums.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btSaveAlbums.ForeColor = Color.White;
			this.btSaveAlbums.Location = new Point( 17, 197 );
			this.btSaveAlbums.Margin = new Padding( 4 );
			this.btSaveAlbums.Name = "btSaveAlbums";
			this.btSaveAlbums.Size = new Size( 177, 43 );
			this.btSaveAlbums.TabIndex = 1;
			this.btSaveAlbums.Text = "Save &albums";
			this.btSaveAlbums.UseVisualStyleBackColor = false;
			this.btSaveAlbums.Click += OnSaveAlbums;
			//
			// errorProvider
			//
			this.errorProvider.ContainerControl = this;
			//
			// MainForm
			//
			this.AutoScaleDimensions = new SizeF( 8F, 16F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size( 586, 381 );
			this.Controls.Add( this.btExit );
			this.Controls.Add( this.btHelp );
			this.Controls.Add( this.btStop );
			this.Controls.Add( this.btSaveWallMessages );
			this.Controls.Add( this.btSaveAlbums );
			this.Controls.Add( this.pbFennetorLogo );
			this.Controls.Add( this.statusStrip );
			this.Controls.Add( this.panel1 );
			this.Icon = ( ( Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Margin = new Padding( 4 );
			this.MinimumSize = new Size( 604, 426 );
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Fennetor Facebook Profile Saver";
			this.Load += OnLoad;
			this.statusStrip.ResumeLayout( false );
			this.statusStrip.PerformLayout();
			( ( ISupportInitialize )( this.numNumberOfThreads ) ).EndInit();
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			( ( ISupportInitialize )( this.pbFennetorLogo ) ).EndInit();
			( ( ISupportInitialize )( this.errorProvider ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}

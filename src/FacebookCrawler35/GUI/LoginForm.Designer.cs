using System.Drawing;
using System.Windows.Forms;

namespace FacebookCrawler35.GUI {

	partial class LoginForm {

		Label lbEmail;
		TextBox tbEmail;
		Label lbPassword;
		TextBox tbPassword;
		Button btLogin;
		Button btCancel;

		void InitializeComponent() {
			this.lbEmail = new Label();
			this.tbEmail = new TextBox();
			this.lbPassword = new Label();
			this.tbPassword = new TextBox();
			this.btLogin = new Button();
			this.btCancel = new Button();
			this.SuspendLayout();
			//
			// lbEmail
			//
			this.lbEmail.AutoSize = true;
			this.lbEmail.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.lbEmail.ForeColor = Color.Black;
			this.lbEmail.Location = new Point( 26, 32 );
			this.lbEmail.Name = "lbEmail";
			this.lbEmail.Size = new Size( 51, 17 );
			this.lbEmail.TabIndex = 0;
			this.lbEmail.Text = "&E-mail:";
			//
			// tbEmail
			//
			this.tbEmail.BackColor = Color.White;
			this.tbEmail.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.tbEmail.Location = new Point( 130, 29 );
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new Size( 250, 22 );
			this.tbEmail.TabIndex = 1;
			//
			// lbPassword
			//
			this.lbPassword.AutoSize = true;
			this.lbPassword.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.lbPassword.ForeColor = Color.Black;
			this.lbPassword.Location = new Point( 26, 72 );
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new Size( 73, 17 );
			this.lbPassword.TabIndex = 2;
			this.lbPassword.Text = "&Password:";
			//
			// tbPassword
			//
			this.tbPassword.BackColor = Color.White;
			this.tbPassword.Font = new Font( "Microsoft Sans Serif", 7.8F );
			this.tbPassword.Location = new Point( 130, 69 );
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new Size( 250, 22 );
			this.tbPassword.TabIndex = 3;
			this.tbPassword.UseSystemPasswordChar = true;
			//
			// btLogin
			//
			this.btLogin.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btLogin.ForeColor = Color.White;
			this.btLogin.Location = new Point( 110, 115 );
			this.btLogin.Name = "btLogin";
			this.btLogin.Size = new Size( 130, 43 );
			this.btLogin.TabIndex = 4;
			this.btLogin.Text = "&Log in";
			this.btLogin.UseVisualStyleBackColor = false;
			this.btLogin.Click += OnLogin;
			//
			// btCancel
			//
			this.btCancel.BackColor = Color.FromArgb( 82, 103, 157 );
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.ForeColor = Color.White;
			this.btCancel.Location = new Point( 250, 115 );
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size( 130, 43 );
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "&Cancel";
			this.btCancel.UseVisualStyleBackColor = false;
			//
			// LoginForm
			//
			this.AcceptButton = this.btLogin;
			this.AutoScaleDimensions = new SizeF( 8F, 16F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb( 231, 236, 242 );
			this.CancelButton = this.btCancel;
			this.ClientSize = new Size( 406, 180 );
			this.Controls.Add( this.lbEmail );
			this.Controls.Add( this.tbEmail );
			this.Controls.Add( this.lbPassword );
			this.Controls.Add( this.tbPassword );
			this.Controls.Add( this.btLogin );
			this.Controls.Add( this.btCancel );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Log in to Facebook";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}

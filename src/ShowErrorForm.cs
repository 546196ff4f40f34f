using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.IO;

/// <summary>
/// Form for displaying error messages with the ability to:
/// - Send an error message via e-mail.
/// - Copy the information to the clipboard.
/// - Save to a log file.
/// </summary>
internal sealed class ShowErrorForm : Form
{
	/// <summary>
	/// Vertical gap in pixels between the exception box and the Copy button below it.
	/// </summary>
	private const int cButtonYOffsetFromExceptionBox = 28;
	/// <summary>
	/// Space kept below the Details button, which ends the collapsed layout.
	/// </summary>
	private const int cYOffsetFromDetailsButtonToEdge = 14;
	/// <summary>
	/// Right margin after the Exit button, used only for the minimum width.
	/// </summary>
	private const int cWidthOffsetFromExitButtonToClientEdge = 14;

	private readonly string errorMessage;

	private System.ComponentModel.IContainer components;
	private Label lblSorry;
	private Button btExit;
	private Button btDetails;
	private Button btSend;
	private TextBox tbExceptionText;
	private Button btCopyToClipboard;
	private Button btSave;

	/// <summary>
	/// Details start collapsed; OnDetails flips this and resizes the window.
	/// </summary>
	private bool detailsCollapsed = true;

	/// <summary>
	/// Initializes a new instance of the <see cref="ShowErrorForm"/> class.
	/// </summary>
	/// <param name="errorMessage">The error message to present to the user.</param>
	public ShowErrorForm(string errorMessage)
	{
		this.errorMessage = errorMessage;
		this.InitializeComponent();

		// Don't inherit the size from the designer to avoid a race condition.
		// When the form size is auto-sized right after the form is initialized.
		this.AutoSize = false;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ShowErrorForm"/> class.
	/// </summary>
	/// <param name="exception">The exception to be displayed</param>
	public ShowErrorForm(Exception exception)
		: this(FormatException(exception))
	{
		// Determine the root problem (most embedded exception)
		Exception currException = exception;
		Exception mostEmbeddedException;

		// The loop runs at least once, so an exception with no inner exception is its own root.
		do
		{
			mostEmbeddedException = currException;
			currException = currException.InnerException;
		} while (currException != null);

		// Make sure the error type is added to the form title
		string errorType = mostEmbeddedException.GetType().ToString();
		// The designer title is kept, and the root type and message are appended to it.
		Text = string.Format("{0} - {1} - {2}", Text, errorType, mostEmbeddedException.Message);
	}

	/// <summary>
	/// Formats the exception and it's embedded exceptions to create
	/// a string containing the entire exception details for sending to Support.
	/// </summary>
	/// <param name="exception">The exception to be displayed</param>
	/// <returns>
	/// A string containing the full details of the error (stack trace and etc).
	/// </returns>
	public static string FormatException(Exception exception)
	{
		// Each inner exception is formatted by a recursive call after its own header, outermost
		// first. The exception must not be null.
		StringBuilder errorText = new StringBuilder();

		errorText.Append("\r\n" + " *************** Exception ***************");
		errorText.Append("\r\n" + "Exception type is :" + exception.GetType().ToString());
		errorText.Append("\r\n" + "e.Message:\"" + exception.Message + "\"");
		errorText.Append("\r\n" + "e.StackTrace:\"" + exception.StackTrace + "\"");
		errorText.Append("\r\n" + "e.Source:\"" + exception.Source + "\"");
		errorText.Append("\r\n" + "e.TargetSite:\"" + exception.TargetSite + "\"");
		// This is the stack of the formatting call, not of the throw, and it is repeated at every
		// inner level.
		errorText.Append("\r\n" + "Environment.StackTrace:\"" + Environment.StackTrace + "\"");

		if (exception.InnerException != null)
		{
			errorText.Append("\r\n" + " ***************   Inner   ***************");
			errorText.Append(FormatException(exception.InnerException));
		}

		return errorText.ToString();
	}

	private void OnLoad(object sender, EventArgs e)
	{
		string sorryMessage = "Sorry, an unexpected error occurred. Please review Details and send them to the Support service.";
		btExit.Text = "Exit";

		lblSorry.Text = sorryMessage;
		this.tbExceptionText.Text = this.errorMessage;

		// Sizing runs after the text is filled in, with details still collapsed.
		AutoSizeWindow();
	}

	/// <summary>
	/// Sizes the window appropriately to its content, considering if the detailed error information panel (tbExceptionText) is being displayed.
	/// </summary>
	private void AutoSizeWindow()
	{
		// Don't redraw the form until we've set its new size.
		SuspendLayout();

		if (!this.detailsCollapsed)
		{
			// Make details text box visible and let the form be auto-sized.
			tbExceptionText.Visible = true;
			btCopyToClipboard.Visible = true;
		}
		else
		{
			// Hide things to allow auto-sizing for shrink operation as well.
			tbExceptionText.Visible = false;
			btCopyToClipboard.Visible = false;
		}

		// Border and title bar size, added back because MinimumSize measures the whole window
		// while the layout is in client units.
		int nonClientHeight = Height - ClientSize.Height;
		int nonClientWidth = Width - ClientSize.Width;

		// Since the exception text box is anchored on all four corners,
		// the parent no longer autosizes properly out of the box.
		int exceptionBoxHeightPerDetailsState = this.detailsCollapsed ? 0 : this.tbExceptionText.Height + cButtonYOffsetFromExceptionBox + this.btCopyToClipboard.Height;

		// The expanded window can shrink only until the text box reaches its MinimumSize height of
		// 274.
		int minimumExceptionBoxHeightPerDetailsState = this.detailsCollapsed ? 0 : this.tbExceptionText.MinimumSize.Height + cButtonYOffsetFromExceptionBox + this.btCopyToClipboard.Height;

		// For example, with the Details button's bottom at 100, the collapsed client height is
		// 114.
		int minimumRequiredHeight = this.btDetails.Bottom + cYOffsetFromDetailsButtonToEdge;

		Size newClientSize = new Size(ClientSize.Width, minimumRequiredHeight + exceptionBoxHeightPerDetailsState);
		// The minimum width reaches the Exit button's right edge plus 14, plus the borders.
		MinimumSize = new Size(this.btExit.Right + cWidthOffsetFromExitButtonToClientEdge + nonClientWidth, minimumRequiredHeight + minimumExceptionBoxHeightPerDetailsState + nonClientHeight);
		// MinimumSize is set first so that, when shrinking, the new size is not clamped by the
		// larger minimum left from the expanded state.
		ClientSize = newClientSize;

		ResumeLayout();
	}

	private void OnDetails(object sender, EventArgs e)
	{
		this.detailsCollapsed = !this.detailsCollapsed;
		AutoSizeWindow();
	}

	private void OnSendToSupport(object sender, EventArgs e)
	{
		// A birds eye look at a typical mailto URI:
		//      "mailto:username@example.com?subject=Topic&body=Message%20Text"

		string subjectStr = "Error%20report%20for%20{0}";

		// Due to the somewhat primitive nature of mailto, NewLines are represented as %0D%0A sequences.
		// Note that though MSDN says that for Outlook, the only valid delimeter for new lines is %0D%0A,
		// Firefox recognizes %20\r\n.
		string bodyStr = "Dear Fennetor !%0D%0A%0D%0A" +
			"My support ticket is:%0D%0A" +
			"[Copy your support ticket here]%0D%0A%0D%0A" +
			"Your product {0} failed with the following error:%0D%0A%0D%0A" +
			"{1}%0D%0A%0D%0A" +
			"Please look at it.%0D%0A%0D%0A" +
			"Regards,%0D%0A" +
			"{2}.";

		// Insert a place holder for the user to paste the details text here
		// (we don't want to limit because of URL limits).
		string errorInfo = "[Copy details text here]";

		// Replace Spaces with '%20' as this is a URL, content doesn't matter if its a mailto or http: URL.
		errorInfo = errorInfo.Replace(" ", "%20");

		// Get system login user name to use in greating
		string userName = Environment.UserName;
		// Only the first letter is capitalised, using the current culture.
		userName = char.ToUpper(userName[0]) + userName.Substring(1);

		// Excape leftover unescaped chars.
		string bodyStrEscaped = string.Format(bodyStr, "Facebook Profile Saver", errorInfo, userName);
		// Double quotes become %20, which the mail client shows as spaces.
		bodyStrEscaped = bodyStrEscaped.Replace("\"", "%20");

		string subjectStrEscaped = string.Format(subjectStr, "Facebook Profile Saver");

		// Build the final command.
		string mailToCommand = string.Format("mailto:{0}?subject={1}&body={2}", "support@vendor.example", subjectStrEscaped.Replace(" ", "%20"), bodyStrEscaped.Replace(" ", "%20"));

		// Failures to start the mail client end in a warning box and not an exception.
		ProcessStartHelper.Start(mailToCommand);
	}

	private void OnExit(object sender, EventArgs e)
	{
		// Ends the whole application, not just this dialog.
		Application.Exit();
	}

	private void OnCopyToClipboard(object sender, EventArgs e)
	{
		try
		{
			// If the clipboard is held by another process, the button does nothing.
			Clipboard.SetText(errorMessage);
		}
		catch (System.Runtime.InteropServices.ExternalException)
		{
			// Some other process beat us to accessing the clipboard
		}
	}

	private void OnSave(object sender, EventArgs e)
	{
		using (SaveFileDialog sfd = new SaveFileDialog())
		{
			sfd.DefaultExt = "txt";
			// The filter becomes "Log files (*.txt)|*.txt".
			sfd.Filter = string.Format(
				CultureInfo.InvariantCulture,
				"Log files (*.{0})|*.{1}",
				sfd.DefaultExt,
				sfd.DefaultExt);
			// Cancel writes nothing.
			if (DialogResult.OK == sfd.ShowDialog(this))
			{
				string fileName = sfd.FileName;

				// An existing file is overwritten once the dialog's overwrite prompt has been
				// accepted.
				using (StreamWriter dataStreamWriter = new StreamWriter(fileName))
				{
					dataStreamWriter.WriteLine(string.Format("Error report for {0}", "Facebook Profile Saver"));
					dataStreamWriter.WriteLine("The product failed with the following error");
					// Saves the text box contents, which OnLoad filled from the stored message.
					dataStreamWriter.Write(tbExceptionText.Text);
				}
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The texts and layout come from the form's resources. The text box MinimumSize of 380×274
	/// limits the expanded window in AutoSizeWindow.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowErrorForm));
		this.lblSorry = new Label();
		this.btExit = new Button();
		this.btDetails = new Button();
		this.btSend = new Button();
		this.tbExceptionText = new TextBox();
		this.btCopyToClipboard = new Button();
		this.btSave = new Button();
		this.SuspendLayout();
		// 
		// lblSorry
		// 
		this.lblSorry.AccessibleDescription = null;
		this.lblSorry.AccessibleName = null;
		resources.ApplyResources(this.lblSorry, "lblSorry");
		this.lblSorry.Font = null;
		this.lblSorry.Name = "lblSorry";
		// 
		// btExit
		// 
		this.btExit.AccessibleDescription = null;
		this.btExit.AccessibleName = null;
		resources.ApplyResources(this.btExit, "btExit");
		this.btExit.BackgroundImage = null;
		this.btExit.DialogResult = DialogResult.Cancel;
		this.btExit.Font = null;
		this.btExit.Name = "btExit";
		this.btExit.UseVisualStyleBackColor = true;
		this.btExit.Click += new EventHandler(this.OnExit);
		// 
		// btDetails
		// 
		this.btDetails.AccessibleDescription = null;
		this.btDetails.AccessibleName = null;
		resources.ApplyResources(this.btDetails, "btDetails");
		this.btDetails.BackgroundImage = null;
		this.btDetails.Font = null;
		this.btDetails.Name = "btDetails";
		this.btDetails.UseVisualStyleBackColor = true;
		this.btDetails.Click += new EventHandler(this.OnDetails);
		// 
		// btSend
		// 
		this.btSend.AccessibleDescription = null;
		this.btSend.AccessibleName = null;
		resources.ApplyResources(this.btSend, "btSend");
		this.btSend.BackgroundImage = null;
		this.btSend.Font = null;
		this.btSend.Name = "btSend";
		this.btSend.UseVisualStyleBackColor = true;
		this.btSend.Click += new EventHandler(this.OnSendToSupport);
		// 
		// tbExceptionText
		// 
		this.tbExceptionText.AccessibleDescription = null;
		this.tbExceptionText.AccessibleName = null;
		resources.ApplyResources(this.tbExceptionText, "tbExceptionText");
		this.tbExceptionText.BackgroundImage = null;
		this.tbExceptionText.Font = null;
		this.tbExceptionText.MinimumSize = new Size(380, 274);
		this.tbExceptionText.Name = "tbExceptionText";
		// 
		// btCopyToClipboard
		// 
		this.btCopyToClipboard.AccessibleDescription = null;
		this.btCopyToClipboard.AccessibleName = null;
		resources.ApplyResources(this.btCopyToClipboard, "btCopyToClipboard");
		this.btCopyToClipboard.BackgroundImage = null;
		this.btCopyToClipboard.Font = null;
		this.btCopyToClipboard.Name = "btCopyToClipboard";
		this.btCopyToClipboard.UseVisualStyleBackColor = true;
		this.btCopyToClipboard.Click += new EventHandler(this.OnCopyToClipboard);
		// 
		// btSave
		// 
		this.btSave.AccessibleDescription = null;
		this.btSave.AccessibleName = null;
		resources.ApplyResources(this.btSave, "btSave");
		this.btSave.BackgroundImage = null;
		this.btSave.Font = null;
		this.btSave.Name = "btSave";
		this.btSave.UseVisualStyleBackColor = true;
		this.btSave.Click += new EventHandler(this.OnSave);
		// 
		// ShowErrorForm
		// 
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackgroundImage = null;
		this.Controls.Add(this.btSave);
		this.Controls.Add(this.btCopyToClipboard);
		this.Controls.Add(this.tbExceptionText);
		this.Controls.Add(this.btDetails);
		this.Controls.Add(this.btSend);
		this.Controls.Add(this.btExit);
		this.Controls.Add(this.lblSorry);
		this.Font = null;
		this.MinimizeBox = false;
		this.Name = "ShowErrorForm";
		this.ShowInTaskbar = false;
		this.Load += new EventHandler(this.OnLoad);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

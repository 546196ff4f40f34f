using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.ComponentModel;

/// <summary>
/// Helper methods for starting processes and opening files.
/// </summary>
internal static class ProcessStartHelper
{
	/// <summary>
	/// Executes the file. Can present an error message in a message box.
	/// </summary>
	/// <param name="programToStart">The file to start.</param>
	public static void Start(string programToStart)
	{
		// Null or empty input is rejected before any process or dialog is started.
		if (string.IsNullOrEmpty(programToStart))
		{
			throw new System.ArgumentException("programToStart");
		}

		try
		{
			// Shell execution is the default here, so a document or a URI such as mailto opens in
			// its associated application.
			ProcessStartInfo startInfo = new ProcessStartInfo(programToStart);

			// this allows showing an error dialog to present an
			// exception proper message if one occurred
			startInfo.ErrorDialog = true;

			// When starting fails, the user gets a warning box from the catch blocks below and the
			// caller gets no exception.
			Process.Start(startInfo);
		}
		catch (Win32Exception)
		{
			// Win32Exception seams to be thrown when no application has been associated
			// to open the provided file type.
			MessageBox.Show(
				string.Format(CultureInfo.InvariantCulture, "Cannot open {0} as no associated application exists", programToStart),
				"Error opening file",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}
		catch (InvalidOperationException)
		{
			// this can also be thrown in the case of no associated application found
			MessageBox.Show(
				string.Format(CultureInfo.InvariantCulture, "Cannot open file {0}", programToStart),
				"Error opening file",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}
	}

	public static void SelectFileInExplorer(string filePath)
	{
		// A missing file returns quietly, without starting Explorer or showing a message.
		if (!File.Exists(filePath))
		{
			return;
		}

		try
		{
			// The /select switch opens the containing folder with the file highlighted.
			string param = "/select, " + filePath;
			Process.Start("explorer.exe", param);
		}
		catch (Win32Exception)
		{
			// Win32Exception seams to be thrown when no application has been associated
			// to open the provided file type.
			MessageBox.Show(
				string.Format(CultureInfo.InvariantCulture, "Cannot open {0} as no associated application exists", "explorer.exe"),
				"Error opening file",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}
	}
}

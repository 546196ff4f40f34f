/*
 * Starts the Windows Forms app, handing MainForm a debug flag read from the command-line
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FacebookCrawler35.GUI
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			bool isDebug = IsDebug(args);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(isDebug));
		}

		private static bool IsDebug(IEnumerable<string> args)
		{
			// Matches -debug in any case, e.g. -DEBUG; no arguments gives false.
			return args.Any(arg => arg.ToLowerInvariant() == "-debug");
		}
	}
}

/*
 * Starts the installer: Main turns on visual styles and runs the window that CreateForm builds.
 * CreateForm reads the arguments left to right, where three switches set the start page, all-users
 * mode and window position, and every other argument becomes a plugin file name in the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
	// ============================================================
	public static class Program
	{
		// ------------------------------------------------------------
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(CreateForm(args));
		}

		// ------------------------------------------------------------
		/// <summary>
		/// Reads the arguments that Form1.RestartElevated writes, such as
		/// /install /allusers "A.dll" "B.dll" /location 100,200. No arguments give a fresh start.
		/// </summary>
		public static Form1 CreateForm(string[] args) {
			int startPage = 0;
			bool installForAllUsers = false;
			List<string> selection = new List<string>();
			Point? location = null;

			for (int i = 0; i < args.Length; ++i) {
				switch (args[i]) {
				case "/install":
					startPage = 2;
					break;
				case "/allusers":
					installForAllUsers = true;
					break;
				case "/location":
					// ++i takes the next argument as the value, so "100,200" becomes Point(100,
					// 200) and is never added to the selection.
					string[] xy = args[++i].Split(',');
					location = new Point(int.Parse(xy[0]), int.Parse(xy[1]));
					break;
				default:
					selection.Add(args[i]);
					break;
				}
			}

			Form1 form = new Form1(startPage, installForAllUsers, selection);
			if (location != null) {
				// Without Manual, the form's start position would override the Location set here.
				form.StartPosition = FormStartPosition.Manual;
				form.Location = location.Value;
			}
			return form;
		}
	}
}

using System;
using System.IO;
using System.Configuration;

namespace AdminControl
{
	//---------------------------------------------//
	// Class:	LogUtil
	// Purpose:	Declares a static class for logging
	//          messages to log files configured in
	//			the application settings.
	//---------------------------------------------//
	public class LogUtil
	{
		//debug mode (file, event, or off)

		public static string DEBUG_MODE = System.Configuration.ConfigurationManager.AppSettings["debug"].ToString();

		// folder and file for log file 
		public static string LOG_FILE = System.Configuration.ConfigurationManager.AppSettings["logfile"].ToString();

		//debug mode (file, event, or off)
		public static string DEBUG_MODE1 = System.Configuration.ConfigurationManager.AppSettings["debug1"].ToString();

		// folder and file for log file 
		public static string LOG_FILE1 = System.Configuration.ConfigurationManager.AppSettings["logfile1"].ToString();

		//Method to call for logging server messages.
		public static void Log(string msg)
		{
			// The mode is compared case-insensitively, so "file" or "File" also enables file
			// logging; any other value drops the message.
			if (DEBUG_MODE.ToUpper().Equals("FILE")) {
				LogFile(msg);
			}
			else if (DEBUG_MODE.ToUpper().Equals("EVENT")) {
			}
		}

		//If log file mode, append supplied msg
		//to the log file, with a date/time stamp.
		private static void LogFile(string msg)
		{
			// Any failure, such as a missing folder or a locked file, is swallowed so logging
			// never stops the caller.
			try {
				// The stamp is local time in the machine's short date and time formats, so its
				// layout follows regional settings.
				msg = System.DateTime.Now.ToShortDateString() + " " 
					+ System.DateTime.Now.ToShortTimeString() + " " + msg;
				StreamWriter sw = File.AppendText(LOG_FILE);
				// Each entry is written as a line of its own.
				sw.WriteLine(msg);
				sw.Close();
			}
			catch (Exception) {
				// do nothing
			}
		}

		//Method to call for logging shared state messages.
		public static void LogLogIn(string msg)
		{
			// This switch is separate from the debug setting and expects "FILE1", not "FILE".
			if (DEBUG_MODE1.ToUpper().Equals("FILE1")) {
				LogFileLogIn(msg);
			}
			else if (DEBUG_MODE1.ToUpper().Equals("EVENT1")) {
			}
		}

		//If log file mode, append supplied msg
		//to the log-in log file as it is.
		private static void LogFileLogIn(string msg)
		{
			try {
				// Login records are written exactly as given, with no time stamp, to the second
				// log file.
				StreamWriter sw = File.AppendText(LOG_FILE1);
				sw.Write(msg);
				sw.Close();
			}
			catch (Exception) {
				// do nothing
			}
		}

	}
}

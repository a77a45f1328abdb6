using System;
using System.Threading;

namespace AdminControl
{
	//---------------------------------------------//
	// Class:		SharedState
	// Type:		Utility
	// Purpose:	Simple class giving a common   
	//          parameters to all threads.
	//---------------------------------------------//
	public class SharedState
	{
		/// <summary>
		/// These fields are read and written by several threads without locking here.
		/// </summary>
		public bool ContinueProcess;
		public int NumberOfClients;
		/// <summary>
		/// An AutoResetEvent releases one waiting thread per Set and then resets itself.
		/// </summary>
		public AutoResetEvent ev;

	} //end class
}

/*
 * Holds one operator's log-in details as plain properties, each reading and writing its own
 * backing field with no checks or derived values.
 */
using System;

namespace AdminControl
{
	#region Operator Information
	//---------------------------------------------//
	// Name:		Operator Information	
	// Type:		Log in
	// Module:		User Info
	// Purpose:		To store Operator Information
	//---------------------------------------------//  
	public class UserInfo
	{
		// Operator Log-In
		private int _customID;
		public int CustomID
		{
			get { return _customID; }
			set { _customID = value;}
		}

		private string _IPAddress;
		public string IPAddress
		{
			get { return _IPAddress; }
			set { _IPAddress = value; }
		}

		/// <summary>
		/// This backing field and the ones below are public, so code can change them directly and
		/// the matching property returns the same value.
		/// </summary>
		public string _hostName;
		public string HostName
		{
			get { return _hostName; }
			set { _hostName = value; }
		}

		/// <summary>
		/// The start-up value is kept as free text; nothing here parses or checks its format.
		/// </summary>
		public string _startUp;
		public string StartUp
		{
			get { return _startUp; }
			set { _startUp = value; }
		}

		public int _liftTime;
		public int LiftTime
		{
			get { return _liftTime; }
			set { _liftTime = value; }
		}

		public string _loginName;
		public string LoginName 
		{
			get { return _loginName; }
			set { _loginName = value; }
		}

		public int _lindex;
		public int Lindex
		{
			get { return _lindex; }
			set { _lindex = value; }
		}
	} 
	#endregion
}

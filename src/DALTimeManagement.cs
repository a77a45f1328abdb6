using System.Data.SqlClient; 

namespace AdminControl
{
	/// <summary>
	/// Summary description for DALTimeManagement.
	/// </summary>
	public class DALTimeManagement
	{
		/// <summary>
		/// This class holds no state, so every instance is interchangeable.
		/// </summary>
		public DALTimeManagement()
		{
		}
	}
}

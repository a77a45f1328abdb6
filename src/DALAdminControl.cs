/*
 * Data access against the database named by "localICTConnectionString". Each method opens and
 * closes its own SqlConnection. Some check member logins against MEMBER, some keep per-user time
 * balances in REGISTIMES, some write and read COMTRANSACTION entries, and some read or update the
 * two USERGROUPRULE settings (ID 1 and ID 2). REGISTIMES is only ever added to here: NewTime,
 * SetIntailTime and LogoutEvent each insert a new row, and the readers take the row with the
 * latest LASTDATE as the current balance. Errors are caught and logged through LogUtil, and some
 * are also shown with CYMessageBox, so callers get default values back instead of exceptions.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using System.Collections;

namespace AdminControl {
    public class DALAdminControl {
        /// <summary>
        /// Read once when the type is first used. If the entry is missing, the lookup throws inside
        /// the static initializer and surfaces as a TypeInitializationException.
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
        /// <summary>
        /// Both ref outputs are reset first, so a failed lookup reports false and 0. Only rows with
        /// ISACTIVE = 'Y' match. hasRow comes from HasRows before Read, and MemberID is the ID of
        /// the first returned row. When nothing matches, GetInt32 throws into the logging catch,
        /// which leaves the reset values in place.
        /// </summary>
        public static void CheckUser(string userName, string password, ref bool hasRow, ref int MemberID) {
            try {
                hasRow = false;
                MemberID = 0;
                string strSQL = "SELECT ID FROM MEMBER WHERE USERNAME = @paramUserName AND PASSWORD = @paramPassword AND ISACTIVE = 'Y'";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@paramUserName", SqlDbType.VarChar).Value = userName;
                    _com.Parameters.Add("@paramPassword", SqlDbType.VarChar).Value = password;
                    _con.Open();

                    SqlDataReader _reader = _com.ExecuteReader();
                    hasRow = _reader.HasRows;

                    _reader.Read();

                    MemberID = _reader.GetInt32(0);
                }
                catch (Exception ex) { LogUtil.Log(ex.Message + " [@ checkUser Method]"); }
                finally { _con.Close(); }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same flow as CheckUser but matched on user name alone, so it finds any active member by
        /// name without checking a password.
        /// </summary>
        public static void CheckUser2(string userName, ref bool hasRow, ref int MemberID) {
            try {
                hasRow = false;
                MemberID = 0;
                string strSQL = "SELECT ID FROM MEMBER WHERE USERNAME = @paramUserName AND ISACTIVE = 'Y'";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@paramUserName", SqlDbType.VarChar).Value = userName;
                    _con.Open();

                    SqlDataReader _reader = _com.ExecuteReader();
                    hasRow = _reader.HasRows;

                    _reader.Read();
                    MemberID = _reader.GetInt32(0);


                }
                catch (Exception ex) { LogUtil.Log(ex.Message + " [@ checkUser2 Method]"); }
                finally { _con.Close(); }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns the sum of the five time columns from the member's newest REGISTIMES row,
        /// ordered by LASTDATE descending and joined to MEMBER. NULL columns count as 0. For
        /// example, BUYTIMES 30 and PROMOTIONDAY 60 with the rest NULL gives 90. A member with no
        /// REGISTIMES row, or any error, yields 0.
        /// </summary>
        public static int CheckTimesAnable(int memberID) {
            try {
                int buyTime = 0;
                int todayTime = 0;
                int weektime = 0;
                int monthtime = 0;
                int yeartime = 0;

                int totaltime = 0;
                string strSQL = "SELECT USERID FROM REGISTIMES WHERE USERID = @ID";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@ID", SqlDbType.VarChar).Value = memberID.ToString();
                    _con.Open();
                    SqlDataReader _reader = _com.ExecuteReader();
                    bool checkHas = _reader.HasRows;
                    // The existence check's connection is closed before the second query, because
                    // the first reader still holds it.
                    _con.Close();
                    if (checkHas == true) {
                        strSQL = "SELECT TOP 1 MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, REGISTIMES.LASTDATE, REGISTIMES.BUYTIMES, REGISTIMES.PROMOTIONDAY, REGISTIMES.PROMOTIONWEEK, REGISTIMES.PROMOTIONMONTH, REGISTIMES.PROMOTIONYEAR FROM REGISTIMES INNER JOIN MEMBER ON REGISTIMES.USERID = MEMBER.ID WHERE MEMBER.ID = @ID ORDER BY REGISTIMES.LASTDATE DESC";
                        _con = new SqlConnection(connectionString);
                        _com = new SqlCommand(strSQL, _con);
                        _com.Parameters.Add("@ID", SqlDbType.Int).Value = memberID;
                        _con.Open();
                        _reader = _com.ExecuteReader();
                        _reader.Read();

                        // Columns 4 to 8 are BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH
                        // and PROMOTIONYEAR, in the SELECT order; columns 0 to 3 are read but not
                        // used.
                        if (!_reader.IsDBNull(4)) buyTime = _reader.GetInt32(4);
                        if (!_reader.IsDBNull(5)) todayTime = _reader.GetInt32(5);
                        if (!_reader.IsDBNull(6)) weektime = _reader.GetInt32(6);
                        if (!_reader.IsDBNull(7)) monthtime = _reader.GetInt32(7);
                        if (!_reader.IsDBNull(8)) yeartime = _reader.GetInt32(8);

                        totaltime = buyTime + todayTime + weektime + monthtime + yeartime;

                    }
                }
                catch (Exception ex) { LogUtil.Log(ex.Message + " [@ check times anable Method]"); }
                finally { _con.Close(); }
                return totaltime;
            }
            catch (Exception) { return 0; }

        }
        /// <summary>
        /// Writes flag into ISACTIVE for the matching member. Any value other than 'Y' makes
        /// CheckUser and CheckUser2 find no row for that member until it is set back to 'Y'.
        /// </summary>
        public static void ProtectedDoubleLogin(int userid, string flag) {
            try {
                string strSQL = "UPDATE MEMBER SET ISACTIVE = @flag WHERE USERID = @userid";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@flag", SqlDbType.VarChar).Value = flag;
                    _com.Parameters.Add("@userid", SqlDbType.VarChar).Value = userid.ToString();
                    _con.Open();
                    _com.ExecuteNonQuery();
                }
                catch (Exception ex) { LogUtil.Log(ex.Message + "[@ Protected Double Login method]"); }
                finally { _con.Close(); }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// TXDATE is the caller's timestamp, while CURRENTDATE gets DateTime.Today, the date at
        /// midnight with no time of day. Gettimelogout later filters on the STATUS texts 'User
        /// logout' and 'User Time up'.
        /// </summary>
        public static void CreateLog(string comName, string status, DateTime txDate, int userID) {
            try {
                string strSQL = "INSERT INTO COMTRANSACTION(COMID, STATUS, TXDATE, USERID, CURRENTDATE) VALUES(@paramCOMID, @paramSTATUS, @paramTXDATE, @paramUSERID, @paramCURRENDATE)";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@paramCOMID", SqlDbType.VarChar).Value = comName;
                    _com.Parameters.Add("@paramSTATUS", SqlDbType.VarChar).Value = status;
                    _com.Parameters.Add("@paramTXDATE", SqlDbType.DateTime).Value = txDate;
                    _com.Parameters.Add("@paramUSERID", SqlDbType.Int).Value = userID;
                    _com.Parameters.Add("@paramCURRENDATE", SqlDbType.DateTime).Value = DateTime.Today;



                    _con.Open();
                    _com.ExecuteNonQuery();
                }
                catch (Exception ex) { LogUtil.Log(ex.Message + "[@ create log method]"); }
                finally { _con.Close(); }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Inserts a fresh REGISTIMES row whose only balance is PROMOTIONDAY, taken from the ID 1
        /// rule value. GetUseTime opens its own connection, so the two can be open at the same
        /// time. A non-numeric rule value makes int.Parse throw; the error is logged and no row is
        /// inserted.
        /// </summary>
        public void NewTime(int userid) {
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();

            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);

                StrSQL = "INSERT INTO REGISTIMES(USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES(@USERID, @BUYTIMES, @PROMOTIONDAY, @PROMOTIONWEEK, @PROMOTIONMONTH, @PROMOTIONYEAR, @LASTDATE)";
                objCommand = new SqlCommand(StrSQL, objConnection);
                objConnection.Open();
                objCommand.Parameters.Add("@USERID", SqlDbType.Int).Value = userid;
                objCommand.Parameters.Add("@BUYTIMES", SqlDbType.Int).Value = 0;
                objCommand.Parameters.Add("@PROMOTIONDAY", SqlDbType.Int).Value = int.Parse(GetUseTime());
                objCommand.Parameters.Add("@PROMOTIONWEEK", SqlDbType.Int).Value = 0;
                objCommand.Parameters.Add("@PROMOTIONMONTH", SqlDbType.Int).Value = 0;
                objCommand.Parameters.Add("@PROMOTIONYEAR", SqlDbType.Int).Value = 0;
                objCommand.Parameters.Add("@LASTDATE", SqlDbType.DateTime).Value = DateTime.Now;
                int intValue = objCommand.ExecuteNonQuery();
            }
            catch (Exception ex) { LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-202]"); }
            finally { objConnection.Close(); }
        }
        /// <summary>
        /// Returns RULEID of the USERGROUPRULE row with ID 1 as a string, or "0" when there is no
        /// row or the read fails. GetString requires a character column, which matches the VarChar
        /// value that UpdateManageTime writes.
        /// </summary>
        public string GetUseTime() {
            string UseTime = "0";
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();

            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);

                StrSQL = "SELECT RULEID FROM USERGROUPRULE WHERE ID = 1";
                objCommand = new SqlCommand(StrSQL, objConnection);
                objConnection.Open();

                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read()) {
                    UseTime = objReader.GetString(0);
                }
            }
            catch (Exception ex) { LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-246]"); }
            finally { objConnection.Close(); }
            return UseTime;
        }
        /// <summary>
        /// Same as GetUseTime but for the row with ID 2. On failure it logs the same location text
        /// as GetUseTime.
        /// </summary>
        public string GetWaitTime() {
            string UseTime = "0";
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();

            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);

                StrSQL = "SELECT RULEID FROM USERGROUPRULE WHERE ID = 2";
                objCommand = new SqlCommand(StrSQL, objConnection);
                objConnection.Open();

                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read()) {
                    UseTime = objReader.GetString(0);
                }
            }
            catch (Exception ex) { LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-246]"); }
            finally { objConnection.Close(); }
            return UseTime;
        }
        /// <summary>
        /// Returns 1 only when each UPDATE affects exactly one row, and 0 otherwise or on error.
        /// The two statements run one after another on one open connection without a transaction,
        /// so the first stays applied even if the second matches nothing or throws.
        /// </summary>
        public int UpdateManageTime(string use, string wait) {
            int returnval = 0;
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();

            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);

                StrSQL = "UPDATE USERGROUPRULE SET RULEID = @use WHERE ID = 1";
                objCommand = new SqlCommand(StrSQL, objConnection);
                objCommand.Parameters.Add("@use", SqlDbType.VarChar).Value = use;
                objConnection.Open();

                int rval = objCommand.ExecuteNonQuery();

                StrSQL = "UPDATE USERGROUPRULE SET RULEID = @use WHERE ID = 2";
                objCommand = new SqlCommand(StrSQL, objConnection);
                objCommand.Parameters.Add("@use", SqlDbType.VarChar).Value = wait;
                int rerWait = objCommand.ExecuteNonQuery();
                if (rval == 1 && rerWait == 1) {
                    returnval = 1;
                }
            }
            catch (Exception ex) { LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-246]"); }
            finally { objConnection.Close(); }
            return returnval;
        }
        /// <summary>
        /// Returns the latest TXDATE of a logout or time-up entry for the user. If none exists, or
        /// the query fails after showing a message box, it returns DateTime.Now, captured when the
        /// method started.
        /// </summary>
        public DateTime Gettimelogout(int userid) {
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();
            DateTime date = DateTime.Now;
            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);

                StrSQL = "SELECT TOP 1 TXDATE FROM COMTRANSACTION WHERE USERID = @ID AND (STATUS = 'User logout' OR STATUS = 'User Time up') ORDER BY TXDATE DESC";
                objConnection.Open();

                objCommand = new SqlCommand(StrSQL, objConnection);
                objCommand.Parameters.Add("@ID", SqlDbType.VarChar).Value = userid.ToString();
                SqlDataReader objReader = objCommand.ExecuteReader();
                while (objReader.Read()) {
                    date = objReader.GetDateTime(0);
                }
                objReader.Close();
            }
            catch (Exception ex) { CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK); LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-217]"); }
            finally { objConnection.Close(); }
            return date;
        }
        /// <summary>
        /// Gives every USERID in LOGIN a new REGISTIMES row that starts with the ID 1 rule value as
        /// PROMOTIONDAY. The IDs are collected into a list first, and each insert then opens and
        /// closes the connection itself. GetUseTime is queried again for each user. An error stops
        /// the loop at that user, and rows already inserted stay.
        /// </summary>
        public void SetIntailTime() {
            string StrConnection = String.Empty;
            string StrSQL = String.Empty;
            SqlConnection objConnection = new SqlConnection();
            SqlCommand objCommand = new SqlCommand();
            try {
                StrConnection = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                objConnection = new SqlConnection(StrConnection);
                ArrayList _Person = new ArrayList();
                StrSQL = "SELECT USERID FROM LOGIN";
                objConnection.Open();
                objCommand = new SqlCommand(StrSQL, objConnection);
                SqlDataReader objReader = objCommand.ExecuteReader(); ;
                while (objReader.Read()) {
                    int user = objReader.GetInt32(0);
                    _Person.Add(user);
                }
                // The reader must be closed before this connection can run the insert commands
                // below.
                objReader.Close();
                objConnection.Close();
                foreach (int userid in _Person) {
                    StrSQL = "INSERT INTO REGISTIMES(USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES(@USERID, @BUYTIMES, @PROMOTIONDAY, @PROMOTIONWEEK, @PROMOTIONMONTH, @PROMOTIONYEAR, @LASTDATE)";
                    objCommand = new SqlCommand(StrSQL, objConnection);
                    objConnection.Open();
                    objCommand.Parameters.Add("@USERID", SqlDbType.Int).Value = userid;
                    objCommand.Parameters.Add("@BUYTIMES", SqlDbType.Int).Value = 0;
                    objCommand.Parameters.Add("@PROMOTIONDAY", SqlDbType.Int).Value = int.Parse(GetUseTime());
                    objCommand.Parameters.Add("@PROMOTIONWEEK", SqlDbType.Int).Value = 0;
                    objCommand.Parameters.Add("@PROMOTIONMONTH", SqlDbType.Int).Value = 0;
                    objCommand.Parameters.Add("@PROMOTIONYEAR", SqlDbType.Int).Value = 0;
                    objCommand.Parameters.Add("@LASTDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    int intValue = objCommand.ExecuteNonQuery();
                    objConnection.Close();
                }

            }
            catch (Exception ex) { CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK); LogUtil.Log(ex.Message + "[File-DALAdminControl, " + "Line-221]"); }
            finally { objConnection.Close(); }
        }

        /* แทรก event ไว้ให้ rule manage */


        public static void LogoutEvent(int userID, int usedTimes) {
            // Deducts a session from the member's newest balance and records the result as a new
            // REGISTIMES row. The usedTimes argument is turned into the amount to deduct, and the
            // buckets are drained in the order day, week, month, year, then bought time. If no
            // REGISTIMES row exists, every bucket stays 0, and a row of zeros is still inserted.
            try {
                int buyTime = 0;
                int todayTime = 0;
                int weektime = 0;
                int monthtime = 0;
                int yeartime = 0;
                int substraction = 0;

                int totaltime = 0;
                string strSQL = "SELECT USERID FROM REGISTIMES WHERE USERID = @ID";
                SqlConnection _con = new SqlConnection(connectionString);
                SqlCommand _com = new SqlCommand(strSQL, _con);
                try {
                    _com.Parameters.Add("@ID", SqlDbType.VarChar).Value = userID.ToString();
                    _con.Open();
                    SqlDataReader _reader = _com.ExecuteReader();
                    bool checkHas = _reader.HasRows;
                    _con.Close();
                    if (checkHas == true) {
                        strSQL = "SELECT TOP 1 MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, REGISTIMES.LASTDATE, REGISTIMES.BUYTIMES, REGISTIMES.PROMOTIONDAY, REGISTIMES.PROMOTIONWEEK, REGISTIMES.PROMOTIONMONTH, REGISTIMES.PROMOTIONYEAR FROM REGISTIMES INNER JOIN MEMBER ON REGISTIMES.USERID = MEMBER.ID WHERE MEMBER.ID = @ID ORDER BY REGISTIMES.LASTDATE DESC";
                        _con = new SqlConnection(connectionString);
                        _com = new SqlCommand(strSQL, _con);
                        _com.Parameters.Add("@ID", SqlDbType.Int).Value = userID;
                        _con.Open();
                        _reader = _com.ExecuteReader();
                        _reader.Read();

                        if (!_reader.IsDBNull(4)) buyTime = _reader.GetInt32(4);
                        if (!_reader.IsDBNull(5)) todayTime = _reader.GetInt32(5);
                        if (!_reader.IsDBNull(6)) weektime = _reader.GetInt32(6);
                        if (!_reader.IsDBNull(7)) monthtime = _reader.GetInt32(7);
                        if (!_reader.IsDBNull(8)) yeartime = _reader.GetInt32(8);
                        _con.Close();
                    }

                    totaltime = buyTime + todayTime + weektime + monthtime + yeartime;
                    // The incoming value is what should remain, so this becomes total minus
                    // remaining. For example, buy 30 and day 20 with 15 passed in gives a total of
                    // 50 and a deduction of 35.
                    usedTimes = totaltime - usedTimes;


                    // substraction becomes 1 once a bucket larger than the remaining deduction
                    // absorbs it, which skips all later buckets. A bucket that is not larger is
                    // emptied and the rest carries on. In the example, day 20 is not greater than
                    // 35, so day becomes 0 and 15 carries on.
                    if (todayTime != 0 && substraction == 0) {
                        if (todayTime > usedTimes) {
                            todayTime = todayTime - usedTimes; substraction = 1;
                        } 
                        else { 
                            usedTimes = usedTimes - todayTime; todayTime = 0; substraction = 0;}
                    }
                    if (weektime != 0 && substraction == 0) {
                        if (weektime > usedTimes) {
                            weektime = weektime - usedTimes; substraction = 1;
                        } else { 
                            usedTimes = usedTimes - weektime; weektime = 0; substraction = 0;}
                    }


                    if (monthtime != 0 && substraction == 0) {
                        if (monthtime > usedTimes) {
                            monthtime = monthtime - usedTimes; substraction = 1;
                        }
                        else { 
                            usedTimes = usedTimes - monthtime; monthtime = 0; substraction = 0;}
                    }


                    if (yeartime != 0 && substraction == 0) {
                        if (yeartime > usedTimes) {
                            yeartime = yeartime - usedTimes; substraction = 1;
                        } else { 
                            usedTimes = usedTimes - yeartime; yeartime = 0; substraction = 0;}
                    }


                    // Bought time is drained last; in the example, 30 minus 15 leaves 15, which
                    // matches the amount passed in. If the deduction exceeds every bucket, all of
                    // them end at 0. The flag values set here are not read afterwards.
                    if (buyTime != 0 && substraction == 0) {
                        if (buyTime > usedTimes) {
                            buyTime = buyTime - usedTimes; substraction = 0;
                        } else { 
                            usedTimes = usedTimes - buyTime; buyTime = 0; substraction = 1;}
                    }

                    // A new row is inserted rather than updated, and its LASTDATE of DateTime.Now
                    // makes it the row that CheckTimesAnable and the next LogoutEvent read.
                    strSQL = "INSERT INTO REGISTIMES(USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES(@USERID, @BUYTIMES, @PROMOTIONDAY, @PROMOTIONWEEK, @PROMOTIONMONTH, @PROMOTIONYEAR, @LASTDATE)";
                    _con = new SqlConnection(connectionString);
                    _com = new SqlCommand(strSQL, _con);
                    _com.Parameters.Add("@USERID", SqlDbType.Int).Value = userID;
                    _com.Parameters.Add("@BUYTIMES", SqlDbType.Int).Value = buyTime;
                    _com.Parameters.Add("@PROMOTIONDAY", SqlDbType.Int).Value = todayTime;
                    _com.Parameters.Add("@PROMOTIONWEEK", SqlDbType.Int).Value = weektime;
                    _com.Parameters.Add("@PROMOTIONMONTH", SqlDbType.Int).Value = monthtime;
                    _com.Parameters.Add("@PROMOTIONYEAR", SqlDbType.Int).Value = yeartime;
                    _com.Parameters.Add("@LASTDATE", SqlDbType.DateTime).Value = DateTime.Now;
                    _con.Open();
                    int iEvent = _com.ExecuteNonQuery();
                }
                catch (Exception ex) { LogUtil.Log(ex.Message + "[@ Logout event method]"); }
                finally { _con.Close(); }
            }
            catch (Exception) { }
        }

    }
}

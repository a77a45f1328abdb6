/*
 * Runs a borderless staff screen that looks up a member by user name, shows their time balance and
 * today's time transactions, and records added time. btnSearch_Click stores the member's ID in
 * IntID, may renew or regroup an expired member, and calls ShowDetail to reveal the details;
 * checking AddTimesCheck reveals the purchase controls. btnSubmit_Click reads the newest
 * REGISTIMES row, applies the chosen rule, inserts a TIMETRANSECTION row and a new REGISTIMES row,
 * then ShowUpdate refreshes the grids. Only inserts reach REGISTIMES here, so the balance is the
 * row with the latest LASTDATE. The form grows in stages, with formHeight kept in step for Paint.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Configuration;
using System.Windows.Forms;

namespace AdminControl
{
    public partial class TimeManagementWindows : Form
    {
        /// <summary>
        /// Mirrors the form's width for TimeManagementWindows_Paint, which sizes the title bar and
        /// border from it; it matches the designer's 500-pixel client width and nothing in this
        /// class changes it.
        /// </summary>
        public int formWidth = 500;
        /// <summary>
        /// Mirrors the current height for Paint. Every place here that sets this.Height (480 after
        /// a search, 600 when adding time) copies it into this field before Refresh, otherwise the
        /// border would be drawn at the old height.
        /// </summary>
        public int formHeight = 125;
        /// <summary>
        /// Member ID used by every submit and refresh query. btnSearch_Click overwrites it with the
        /// ID found for the entered user name; the 999 start value is what those queries would use
        /// if no search had succeeded.
        /// </summary>
        public int IntID = 999;



        /// <summary>
        /// Only builds the controls; most start hidden and are shown in stages by the search,
        /// ShowDetail and AddTimesCheck handlers.
        /// </summary>
        public TimeManagementWindows()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the rule choices and preselects rule "1". Any failure here shows a connection
        /// error, logs the message and closes the form.
        /// </summary>
        private void TimeManagementWindows_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the RULE table that rULEBindingSource feeds to RuleList, which shows
                // DESCRIPTION and returns RULEID as SelectedValue; ClearBeforeFill is set, so a
                // refill replaces rows rather than adding to them.
                rULETableAdapter.Fill(iCTLibrarythDataSetRule.RULE);
                // Selecting by value fires RuleList_SelectedIndexChanged, which applies the same
                // rule "1" defaults as the block below.
                RuleList.SelectedValue = "1";
                if(RuleList.SelectedValue.ToString() == "1")
                {
                    // Rule "1" fixes the input at 2 hours 0 minutes and locks both boxes; setting
                    // Text raises the TextChanged handlers, which skip pricing for rules "1" and
                    // "2", so the price label keeps its value.
                    txtHour.Text = "2";
                    txtHour.ReadOnly = true;
                    txtMinute.Text = "0";
                    txtMinute.ReadOnly = true;
                }
            }
            catch (Exception msg)
            {
                CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                LogUtil.Log(msg.Message + "[@ TimeManagementWindowsLoad]");
                this.Close();
            }
        }

        /// <summary>
        /// Recomputes the shown price when the hour box changes, only for rules other than "1" and
        /// "2". Minutes and hours are each multiplied by 0.167 per minute and rounded separately,
        /// then added. Example: 1 hour 30 minutes gives 60 × 0.167 = 10.02 → 10 and 30 × 0.167 =
        /// 5.01 → 5, so the label shows 15. txtMinute_TextChanged holds the same formula, so a
        /// pricing change must be made in both.
        /// </summary>
        private void txtTimes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is compared as text, so a RULEID of 1 matches whatever its column
                // type; a null SelectedValue throws and ends in the catch below.
                if ((RuleList.SelectedValue.ToString() != "1") && (RuleList.SelectedValue.ToString() != "2"))
                {
                    int txtMinuteValue = 0;
                    int txtHourValue = 0;
                    
                    // An empty box counts as 0, so clearing one box prices just the other.
                    if (!(string.IsNullOrEmpty(txtMinute.Text)))
                    {
                        txtMinuteValue = System.Int32.Parse(this.txtMinute.Text);
                    }
                    
                    if (!(string.IsNullOrEmpty(txtHour.Text)))
                    {
                        txtHourValue= System.Int32.Parse(this.txtHour.Text);
                    }
                    
                    // Convert.ToInt32 rounds to the nearest whole number, with exact halves going
                    // to the even neighbour, and each part is rounded before the sum: 3 minutes is
                    // 0.501 → 1.
                    double minuteValue = txtMinuteValue * 0.167;
                    double hourValue = txtHourValue * 60 * 0.167;
                    int result = (Convert.ToInt32(minuteValue) + Convert.ToInt32(hourValue));
                    lbPriceResult.Text = result.ToString();
                }
            }
            catch (Exception)
            {
                // Reached when Int32.Parse rejects non-digit or out-of-range text; lbPriceResult
                // keeps its previous value.
                CYMessageBox.Show("กรุณากรอกข้อมูลที่เป็นตัวเลขเท่านั้น", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
            }
            
        }

        /// <summary>
        /// Applies the chosen rule to the time boxes. Rules "1" and "2" lock fixed amounts of 2 and
        /// 15 hours; btnSubmit_Click uses its own minute counts for those rules and reads the boxes
        /// only for its empty check. Every other rule unlocks and clears both boxes for free entry.
        /// Any exception is swallowed, leaving the boxes as they were at that point.
        /// </summary>
        private void RuleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The 2 hours shown here and the 120 minutes that btnSubmit_Click stores for rule
                // "1" are set separately, so the two must be changed together.
                if (RuleList.SelectedValue.ToString() == "1")
                {
                    txtHour.Text = "2";
                    txtHour.ReadOnly = true;
                    txtMinute.Text = "0";
                    txtMinute.ReadOnly = true;
                }
                else if (RuleList.SelectedValue.ToString() == "2")
                {
                    // Rule "2" locks 15 hours; the matching 900-minute amount is set separately in
                    // btnSubmit_Click, so both must change together.
                    txtHour.Text = "15";
                    txtHour.ReadOnly = true;
                    txtMinute.Text = "0";
                    txtMinute.ReadOnly = true;
                }
                else
                {
                    // Clearing the text fires both TextChanged handlers, which price empty boxes
                    // as 0.
                    txtHour.ReadOnly = false;
                    this.txtHour.Text = "";
                    this.txtMinute.Text = "";
                    txtMinute.ReadOnly = false;

                    // Both boxes were just emptied, so this sum stays 0 and the label resets to 0
                    // for the newly chosen rule.
                    int result = 0;

                    if (!(string.IsNullOrEmpty(txtHour.Text)))
                    {
                        int txtHourValue = System.Int32.Parse(this.txtHour.Text);
                        double diff = txtHourValue * 60 * 0.167;
                        result += System.Convert.ToInt32(diff);

                    }
                    if (!(string.IsNullOrEmpty(txtMinute.Text)))
                    {
                        int txtMinuteValue = System.Int32.Parse(this.txtMinute.Text);
                        double diff = txtMinuteValue * 0.167;
                        result += System.Convert.ToInt32(diff);
                    }
                    lbPriceResult.Text = result.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by btnClose, btnClose2 and btn3, the close buttons shown at the search, details
        /// and purchase stages.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Records added time for the member in IntID. It first loads the carried counts from the
        /// newest REGISTIMES row, then applies the rule: "1" sets the day count to 120, "2" sets
        /// the year count to 900, "3" adds the entered hours and minutes to the bought count. It
        /// then inserts a TIMETRANSECTION row describing the change and a new REGISTIMES row with
        /// all five counts, and refreshes the grids through ShowUpdate when exactly one row was
        /// inserted.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Blocks only when both boxes are empty; for rules "1" and "2" the boxes are filled
            // and locked by the rule handler, so this passes.
            if (string.IsNullOrEmpty(txtMinute.Text) && string.IsNullOrEmpty(txtHour.Text))
            {
                CYMessageBox.Show("กรุณาตรวจสอบข้อมูลที่กรอกอีกครั้ง", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                return;
            }
            int BuyTimes = 0;
            int DayTimes = 0;
            int WeekTimes = 0;
            int MonthTimes = 0;
            int YearTimes = 0;
            // Starts true, so if the existence check below throws, the code still tries to read
            // the carried counts; a failure of that read stops the sale.
            bool UserReturn = true;

            // Each step opens a new SqlConnection from this connection-string setting and closes
            // it in finally; closing the connection also ends any reader open on it.
            string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
            string sql = "SELECT USERID FROM REGISTIMES WHERE USERID = @ID";
            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            try
            {
                cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = IntID.ToString();
                conn.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // HasRows tells whether the member already has a REGISTIMES row; a first purchase
                // skips the read below and starts every count at 0.
                UserReturn = dr.HasRows;
            }
            catch (Exception ex)
            {
                LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-169]");
            }
            finally
            {
                conn.Close();
            }

            if (UserReturn == true)
            {
                try
                {
                    // TOP 1 with ORDER BY LASTDATE DESC picks the newest REGISTIMES row, which
                    // holds the current balance because each submit inserts a fresh row. The inner
                    // joins return nothing if the member or its group has no matching row.
                    sql = "SELECT TOP 1 MASMEMBERGROUP.GROUPDESC, MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, MASMEMBERGROUP.GROUPCODE, REGISTIMES.LASTDATE, REGISTIMES.BUYTIMES, REGISTIMES.PROMOTIONDAY, REGISTIMES.PROMOTIONWEEK, REGISTIMES.PROMOTIONMONTH, REGISTIMES.PROMOTIONYEAR FROM REGISTIMES INNER JOIN MEMBER ON REGISTIMES.USERID = MEMBER.ID INNER JOIN MASMEMBERGROUP ON MEMBER.MEMBERGROUP = MASMEMBERGROUP.GROUPCODE WHERE MEMBER.ID = @ID ORDER BY REGISTIMES.LASTDATE DESC";
                    conn = new SqlConnection(connectionString);
                    cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = this.IntID;
                    conn.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first row is read. Columns are taken by position: 6 is BUYTIMES and
                    // 7 to 10 are the day, week, month and year counts, so the select list order
                    // must not change.
                    dr.Read();

                    // A NULL count keeps its 0, so the new row written below stores 0 in its
                    // place.
                    if (!dr.IsDBNull(6)) BuyTimes = dr.GetInt32(6);
                    if (!dr.IsDBNull(7)) DayTimes = dr.GetInt32(7);
                    if (!dr.IsDBNull(8)) WeekTimes = dr.GetInt32(8);
                    if (!dr.IsDBNull(9)) MonthTimes = dr.GetInt32(9);
                    if (!dr.IsDBNull(10)) YearTimes = dr.GetInt32(10);

                    
                }
                catch (Exception ex)
                {
                    // Without the carried balance the new row would wipe it, so nothing is written.
                    LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-210]");
                    CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                    return;
                }
                finally
                {
                    conn.Close();
                }
            }
            

            string promotionText = string.Empty;
            // Rules are matched by their RULEID text; any value other than "1", "2" or "3" keeps
            // the carried counts as read and writes an empty promotion text.
            if (RuleList.SelectedValue.ToString().Equals("1"))
            {
                // Sets rather than adds, so the day count becomes 120 minutes whatever was
                // carried; the week, month and year counts carry over unchanged.
                DayTimes = 120;
                promotionText = "ฟรี 2 ชั่วโมง/วัน";
            }
            if (RuleList.SelectedValue.ToString().Equals("2"))
            {
                // Likewise sets the year count to 900 minutes, replacing any carried year value.
                YearTimes = 900;
                promotionText = "ฟรี 15 ชั่วโมง/ปี";
            }
            if (RuleList.SelectedValue.ToString().Equals("3"))
            {
                int txtHourValue = 0;
                int txtMinuteValue = 0;
                try
                {
                    // An empty box throws here and the caught exception leaves that part at 0. This
                    // lets staff fill in only hours or only minutes. Non-numeric text stops the sale.
                    txtHourValue = System.Int32.Parse(this.txtHour.Text) * 60;
                }
                catch (Exception)
                {
                    if (!string.IsNullOrEmpty(this.txtHour.Text))
                    {
                        CYMessageBox.Show("กรุณากรอกข้อมูลที่เป็นตัวเลขเท่านั้น", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                        return;
                    }
                }

                try
                {
                    txtMinuteValue = System.Int32.Parse(this.txtMinute.Text);
                }
                catch (Exception)
                {
                    if (!string.IsNullOrEmpty(this.txtMinute.Text))
                    {
                        CYMessageBox.Show("กรุณากรอกข้อมูลที่เป็นตัวเลขเท่านั้น", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                        return;
                    }
                }

                // Adds the typed time in minutes to the carried bought minutes. Example: carried
                // 45, input 1 hour 30 minutes gives 45 + 60 + 30 = 135.
                BuyTimes += txtHourValue + txtMinuteValue;


                // Splits the new bought total for the transaction text: 135 becomes 2 and 15. The
                // text therefore shows the total after the purchase, not the amount just added.
                int h = BuyTimes / 60;
                int m = BuyTimes % 60;

                // The hour part is the plain total divided by 60, so it can exceed 23; hours and
                // minutes are joined with a dash.
                promotionText = "ซื้อเวลา : " + h.ToString() + "-" + m.ToString();
            }

            //insert data to localDB
            try
            {
                connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                // TXDATE gets DateTime.Today, a midnight date, because ShowUpdate and ShowDetail
                // list today's entries by exact equality with DateTime.Today.
                sql = "INSERT INTO TIMETRANSECTION(USERID, TEXTPROMOTION, TXDATE) VALUES(@USERID, @TEXTPROMOTION, @TXDATE)";
                conn = new SqlConnection(connectionString);
                cmd = new SqlCommand(sql, conn);
                cmd.Parameters.Add("@USERID", SqlDbType.Int).Value = this.IntID;
                cmd.Parameters.Add("@TEXTPROMOTION", SqlDbType.NVarChar).Value = promotionText;
                cmd.Parameters.Add("@TXDATE", SqlDbType.DateTime).Value = DateTime.Today;
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failed transaction insert is only logged, and the REGISTIMES insert below
                // still runs.
                LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-267]");
            }
            finally
            {
                conn.Close();
            }

            try
            {
                connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                // Inserts a new balance row instead of updating the old one; older rows stay in
                // the table and later reads pick this one by its LASTDATE.
                sql = "INSERT INTO REGISTIMES(USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES(@USERID, @BUYTIMES, @PROMOTIONDAY, @PROMOTIONWEEK, @PROMOTIONMONTH, @PROMOTIONYEAR, @LASTDATE)";
                conn = new SqlConnection(connectionString);
                cmd = new SqlCommand(sql, conn);
                cmd.Parameters.Add("@USERID", SqlDbType.Int).Value = this.IntID;
                cmd.Parameters.Add("@BUYTIMES", SqlDbType.Int).Value = BuyTimes;
                cmd.Parameters.Add("@PROMOTIONDAY", SqlDbType.Int).Value = DayTimes;
                cmd.Parameters.Add("@PROMOTIONWEEK", SqlDbType.Int).Value = WeekTimes;
                cmd.Parameters.Add("@PROMOTIONMONTH", SqlDbType.Int).Value = MonthTimes;
                cmd.Parameters.Add("@PROMOTIONYEAR", SqlDbType.Int).Value = YearTimes;
                // LASTDATE uses the full current time, unlike TXDATE, so two submits on the same
                // day still order correctly for the TOP 1 reads.
                cmd.Parameters.Add("@LASTDATE", SqlDbType.DateTime).Value = DateTime.Now;
                conn.Open();
                int success = cmd.ExecuteNonQuery();
                conn.Close();

                // ExecuteNonQuery returns the affected row count; 1 means the balance row was
                // stored, and only then are the grids refreshed. Otherwise an error is shown and
                // both boxes are cleared.
                if (success == 1)
                {
                    ShowUpdate(this.IntID);
                }
                else
                {
                    CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                    LogUtil.Log("Connection Database error.[File-TimeManagementWindows, Line-297]");
                    this.txtHour.Text = "";
                    this.txtMinute.Text = "";
                }
            }
            catch (Exception ex)
            {
                CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-308]");
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Same price formula as txtTimes_TextChanged, run when the minute box changes; both
        /// handlers read both boxes, so editing either one gives the full price.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((RuleList.SelectedValue.ToString() != "1") && (RuleList.SelectedValue.ToString() != "2"))
                {
                    int txtMinuteValue = 0;
                    int txtHourValue = 0;

                    if (!(string.IsNullOrEmpty(txtMinute.Text)))
                    {
                        txtMinuteValue = System.Int32.Parse(this.txtMinute.Text);
                    }

                    if (!(string.IsNullOrEmpty(txtHour.Text)))
                    {
                        txtHourValue = System.Int32.Parse(this.txtHour.Text);
                    }

                    double minuteValue = txtMinuteValue * 0.167;
                    double hourValue = txtHourValue * 60 * 0.167;
                    int result = (Convert.ToInt32(minuteValue) + Convert.ToInt32(hourValue));
                    lbPriceResult.Text = result.ToString();
                }
            }
            catch (Exception)
            {
                CYMessageBox.Show("กรุณากรอกข้อมูลที่เป็นตัวเลขเท่านั้น", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
            }
        }

        /// <summary>
        /// Looks up the entered user name and opens the details stage. An empty name only shows a
        /// warning. A found member's ID goes into IntID, the form grows to 480 pixels and the
        /// transaction grid appears. Members outside group "1" whose expiry has passed get a Yes/No
        /// choice: Yes extends membership a year from now, No moves them to group "1". ShowDetail
        /// then fills the details. Any unexpected failure shows an error and closes the form.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtUserName.Text))
                {
                    string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                    // The user name match returns ID, EXPDATE and MEMBERGROUP; only the first row
                    // is read if several match.
                    string sql = "SELECT ID, EXPDATE, MEMBERGROUP FROM MEMBER WHERE USERNAME = @USERNAME";
                    SqlConnection conn = new SqlConnection(connectionString);
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    bool isUser = false;
                    DateTime expDate = DateTime.Now;
                    int id = 0;
                    string membergroup = string.Empty;
                    try
                    {
                        cmd.Parameters.Add("@USERNAME", SqlDbType.VarChar).Value = this.txtUserName.Text;
                        conn.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        // Read is called before HasRows; HasRows alone decides whether a member
                        // was found, and on a hit the reader sits on the first row for the Get
                        // calls below.
                        dr.Read(); 
                        isUser = dr.HasRows;
                        if (isUser == false)
                        {
                            CYMessageBox.Show("ไม่พบข้อมูลของสมาชิกที่ค้นหา", "เตือน", CYMessageBox.CYButtons.OK);
                            txtUserName.Text = string.Empty;
                        }
                        else
                        {
                            // GetDateTime, GetInt32 and GetString need the column values to be
                            // non-NULL and of matching type; otherwise they throw into the catch,
                            // which treats the lookup as not found and only logs it.
                            expDate = dr.GetDateTime(1);
                            id = dr.GetInt32(0);
                            // IntID is set here, before any expiry handling, so later submits use
                            // this member even if the steps below fail.
                            IntID = id;
                            membergroup = dr.GetString(2);
                        }
                    }
                    catch (Exception ex)
                    {
                        isUser = false;
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-374]");
                    }
                    finally
                    {
                        conn.Close();
                    }

                    // A missing or failed lookup leaves the form at its search size.
                    if (!isUser)
                    {
                        return;
                    }

                    // The height grows to show the detail area; formHeight copies it and Refresh
                    // repaints so the custom border fits the new size.
                    this.Height = 480;
                    formHeight = this.Height;
                    this.Refresh();
                    // btnSearch is hidden from here on, so no further search can run in this form
                    // instance.
                    btnClose.Visible = false;
                    btnSearch.Visible = false;
                    dataGridViewtimeTransection.Visible = true;
                    lbTimeTransection.Visible = true;



                    // Group "1" skips the expiry check entirely; ShowDetail also shows no expiry
                    // date for groups "0" and "1".
                    if (!membergroup.Equals("1"))
                    {
                        // Compares against the current date and time, so an expiry earlier today
                        // already counts as passed.
                        if (expDate < DateTime.Now)
                        {
                            DialogResult dialogResult = CYMessageBox.Show("Member Expire, Do you want Continue.",
                                                          "Warnning",
                                                          CYMessageBox.CYButtons.YesNo);
                            // Yes renews the membership and leaves the member's group as it was.
                            if (dialogResult == DialogResult.Yes)
                            {
                                try
                                {
                                    sql = "UPDATE MEMBER SET TXDATE = @TXDATE, EXPDATE = @EXPDATE WHERE ID = @ID";
                                    conn = new SqlConnection(connectionString);
                                    cmd = new SqlCommand(sql, conn);
                                    cmd.Parameters.Add("@TXDATE", SqlDbType.DateTime).Value = DateTime.Now;
                                    // The new expiry is one year from now, not from the old expiry
                                    // date, and TXDATE is stamped with now.
                                    cmd.Parameters.Add("@EXPDATE", SqlDbType.DateTime).Value = DateTime.Now.AddYears(1);
                                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                                    conn.Open();
                                    int success = cmd.ExecuteNonQuery();
                                    // ShowDetail runs only if exactly one member row was updated;
                                    // if the update throws, the error is only logged and the
                                    // detail labels stay hidden while IntID is already set.
                                    if (success == 1)
                                    {
                                        ShowDetail(id);
                                    }
                                    else
                                    {
                                        CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-446]");
                                }
                                finally
                                {
                                    conn.Close();
                                }
                            }
                            if (dialogResult == DialogResult.No)
                            {
                                try
                                {
                                    // Declining moves the member to group "1" and sets EXPDATE to
                                    // the latest date SQL Server's datetime holds. Group "1" is never
                                    // checked for expiry here, and ShowDetail shows no expiry date
                                    // for group "1".
                                    sql = "UPDATE MEMBER SET MEMBERGROUP = @MEMBERGROUP, TXDATE = @TXDATE, EXPDATE = @EXPDATE WHERE ID = @ID";
                                    conn = new SqlConnection(connectionString);
                                    cmd = new SqlCommand(sql, conn);
                                    cmd.Parameters.Add("MEMBERGROUP", SqlDbType.VarChar).Value = "1";
                                    cmd.Parameters.Add("@TXDATE", SqlDbType.DateTime).Value = DateTime.Now;
                                    cmd.Parameters.Add("@EXPDATE", SqlDbType.DateTime).Value = System.Data.SqlTypes.SqlDateTime.MaxValue.Value;
                                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                                    conn.Open();
                                    int success = cmd.ExecuteNonQuery();
                                    if (success == 1)
                                    {
                                        ShowDetail(id);
                                    }
                                    else
                                    {
                                        CYMessageBox.Show("ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้", "ข้อมูลผิดพลาด", CYMessageBox.CYButtons.OK);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-491]");
                                }
                                finally
                                {
                                    conn.Close();
                                }
                            }                            
                        }
                        else
                        {
                            // Not expired: details are shown without changing the member.
                            ShowDetail(id);
                        }
                    }
                    else
                    {
                        ShowDetail(id);
                    }
                }
                else
                {
                    // Reached when the user name box is empty; nothing is queried.
                    CYMessageBox.Show("กรุณากรอกรหัสสมาชิก", "เตือน", CYMessageBox.CYButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled by the inner blocks shows an error, is logged and
                // closes the form.
                CYMessageBox.Show("ข้อผิดพลาดที่ไมสามารถระบุได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-488]");
                this.Close();
            }

        }
        
        /// <summary>
        /// Refreshes the balance grid and today's transaction list after a submit, using the same
        /// REGISTIMES queries as ShowDetail but leaving the name, group and expiry labels and the
        /// stage controls as they are. The grid gets six rows: bought, day, week, month and year
        /// minutes, then their total. A member with no REGISTIMES row gets six zero rows.
        /// </summary>
        public void ShowUpdate(int id)
        {
            try
            {
                DataTable tableSearch = new DataTable();
                tableSearch.Columns.Add("Rule");
                tableSearch.Columns.Add("Value");
                tableSearch.Columns.Add("Unit");
                string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                string sql = "SELECT USERID FROM REGISTIMES WHERE USERID = @ID";
                SqlConnection conn = new SqlConnection(connectionString);
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataReader dr;
                // Stays false if the existence check throws, so the zero-balance branch runs.
                Boolean UserReturn = false;
                try
                {
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = id.ToString();
                    conn.Open();
                    dr = cmd.ExecuteReader();
                    UserReturn = dr.HasRows;
                }
                catch (Exception ex)
                {
                    LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-553]");
                }
                finally
                {
                    conn.Close();
                }

                if (UserReturn == true)
                {
                    try
                    {
                        tableSearch.Rows.Clear();
                        // Same newest-row query as btnSubmit_Click; only columns 6 to 10 are used
                        // here.
                        sql = "SELECT TOP 1 MASMEMBERGROUP.GROUPDESC, MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, MASMEMBERGROUP.GROUPCODE, REGISTIMES.LASTDATE, REGISTIMES.BUYTIMES, REGISTIMES.PROMOTIONDAY, REGISTIMES.PROMOTIONWEEK, REGISTIMES.PROMOTIONMONTH, REGISTIMES.PROMOTIONYEAR FROM REGISTIMES INNER JOIN MEMBER ON REGISTIMES.USERID = MEMBER.ID INNER JOIN MASMEMBERGROUP ON MEMBER.MEMBERGROUP = MASMEMBERGROUP.GROUPCODE WHERE MEMBER.ID = @ID ORDER BY REGISTIMES.LASTDATE DESC";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        dr.Read();
                        int buyTimes = 0;
                        int promotionDay = 0;
                        int promotionWeek = 0;
                        int promotionMonth = 0;
                        int promotionYear = 0;

                        // Each NULL count is shown as 0 and adds nothing to the total.
                        if (!dr.IsDBNull(6))
                        {
                            buyTimes = dr.GetInt32(6);
                            tableSearch.Rows.Add("รายการที่ชื้อ", buyTimes.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("รายการที่ชื้อ", "0", "นาที");
                        }

                        if (!dr.IsDBNull(7))
                        {
                            promotionDay = dr.GetInt32(7);
                            tableSearch.Rows.Add("โปรโมชั่นรายวัน",promotionDay.ToString(),"นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายวัน", "0", "นาที");
                        }

                        if (!dr.IsDBNull(8))
                        {
                            promotionWeek = dr.GetInt32(8);
                            tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", promotionWeek.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", "0", "นาที");
                        }

                        if (!dr.IsDBNull(9))
                        {
                            promotionMonth = dr.GetInt32(9);
                            tableSearch.Rows.Add("โปรโมชั่นรายเดือน", promotionMonth.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายเดือน", "0", "นาที");
                        }

                        if (!dr.IsDBNull(10))
                        {
                            promotionYear = dr.GetInt32(10);
                            tableSearch.Rows.Add("โปรโมชั่นรายปี",promotionYear.ToString(),"นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายปี", "0", "นาที");
                        }

                        int totalTimes = 0;

                        // Total of all five counts in minutes. Example: bought 135, day 120, year
                        // 900, others 0 gives 1155.
                        totalTimes = buyTimes + promotionDay + promotionWeek + promotionMonth + promotionYear;
                        tableSearch.Rows.Add("รวมทั้งหมด", totalTimes.ToString(), "นาที");
                        // A new DataTable is bound each time, replacing the previous grid
                        // contents; the grid's Rule, Value and Unit columns bind by those column
                        // names.
                        dataGridViewPromotion.DataSource = tableSearch;
                        dataGridViewPromotion.Visible = true;

                        
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-647]");
                    }
                    finally
                    {
                        conn.Close();
                    }

                    try
                    {
                        DataTable tableTransection = new DataTable();
                        tableTransection.Columns.Add("Transection");
                        tableTransection.Rows.Clear();
                        // Matches TXDATE exactly against today's midnight, so only entries stored
                        // with DateTime.Today on the current date appear.
                        sql = "SELECT TEXTPROMOTION FROM TIMETRANSECTION WHERE USERID = @USERID AND TXDATE = @TXDATE";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@USERID", SqlDbType.Int).Value = id;
                        cmd.Parameters.Add("@TXDATE", SqlDbType.DateTime).Value = DateTime.Today;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        // Every matching row is listed in the order the database returns them,
                        // since no ORDER BY is given.
                        while (dr.Read())
                        {
                            tableTransection.Rows.Add(dr.GetString(0));
                        }
                        dataGridViewtimeTransection.DataSource = tableTransection;

                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-676]");
                    }
                    finally
                    {
                        conn.Close();
                    }

                }
                else
                {
                    // No REGISTIMES row yet: the grid shows zero for every count and for the
                    // total, and the transaction list is not reloaded.
                    try
                    {
                        sql = "SELECT TOP 1 MASMEMBERGROUP.GROUPDESC, MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, MASMEMBERGROUP.GROUPCODE FROM MEMBER INNER JOIN MASMEMBERGROUP ON MEMBER.MEMBERGROUP = MASMEMBERGROUP.GROUPCODE WHERE MEMBER.ID = @ID";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        dr.Read();
                        tableSearch.Rows.Clear();
                        tableSearch.Rows.Add("รายการที่ชื้อ", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายวัน", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายเดือน", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายปี", "0", "นาที");
                        tableSearch.Rows.Add("รวมทั้งหมด", "0", "นาที");
                        dataGridViewPromotion.DataSource = tableSearch;
                        dataGridViewPromotion.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-713]");
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Reached only by exceptions outside the inner try blocks; the logged text carries
                // no exception message.
                CYMessageBox.Show("ข้อผิดพลาดที่ไม่สามารถระบุได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                LogUtil.Log("Gernaral error.[File-TimeManagementWindows, Line-724]");
            }
        }

        /// <summary>
        /// Opens the purchase stage. Only checking does anything, and the box hides itself, so it
        /// cannot be unchecked here. The form grows to 600 pixels, btnClose2 is swapped for btn3
        /// lower down, and the rule list, time boxes, price and submit button appear.
        /// </summary>
        private void AddTimesCheck_CheckedChanged(object sender, EventArgs e)
        {
            if(AddTimesCheck.Checked)
            {
                // formHeight follows the new height before Refresh so Paint redraws the border at
                // 600.
                this.Height = 600;
                formHeight = this.Height;
                this.Refresh();
                btnClose2.Visible = false;
                AddTimesCheck.Visible = false;
                lbRule.Visible = true;
                RuleList.Visible = true;
                lbHour.Visible = true;
                txtHour.Visible = true;
                lbminute.Visible = true;
                txtMinute.Visible = true;
                lbPrice.Visible = true;
                lbPriceResult.Visible = true;
                btnSubmit.Visible = true;
                btn3.Visible = true;
            }
        }

        /// <summary>
        /// Fills the details stage for a member ID: group name, expiry text, first and last name,
        /// the six-row balance grid and today's transaction list, then shows lbTimes, btnClose2 and
        /// AddTimesCheck. Members with a REGISTIMES row get counts from their newest row; others
        /// get zeros. Each database step catches and logs its own failure, so a failed step leaves
        /// its labels hidden while the transaction query still runs.
        /// </summary>
        public void ShowDetail(int id)
        {
            try
            {
                DataTable tableSearch = new DataTable();
                tableSearch.Columns.Add("Rule");
                tableSearch.Columns.Add("Value");
                tableSearch.Columns.Add("Unit");
                SqlDataReader dr;
                Boolean UserReturn = false;
                string connectionString = ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString;
                string sql = "SELECT USERID FROM REGISTIMES WHERE USERID = @ID";
                SqlConnection conn = new SqlConnection(connectionString);
                SqlCommand cmd = new SqlCommand(sql, conn);
                try
                {
                    // The ID is sent as text for this existence check, while the main queries send
                    // it as an Int.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = id.ToString();
                    conn.Open();
                    dr = cmd.ExecuteReader();
                    UserReturn = dr.HasRows;
                }
                catch (Exception ex)
                {
                    LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-724]");
                }
                finally
                {
                    conn.Close();
                }

                if (UserReturn == true)
                {
                    try
                    {
                        tableSearch.Rows.Clear();
                        sql = "SELECT TOP 1 MASMEMBERGROUP.GROUPDESC, MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, MASMEMBERGROUP.GROUPCODE, REGISTIMES.LASTDATE, REGISTIMES.BUYTIMES, REGISTIMES.PROMOTIONDAY, REGISTIMES.PROMOTIONWEEK, REGISTIMES.PROMOTIONMONTH, REGISTIMES.PROMOTIONYEAR FROM REGISTIMES INNER JOIN MEMBER ON REGISTIMES.USERID = MEMBER.ID INNER JOIN MASMEMBERGROUP ON MEMBER.MEMBERGROUP = MASMEMBERGROUP.GROUPCODE WHERE MEMBER.ID = @ID ORDER BY REGISTIMES.LASTDATE DESC";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        // Reads only the first, newest row; if none comes back, the Get calls
                        // throw and the whole detail block is skipped with a log entry.
                        dr.Read();

                        lbMemberGroupResult.Text = dr.GetString(0);
                        lbMembergroup.Visible = true;
                        lbMemberGroupResult.Visible = true;

                        // A NULL group code is treated as "0".
                        string groupCode = "0";
                        if (!dr.IsDBNull(4))
                        {
                            groupCode = dr.GetString(4);
                        }

                        // Groups "0" and "1" show a fixed not-specified text instead of a date;
                        // other groups show EXPDATE in the short date format of the current
                        // culture.
                        if (groupCode.Equals("0") || groupCode.Equals("1"))
                        {
                            lbExpireResult.Text = "ไม่ได้ระบุ";
                        }
                        else
                        {
                            lbExpireResult.Text = dr.GetDateTime(3).ToShortDateString();
                        }
                        lbExpDate.Visible = true;
                        lbExpireResult.Visible = true;

                        lbFirstNameResult.Text = dr.GetString(1);
                        lbLastNameResult.Text = dr.GetString(2);
                        lbFirstName.Visible = true;
                        lbFirstNameResult.Visible = true;
                        lbLastName.Visible = true;
                        lbLastNameResult.Visible = true;

                        DateTime LastDate = dr.GetDateTime(5);
                        string log = string.Empty;
                        int buyTimes = 0;
                        int promotionDay = 0;
                        int promotionWeek = 0;
                        int promotionMonth = 0;
                        int promotionYear = 0;

                        // Each count goes into the grid and into the total; a NULL count shows as
                        // 0.
                        if (!dr.IsDBNull(6))
                        {
                            buyTimes = dr.GetInt32(6);
                            log += "Buy(" + buyTimes.ToString() + "), ";
                            tableSearch.Rows.Add("รายการที่ชื้อ", buyTimes.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("รายการที่ชื้อ", "0", "นาที");
                        }

                        if (!dr.IsDBNull(7))
                        {
                            promotionDay = dr.GetInt32(7);
                            log += "Day(" + promotionDay.ToString() + "), ";
                            tableSearch.Rows.Add("โปรโมชั่นรายวัน", promotionDay.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายวัน", "0", "นาที");
                        }

                        if (!dr.IsDBNull(8))
                        {
                            promotionWeek = dr.GetInt32(8);
                            log += "Week(" + promotionWeek.ToString() + "), ";
                            tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", promotionWeek.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", "0", "นาที");
                        }

                        if (!dr.IsDBNull(9))
                        {
                            promotionMonth = dr.GetInt32(9);
                            log += "Month(" + promotionMonth.ToString() + "), ";
                            tableSearch.Rows.Add("โปรโมชั่นรายเดือน", promotionMonth.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายเดือน", "0", "นาที");
                        }

                        if (!dr.IsDBNull(10))
                        {
                            promotionYear = dr.GetInt32(10);
                            log += "Year(" + promotionYear.ToString() + "), ";
                            tableSearch.Rows.Add("โปรโมชั่นรายปี", promotionYear.ToString(), "นาที");
                        }
                        else
                        {
                            tableSearch.Rows.Add("โปรโมชั่นรายปี", "0", "นาที");
                        }

                        int totalTimes = 0;

                        // Example: bought 60, day 120, week, month and year NULL gives a total of
                        // 180 minutes.
                        totalTimes = buyTimes + promotionDay + promotionWeek + promotionMonth + promotionYear;
                        tableSearch.Rows.Add("รวมทั้งหมด", totalTimes.ToString(), "นาที");
                        dataGridViewPromotion.DataSource = tableSearch;
                        dataGridViewPromotion.Visible = true;
                        // These controls appear only after the grid is filled; if this block
                        // fails, AddTimesCheck stays hidden and no time can be added from this
                        // form.
                        lbTimes.Visible = true;
                        btnClose2.Visible = true;
                        AddTimesCheck.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-927]");
                    }
                    finally
                    {
                        conn.Close();
                    }

                    try
                    {
                        DataTable tableTransection = new DataTable();
                        tableTransection.Columns.Add("Transection");
                        tableTransection.Rows.Clear();
                        sql = "SELECT TEXTPROMOTION FROM TIMETRANSECTION WHERE USERID = @USERID AND TXDATE = @TXDATE";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@USERID", SqlDbType.Int).Value = id;
                        // DateTime.Today matches the midnight TXDATE written by btnSubmit_Click,
                        // so only today's entries are listed.
                        cmd.Parameters.Add("@TXDATE", SqlDbType.DateTime).Value = DateTime.Today;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            tableTransection.Rows.Add(dr.GetString(0));
                        }
                        dataGridViewtimeTransection.DataSource = tableTransection;
                        
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-955]");
                    }
                    finally
                    {
                        conn.Close();
                    }

                }
                else
                {
                    // No REGISTIMES row: the member labels still come from MEMBER and
                    // MASMEMBERGROUP, the grid shows zeros, and no transaction list is loaded in
                    // this branch.
                    try
                    {
                        sql = "SELECT TOP 1 MASMEMBERGROUP.GROUPDESC, MEMBER.FIRSTNAME, MEMBER.LASTNAME, MEMBER.EXPDATE, MASMEMBERGROUP.GROUPCODE FROM MEMBER INNER JOIN MASMEMBERGROUP ON MEMBER.MEMBERGROUP = MASMEMBERGROUP.GROUPCODE WHERE MEMBER.ID = @ID";
                        conn = new SqlConnection(connectionString);
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                        conn.Open();
                        dr = cmd.ExecuteReader();
                        dr.Read();

                        lbMemberGroupResult.Text = dr.GetString(0);
                        lbMembergroup.Visible = true;
                        lbMemberGroupResult.Visible = true;

                        string groupCode = "0";
                        if (!dr.IsDBNull(4))
                        {
                            groupCode = dr.GetString(4);
                        }

                        if (groupCode.Equals("0") || groupCode.Equals("1"))
                        {
                            lbExpireResult.Text = "ไม่ได้ระบุ";
                        }
                        else
                        {
                            lbExpireResult.Text = dr.GetDateTime(3).ToShortDateString();
                        }
                        lbExpDate.Visible = true;
                        lbExpireResult.Visible = true;


                        lbFirstNameResult.Text = dr.GetString(1);
                        lbLastNameResult.Text = dr.GetString(2);
                        lbFirstName.Visible = true;
                        lbFirstNameResult.Visible = true;
                        lbLastName.Visible = true;
                        lbLastNameResult.Visible = true;

                        tableSearch.Rows.Clear();
                        tableSearch.Rows.Add("รายการที่ชื้อ", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายวัน", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายสัปดาห์", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายเดือน", "0", "นาที");
                        tableSearch.Rows.Add("โปรโมชั่นรายปี", "0", "นาที");
                        tableSearch.Rows.Add("รวมทั้งหมด", "0", "นาที");
                        dataGridViewPromotion.DataSource = tableSearch;
                        dataGridViewPromotion.Visible = true;
                        // As in the branch above, these controls appear only when this block
                        // succeeds.
                        lbTimes.Visible = true;
                        btnClose2.Visible = true;
                        AddTimesCheck.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Log(ex.Message + "[File-TimeManagementWindows, Line-1036]");
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Catches anything outside the inner blocks; the logged text carries no exception
                // message.
                CYMessageBox.Show("ข้อผิดพลาดที่ไม่สามารถระบุได้", "ข้อผิดพลาด", CYMessageBox.CYButtons.OK);
                LogUtil.Log("Gernaral error.[File-TimeManagementWindows, Line-1047]");
            }
        }

        /// <summary>
        /// Draws the custom frame for the borderless form on every repaint: a white fill over
        /// formWidth by formHeight, a horizontal gradient title bar behind label1, and a one-pixel
        /// border. Order matters: the fill goes first so the bar and border are drawn over it.
        /// </summary>
        private void TimeManagementWindows_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The title bar spans the full width and is 22 pixels tall, enough to sit behind
            // label1 at the top-left corner.
            Rectangle rect = new Rectangle(0, 0, formWidth, 22);
            // The border rectangle is one pixel smaller in each direction because DrawRectangle
            // covers width + 1 by height + 1 pixels, which keeps the right and bottom edges inside
            // the form.
            Rectangle rect1 = new Rectangle(0, 0, formWidth - 1, formHeight - 1);
            Rectangle rect2 = new Rectangle(0, 0, formWidth, formHeight);
            LinearGradientBrush lbrush = new LinearGradientBrush(rect, Color.FromArgb(87, 148, 160), Color.FromArgb(209, 230, 243), LinearGradientMode.Horizontal);
            // Both ends of this gradient are the same white, so it fills plain white.
            LinearGradientBrush lbrush2 = new LinearGradientBrush(rect2, Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), LinearGradientMode.Horizontal);
            Pen p = new Pen(Color.FromArgb(63, 119, 143), 1);
            g.FillRectangle(lbrush2, rect2);
            g.FillRectangle(lbrush, rect);
            g.DrawRectangle(p, rect1);
            // Brushes and the pen hold GDI+ handles and are created on every paint, so they are
            // disposed here each time.
            lbrush.Dispose();
            lbrush2.Dispose();
            p.Dispose();
        }
    }
}

/*
 * Checks DALAdminControl's queries and updates, and LogUtil's two files, against the test
 * database. Each test makes its own MEMBER and REGISTIMES rows under user ids that no other test
 * uses, so the tests do not see each other's data. A balance is five minute counts (bought, day,
 * week, month and year), and only the row with the latest LASTDATE counts.
 */
using System;
using System.IO;
using AdminControl;
using Xunit;

namespace AdminControl.Tests
{
    public class DALAdminControlTests
    {
        private static void Member(int id, string isActive)
        {
            // The same @p0 fills ID and USERID, so the login name user<id> maps back to the id
            // that CheckUser returns; every member gets the password secret.
            Db.Row("INSERT INTO MEMBER (ID, USERID, USERNAME, PASSWORD, ISACTIVE, MEMBERGROUP) VALUES (@p0, @p0, @p1, 'secret', @p2, '2')", id, "user" + id, isActive);
        }

        private static void Balance(int id, string balance)
        {
            // The balance is spliced into the SQL as text: the five minute counts, then a quoted
            // LASTDATE, in the order of the column list.
            Db.Row("INSERT INTO REGISTIMES (USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES (@p0, " + balance + ")", id);
        }

        private static string Newest(int id)
        {
            // Reads only the row with the latest LASTDATE and joins its five counts with spaces,
            // for example "100 20 0 0 0".
            return string.Join(" ", Db.Row("SELECT BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR FROM REGISTIMES WHERE USERID = @p0 ORDER BY LASTDATE DESC LIMIT 1", id));
        }

        private static bool CheckUser(string name, string password, out int id)
        {
            bool hasRow = false;
            id = -1;
            DALAdminControl.CheckUser(name, password, ref hasRow, ref id);
            return hasRow;
        }

        [Fact]
        public void CheckUserTakesOnlyAnActiveMemberWithItsPassword()
        {
            Member(100, "Y");
            Member(101, "N");
            int id;
            Assert.True(CheckUser("user100", "secret", out id));
            Assert.Equal(100, id);
            Assert.False(CheckUser("user100", "wrong", out id));
            // The wrapper set id to -1, so 0 here shows that a failed CheckUser writes 0 itself.
            Assert.Equal(0, id);
            Assert.False(CheckUser("user101", "secret", out id));
            Assert.Equal(0, id);

            bool hasRow = false;
            DALAdminControl.CheckUser2("user100", ref hasRow, ref id);
            Assert.True(hasRow);
            Assert.Equal(100, id);
            // hasRow is still true from the call above, so false here shows that CheckUser2 clears
            // it.
            DALAdminControl.CheckUser2("user101", ref hasRow, ref id);
            Assert.False(hasRow);
        }

        [Fact]
        public void ProtectedDoubleLoginSetsTheFlagThatCheckUserReads()
        {
            Member(110, "Y");
            int id;
            DALAdminControl.ProtectedDoubleLogin(110, "N");
            Assert.False(CheckUser("user110", "secret", out id));
            DALAdminControl.ProtectedDoubleLogin(110, "Y");
            Assert.True(CheckUser("user110", "secret", out id));
        }

        [Fact]
        public void CheckTimesAnableSumsTheNewestRow()
        {
            Member(120, "Y");
            Member(121, "Y");
            Balance(120, "1, 1, 1, 1, 1, '2026-01-01 00:00:00.000'");
            Balance(120, "10, 20, 30, 40, 50, '2026-01-02 00:00:00.000'");
            // Only the newer row counts: 10 + 20 + 30 + 40 + 50 = 150. Member 121 has no balance
            // row and gives 0.
            Assert.Equal(150, DALAdminControl.CheckTimesAnable(120));
            Assert.Equal(0, DALAdminControl.CheckTimesAnable(121));
        }

        [Fact]
        public void GettimelogoutReadsTheNewestLogoutThatCreateLogWrote()
        {
            Member(130, "Y");
            DateTime logout = new DateTime(2026, 3, 1, 10, 30, 0);
            DALAdminControl.CreateLog("PC-01", "User logout", logout, 130);
            DALAdminControl.CreateLog("PC-01", "User Time up", logout.AddHours(-1), 130);
            DALAdminControl.CreateLog("PC-01", "User login", logout.AddHours(1), 130);
            Assert.Equal("PC-01", Db.Row("SELECT COMID FROM COMTRANSACTION WHERE USERID = 130 AND STATUS = 'User login'")[0]);
            // Of the three rows, only the one with status User logout is taken, even though the
            // User login row is later. With no logout row, id 131 gets about the current time.
            Assert.Equal(logout, new DALAdminControl().Gettimelogout(130));
            Assert.InRange(new DALAdminControl().Gettimelogout(131), DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void UpdateManageTimeWritesTheUseAndWaitTimes()
        {
            DALAdminControl dal = new DALAdminControl();
            string use = dal.GetUseTime();
            string wait = dal.GetWaitTime();
            Assert.Equal(1, dal.UpdateManageTime("90", "15"));
            Assert.Equal("90", dal.GetUseTime());
            Assert.Equal("15", dal.GetWaitTime());
            // Puts the old values back so that later tests read the same use and wait times.
            dal.UpdateManageTime(use, wait);
        }

        [Fact]
        public void NewTimeAndSetIntailTimeGiveTheUseTimeForTheDay()
        {
            DALAdminControl dal = new DALAdminControl();
            // The expected newest row has nothing bought, the use time as the day's minutes, and 0
            // for the other three counts.
            string day = "0 " + dal.GetUseTime() + " 0 0 0";
            dal.NewTime(140);
            Assert.Equal(day, Newest(140));
            Db.Row("INSERT INTO LOGIN (USERID) VALUES (141)");
            Db.Row("INSERT INTO LOGIN (USERID) VALUES (142)");
            dal.SetIntailTime();
            Assert.Equal(day, Newest(141));
            Assert.Equal(day, Newest(142));
        }

        [Fact]
        public void LogoutEventTakesTheTimeFromTheDayOnwards()
        {
            // The time taken is the balance total less usedTimes.
            Member(150, "Y");
            // The total is 100 + 30 = 130; less the 120 used, that takes 10 minutes, all from the
            // day, so 30 becomes 20.
            Balance(150, "100, 30, 0, 0, 0, '2026-01-01 00:00:00.000'");
            DALAdminControl.LogoutEvent(150, 120);
            Assert.Equal("100 20 0 0 0", Newest(150));

            Member(151, "Y");
            // The total of 140 less 60 used takes 80. Day, week, month and year give 10 each, in
            // that order, and the last 40 come from the bought 100, leaving 60.
            Balance(151, "100, 10, 10, 10, 10, '2026-01-01 00:00:00.000'");
            DALAdminControl.LogoutEvent(151, 60);
            Assert.Equal("60 0 0 0 0", Newest(151));
        }

        [Fact]
        public void LogWritesEachEntryOnALineAndLogLogInAsGiven()
        {
            // Both files are removed first, so the line count and text cover only this test's
            // entries.
            File.Delete(LogUtil.LOG_FILE);
            File.Delete(LogUtil.LOG_FILE1);
            LogUtil.Log("first");
            LogUtil.Log("second");
            string[] lines = File.ReadAllLines(LogUtil.LOG_FILE);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(" first", lines[0]);
            Assert.EndsWith(" second", lines[1]);
            LogUtil.LogLogIn("a");
            LogUtil.LogLogIn("b");
            // LogLogIn adds no line break, so the two calls run together.
            Assert.Equal("ab", File.ReadAllText(LogUtil.LOG_FILE1));
        }
    }
}

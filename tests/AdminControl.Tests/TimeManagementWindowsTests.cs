/*
 * Drives TimeManagementWindows through its controls against the test database. Each test adds its
 * own MEMBER, REGISTIMES or TIMETRANSECTION rows under unused ids, opens the window, and checks
 * labels, grids, heights and the message texts in ui.Messages. Search is the common setup: it
 * inserts a member and its balance rows, then enters the login name and searches. One test runs in
 * a second AppDomain whose configuration points away from the database, to reach the path where no
 * database answers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AdminControl;
using Xunit;

namespace AdminControl.Tests
{
    public class TimeManagementWindowsTests
    {
        [Fact]
        public void OpensWithTheRulesAndRuleOneSelected()
        {
            Ui ui = new Ui();
            TimeManagementWindows form = new TimeManagementWindows();
            form.Show();
            ComboBox rules = Ui.Find<ComboBox>(form, "RuleList");
            // Three rules are expected, with rule 1 selected at the start and its fixed 2 hours
            // shown read-only.
            Assert.Equal(3, rules.Items.Count);
            Assert.Equal("1", rules.SelectedValue);
            Assert.Equal("2", Ui.Find<TextBox>(form, "txtHour").Text);
            Assert.True(Ui.Find<TextBox>(form, "txtHour").ReadOnly);
            Assert.Empty(ui.Messages);
            form.Close();
        }

        [Fact]
        public void WithoutTheDatabaseSaysSoAndCloses()
        {
            // A domain of its own, whose configuration names a port where no server listens.
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string noDatabase = config + ".nodb";
            File.WriteAllText(noDatabase, File.ReadAllText(config).Replace("127.0.0.1,14330", "127.0.0.1,1;Connect Timeout=2"));
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = noDatabase };
            // ConfigurationManager reads the configuration of the domain it runs in, so the window
            // is opened in a new domain whose ConfigurationFile is the altered copy.
            AppDomain domain = AppDomain.CreateDomain("no database", null, setup);
            // DoCallBack runs OpenWindow inside that domain, and the window stays there, so the
            // results come back only through SetData and GetData.
            domain.DoCallBack(OpenWindow);
            Assert.Equal(new[] { "ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้" }, (string[])domain.GetData("messages"));
            Assert.True((bool)domain.GetData("closed"));
            AppDomain.Unload(domain);
        }

        private static void OpenWindow()
        {
            Ui ui = new Ui("OK");
            TimeManagementWindows form = new TimeManagementWindows();
            form.Show();
            AppDomain.CurrentDomain.SetData("messages", ui.Messages.ToArray());
            // IsDisposed being true shows that the window closed itself after the message, before
            // Show returned.
            AppDomain.CurrentDomain.SetData("closed", form.IsDisposed);
        }

        // A member of group 2 whose membership runs until expires, with balance rows as given.
        private static TimeManagementWindows Search(int id, string group, object expires, Ui ui, params string[] balances)
        {
            // expires is passed as a parameter, so DBNull.Value stores a NULL EXPDATE.
            Db.Row("INSERT INTO MEMBER (ID, USERID, USERNAME, PASSWORD, ISACTIVE, FIRSTNAME, LASTNAME, EXPDATE, MEMBERGROUP) VALUES (@p0, @p0, @p1, 'pw', 'Y', @p2, @p3, @p4, @p5)",
                id, "member" + id, "ชื่อ" + id, "สกุล" + id, expires, group);
            foreach (string balance in balances)
            {
                Db.Row("INSERT INTO REGISTIMES (USERID, BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR, LASTDATE) VALUES (@p0, " + balance + ")", id);
            }
            TimeManagementWindows form = new TimeManagementWindows();
            form.Show();
            Ui.Type(form, "txtUserName", "member" + id);
            Ui.Click(form, "btnSearch");
            return form;
        }

        [Fact]
        public void SearchShowsTheMemberAndTheNewestBalances()
        {
            // Only today's row is expected in the transaction grid; yesterday's row must not
            // appear.
            Db.Row("INSERT INTO TIMETRANSECTION (USERID, TEXTPROMOTION, TXDATE) VALUES (10, 'ฟรี 2 ชั่วโมง/วัน', @p0)", DateTime.Today);
            Db.Row("INSERT INTO TIMETRANSECTION (USERID, TEXTPROMOTION, TXDATE) VALUES (10, 'old', @p0)", DateTime.Today.AddDays(-1));
            Ui ui = new Ui();
            TimeManagementWindows form = Search(10, "2", new DateTime(2030, 5, 1), ui,
                "1, 1, 1, 1, 1, '2026-01-01 00:00:00.000'", "30, 120, 0, 0, 900, '2026-02-01 00:00:00.000'");
            Assert.Empty(ui.Messages);
            // 480 is the height after a member is found, with the add-time part still hidden.
            Assert.Equal(480, form.Height);
            Assert.Equal("ชื่อ10", Ui.Find<Label>(form, "lbFirstNameResult").Text);
            Assert.Equal("สกุล10", Ui.Find<Label>(form, "lbLastNameResult").Text);
            Assert.Equal("สมาชิก", Ui.Find<Label>(form, "lbMemberGroupResult").Text);
            Assert.Equal(new DateTime(2030, 5, 1).ToShortDateString(), Ui.Find<Label>(form, "lbExpireResult").Text);
            // Only the February row counts: 30 + 120 + 0 + 0 + 900 = 1050 in the last line.
            Assert.Equal(new[] { "รายการที่ชื้อ 30 นาที", "โปรโมชั่นรายวัน 120 นาที", "โปรโมชั่นรายสัปดาห์ 0 นาที", "โปรโมชั่นรายเดือน 0 นาที", "โปรโมชั่นรายปี 900 นาที", "รวมทั้งหมด 1050 นาที" },
                Ui.Lines(Ui.Find<DataGridView>(form, "dataGridViewPromotion")));
            Assert.Equal(new[] { "ฟรี 2 ชั่วโมง/วัน" }, Ui.Lines(Ui.Find<DataGridView>(form, "dataGridViewtimeTransection")));
            form.Close();
        }

        [Fact]
        public void SearchWithoutBalancesShowsZeroAndNoExpiryForGroupsZeroAndOne()
        {
            foreach (string group in new[] { "0", "1" })
            {
                Ui ui = new Ui();
                TimeManagementWindows form = Search(group == "0" ? 20 : 21, group, new DateTime(2030, 5, 1), ui);
                // Groups 0 and 1 show the no-expiry text even though EXPDATE is set to 2030.
                Assert.Equal("ไม่ได้ระบุ", Ui.Find<Label>(form, "lbExpireResult").Text);
                Assert.Equal("รวมทั้งหมด 0 นาที", Ui.Lines(Ui.Find<DataGridView>(form, "dataGridViewPromotion"))[5]);
                Assert.True(Ui.Find<CheckBox>(form, "AddTimesCheck").Visible);
                form.Close();
            }
        }

        [Fact]
        public void SearchAsksForANameAndClearsAnUnknownOne()
        {
            Ui ui = new Ui();
            TimeManagementWindows form = new TimeManagementWindows();
            form.Show();
            int height = form.Height;
            Ui.Click(form, "btnSearch");
            Ui.Type(form, "txtUserName", "nobody");
            Ui.Click(form, "btnSearch");
            // A search with an empty name and one with an unknown name each give one message; the
            // unknown name is cleared, and the window keeps its height.
            Assert.Equal(new[] { "กรุณากรอกรหัสสมาชิก", "ไม่พบข้อมูลของสมาชิกที่ค้นหา" }, ui.Messages);
            Assert.Equal("", Ui.Find<TextBox>(form, "txtUserName").Text);
            Assert.Equal(height, form.Height);
            form.Close();

            // A member row that cannot be read (no expiry date) stops the search as a failed lookup does.
            Ui answers = new Ui("Yes");
            // Member 22 has a NULL EXPDATE; the search is expected to give no message and to leave
            // the height unchanged.
            form = Search(22, "2", DBNull.Value, answers);
            Assert.Empty(answers.Messages);
            Assert.Equal(height, form.Height);
            form.Close();
        }

        [Fact]
        public void AnExpiredMemberIsRenewedOnYesAndMovedToGroupOneOnNo()
        {
            Ui ui = new Ui("Yes", "No");
            TimeManagementWindows form = Search(30, "2", DateTime.Now.AddDays(-1), ui);
            Assert.Equal(new[] { "Member Expire, Do you want Continue." }, ui.Messages);
            DateTime renewed = (DateTime)Db.Row("SELECT EXPDATE FROM MEMBER WHERE ID = 30")[0];
            // Yes renews the membership for one year from now; the one-minute window allows for
            // the time the search took.
            Assert.InRange(renewed, DateTime.Now.AddYears(1).AddMinutes(-1), DateTime.Now.AddYears(1));
            Assert.Equal(renewed.ToShortDateString(), Ui.Find<Label>(form, "lbExpireResult").Text);
            form.Close();

            form = Search(31, "2", DateTime.Now.AddDays(-1), ui);
            // On No the member moves to group 1, which shows no expiry date.
            Assert.Equal("1", Db.Row("SELECT MEMBERGROUP FROM MEMBER WHERE ID = 31")[0]);
            Assert.Equal("บุคคลทั่วไป", Ui.Find<Label>(form, "lbMemberGroupResult").Text);
            Assert.Equal("ไม่ได้ระบุ", Ui.Find<Label>(form, "lbExpireResult").Text);
            form.Close();
        }

        [Fact]
        public void AddTimeShowsEachRuleAndPricesRuleThree()
        {
            Ui ui = new Ui();
            TimeManagementWindows form = Search(40, "2", new DateTime(2030, 5, 1), ui);
            Ui.Find<CheckBox>(form, "AddTimesCheck").Checked = true;
            // Checking AddTimesCheck grows the window from 480 to 600 and shows btnSubmit.
            Assert.Equal(600, form.Height);
            Assert.True(Ui.Find<Button>(form, "btnSubmit").Visible);
            ComboBox rules = Ui.Find<ComboBox>(form, "RuleList");
            rules.SelectedValue = "2";
            // Rule 2 is a fixed 15 hours and read-only; rule 3 lets the hours and minutes be
            // typed.
            Assert.Equal("15", Ui.Find<TextBox>(form, "txtHour").Text);
            Assert.True(Ui.Find<TextBox>(form, "txtHour").ReadOnly);
            rules.SelectedValue = "3";
            Assert.False(Ui.Find<TextBox>(form, "txtHour").ReadOnly);
            // 1 h 30 m: 60 * 0.167 = 10.02 -> 10, 30 * 0.167 = 5.01 -> 5; 3 m: 0.501 -> 1.
            Ui.Type(form, "txtHour", "1");
            Ui.Type(form, "txtMinute", "30");
            Assert.Equal("15", Ui.Find<Label>(form, "lbPriceResult").Text);
            Ui.Type(form, "txtHour", "");
            Ui.Type(form, "txtMinute", "3");
            Assert.Equal("1", Ui.Find<Label>(form, "lbPriceResult").Text);
            Ui.Type(form, "txtMinute", "x");
            // A non-numeric minute gives exactly one message.
            Assert.Equal(new[] { "กรุณากรอกข้อมูลที่เป็นตัวเลขเท่านั้น" }, ui.Messages);
            rules.SelectedValue = "1";
            Assert.Equal("2", Ui.Find<TextBox>(form, "txtHour").Text);
            form.Close();
        }

        [Fact]
        public void SubmitWritesTheLineAndTheNewBalanceOfEachRule()
        {
            Ui ui = new Ui();
            TimeManagementWindows form = Search(50, "2", new DateTime(2030, 5, 1), ui, "90, 5, 6, 7, 8, '2026-01-01 00:00:00.000'");
            Ui.Find<CheckBox>(form, "AddTimesCheck").Checked = true;
            ComboBox rules = Ui.Find<ComboBox>(form, "RuleList");
            string[] expected = { "ฟรี 2 ชั่วโมง/วัน", "ฟรี 15 ชั่วโมง/ปี", "ซื้อเวลา : 2-30" };
            // Starting from 90 5 6 7 8, rule 1 sets the day to 120 minutes and rule 2 sets the
            // year to 900. Rule 3, with 1 hour typed, adds 60 to the bought 90, giving 150.
            string[] balances = { "90 120 6 7 8", "90 120 6 7 900", "150 120 6 7 900" };
            for (int rule = 1; rule <= 3; rule++)
            {
                rules.SelectedValue = rule.ToString();
                if (rule == 3)
                {
                    Ui.Type(form, "txtHour", "1");
                }
                Ui.Click(form, "btnSubmit");
                object[] newest = Db.Row("SELECT BUYTIMES, PROMOTIONDAY, PROMOTIONWEEK, PROMOTIONMONTH, PROMOTIONYEAR FROM REGISTIMES WHERE USERID = 50 ORDER BY LASTDATE DESC LIMIT 1");
                Assert.Equal(balances[rule - 1], string.Join(" ", newest));
                Assert.Equal(expected[rule - 1], Ui.Lines(Ui.Find<DataGridView>(form, "dataGridViewtimeTransection"))[rule - 1]);
                // The short pause keeps each new row's LASTDATE later than the one before, so the
                // newest-row query picks it.
                System.Threading.Thread.Sleep(10);
            }
            // 150 + 120 + 6 + 7 + 900 = 1183.
            Assert.Equal("รวมทั้งหมด 1183 นาที", Ui.Lines(Ui.Find<DataGridView>(form, "dataGridViewPromotion"))[5]);
            Assert.Empty(ui.Messages);

            Ui.Type(form, "txtHour", "");
            Ui.Type(form, "txtMinute", "");
            Ui.Click(form, "btnSubmit");
            Assert.Equal(new[] { "กรุณาตรวจสอบข้อมูลที่กรอกอีกครั้ง" }, ui.Messages);
            // The count is still the seed row plus three submits, so the empty entry wrote
            // nothing.
            Assert.Equal(4, (int)Db.Row("SELECT COUNT(*) FROM REGISTIMES WHERE USERID = 50")[0]);

            // When the balance cannot be read (the member's group has no MASMEMBERGROUP row), nothing is written.
            Db.Row("UPDATE MEMBER SET MEMBERGROUP = '9' WHERE ID = 50");
            rules.SelectedValue = "1";
            Ui.Click(form, "btnSubmit");
            Assert.Equal(new[] { "กรุณาตรวจสอบข้อมูลที่กรอกอีกครั้ง", "ระบบไม่สามารถเชื่อมต่อกับฐานข้อมูลได้" }, ui.Messages);
            Assert.Equal(4, (int)Db.Row("SELECT COUNT(*) FROM REGISTIMES WHERE USERID = 50")[0]);
            form.Close();
        }

        [Fact]
        public void EachCloseButtonClosesTheWindow()
        {
            foreach (string button in new[] { "btnClose", "btnClose2", "btn3" })
            {
                Ui ui = new Ui();
                // The ids follow the name lengths 8, 9 and 4, giving members 68, 69 and 64, so
                // each pass has a member of its own.
                TimeManagementWindows form = Search(button.Length + 60, "2", new DateTime(2030, 5, 1), ui);
                Ui.Find<CheckBox>(form, "AddTimesCheck").Checked = button == "btn3";
                // The button is forced visible so that the click can reach it even where the
                // layout hides it; btn3 is tried with the add-time part open.
                Ui.Find<Button>(form, button).Visible = true;
                Ui.Click(form, button);
                Assert.True(form.IsDisposed);
            }
        }
    }
}

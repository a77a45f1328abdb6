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
            AppDomain domain = AppDomain.CreateDomain("no database", null, setup);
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
            AppDomain.CurrentDomain.SetData("closed", form.IsDisposed);
        }
    }
}

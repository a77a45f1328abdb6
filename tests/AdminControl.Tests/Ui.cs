/*
 * Test helpers that drive Windows Forms by control name and read single rows from SQL Server. Each
 * Ui queues button captions, and one static timer, started by the first Ui, polls every 50 ms for
 * a visible CYMessageBox. When it finds one, it stores the box's first label text in the newest Ui
 * and clicks the next queued caption. Db.Row runs a parameterized query and returns the first
 * row's values.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using AdminControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminControl.Tests
{
    // Drives the real forms as staff would, and answers each CYMessageBox that opens by clicking the
    // next of the given buttons, keeping the messages shown.
    public class Ui
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<string> answers;
        private static Ui current;
        private static Timer timer;

        public Ui(params string[] buttons)
        {
            answers = new Queue<string>(buttons);
            current = this;
            // Only the first Ui creates the timer; later instances just replace current, so
            // dialogs go to the newest Ui's queue.
            if (timer != null) return;
            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                CYMessageBox box = Application.OpenForms.OfType<CYMessageBox>().FirstOrDefault(f => f.Visible);
                if (box == null) return;
                current.Messages.Add(box.Controls.OfType<Label>().First().Text);
                // Once the queue is empty the box gets "OK"; if no button carries that text, First
                // throws inside the tick.
                string answer = current.answers.Count > 0 ? current.answers.Dequeue() : "OK";
                box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
            };
            timer.Start();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; an unknown name throws IndexOutOfRangeException, and a
            // wrong type throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Type(Form form, string name, string text)
        {
            Find<TextBox>(form, name).Text = text;
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        public static string[] Lines(DataGridView grid)
        {
            // Each row becomes its values joined by spaces, so a row holding 3 and "Ann" gives "3
            // Ann".
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }
    }

    // The database as the stand-in serves it to the tests.
    public static class Db
    {
        public static object[] Row(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["localICTConnectionString"].ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                // Values bind in order to @p0, @p1 and so on, so Row("... where id=@p0", 5) binds
                // 5 to @p0.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first row is read, and a query with no rows yields null.
                if (!dr.Read()) return null;
                object[] row = new object[dr.FieldCount];
                dr.GetValues(row);
                return row;
            }
        }
    }
}

/*
 * Checks both buttons of ConfirmClose over a real loopback connection, with a fresh listener and
 * client pair for each pass. The OK pass expects the text quit to arrive and the connection to
 * close. The Cancle pass expects nothing to arrive. Both passes expect the dialog to be disposed
 * and its message to contain the user's login name.
 */
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AdminControl;
using Xunit;

namespace AdminControl.Tests
{
    public class ConfirmCloseTests
    {
        [Fact]
        public void OkSendsQuitAndClosesTheConnectionWhileCancleSendsNothing()
        {
            foreach (string button in new[] { "buttonOK", "buttonCancle" })
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                TcpClient clientComputer = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                UserInfo user = new UserInfo();
                user.LoginName = "somchai";
                ConfirmClose dialog = new ConfirmClose();
                // The client connected before this call, so AcceptTcpClient returns the queued
                // connection at once.
                dialog.HashConnection = new Hashtable { { 7, listener.AcceptTcpClient() } };
                dialog.HaahUser = new Hashtable { { 7, user } };
                dialog.ClientNumber = 7;
                dialog.Show();
                Assert.Equal("คุณต้องการที่จะตัดการเชื่อมต่อของคุณ somchai ใช่หรือไม่.", Ui.Find<Label>(dialog, "lbMessage").Text);
                Ui.Click(dialog, button);
                Assert.True(dialog.IsDisposed);

                NetworkStream stream = clientComputer.GetStream();
                byte[] buffer = new byte[16];
                if (button == "buttonOK")
                {
                    Assert.Equal("quit", Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    Assert.Equal(0, stream.Read(buffer, 0, buffer.Length));
                }
                else
                {
                    // No read timeout is set, so a Read here would block; the test waits 200 ms
                    // and checks DataAvailable instead.
                    Thread.Sleep(200);
                    Assert.False(stream.DataAvailable);
                }
                clientComputer.Close();
                listener.Stop();
            }
        }
    }
}

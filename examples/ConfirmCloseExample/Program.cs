/*
 * Runs the ConfirmClose dialog against a real TCP connection on the loopback interface. The
 * accepted end of a listener and client pair is stored under client number 1 in HashConnection, a
 * UserInfo goes under the same key in HaahUser, and ClientNumber picks that key. Once the modal
 * dialog returns, the client end is read to show what the dialog sent and whether it closed the
 * connection.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using AdminControl;

namespace AdminControl.Example
{
    // The caller's part of the disconnect dialog: client computer 1, connected over loopback, where
    // somchai is logged in. Click OK to disconnect it, or Cancle to leave it connected.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient clientComputer = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            TcpClient connection = listener.AcceptTcpClient();

            Hashtable hashConnection = new Hashtable();
            Hashtable hashUser = new Hashtable();
            hashConnection[1] = connection;
            UserInfo user = new UserInfo();
            user.LoginName = "somchai";
            hashUser[1] = user;

            ConfirmClose dialog = new ConfirmClose();
            dialog.HashConnection = hashConnection;
            dialog.HaahUser = hashUser;
            dialog.ClientNumber = 1;
            dialog.ShowDialog();

            NetworkStream stream = clientComputer.GetStream();
            // Without this timeout a Read with nothing sent would block forever; with it, Read
            // throws IOException after one second, and the catch reports the connection as open.
            stream.ReadTimeout = 1000;
            byte[] buffer = new byte[256];
            try
            {
                int read = stream.Read(buffer, 0, buffer.Length);
                Console.WriteLine("client computer received: " + Encoding.ASCII.GetString(buffer, 0, read));
                Console.WriteLine(stream.Read(buffer, 0, buffer.Length) == 0 ? "connection closed" : "connection still open");
            }
            catch (System.IO.IOException)
            {
                Console.WriteLine("nothing was sent; the connection stays open");
            }
        }
    }
}

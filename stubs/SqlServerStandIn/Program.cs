// Stand-in for Microsoft SQL Server, so that AdminControl runs and is tested where no SQL Server can be had.
// It listens on 127.0.0.1 at the port that the given App.config's connection string names, speaks the part of
// SQL Server's wire protocol (TDS 7.4) that Mono's SqlClient uses for this program's calls (login, batches,
// sp_executesql with varchar, nvarchar, int and datetime parameters, result sets, row counts, errors) and hands
// every statement to SQLite. It rewrites only `SELECT TOP n`, which SQLite lacks. A new database file is built
// from the schema file. Usage: SqlServerStandIn <App.config> <database file> <schema.sql>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class SqlServerStandIn
{
    static SqliteConnection db;
    static readonly object dbLock = new object();
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    // SQL_Latin1_General_CP1_CI_AS: the client encodes varchar parameters in its code page, 1252.
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    static void Main(string[] args)
    {
        int port = int.Parse(Regex.Match(File.ReadAllText(args[0]), @"127\.0\.0\.1,(\d+)").Groups[1].Value);
        bool isNew = !File.Exists(args[1]);
        db = new SqliteConnection("Data Source=" + args[1]);
        db.Open();
        if (isNew)
        {
            using (SqliteCommand schema = db.CreateCommand())
            {
                schema.CommandText = File.ReadAllText(args[2]);
                schema.ExecuteNonQuery();
            }
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + " with " + args[1]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    MemoryStream reply = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(reply);
                    try
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: Login(w); break;
                            case 0x01:
                                int headers = BitConverter.ToInt32(message, 0);
                                Execute(w, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<KeyValuePair<string, object>>());
                                break;
                            case 0x03: Rpc(w, message); break;
                            case 0x06: Done(w, 0x20, 0, 0); break;
                            default: throw new NotSupportedException("TDS message type 0x" + type.ToString("X2"));
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        reply.SetLength(0);
                        Error(w, e.Message);
                    }
                    Send(stream, reply.ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] ReadMessage(Stream stream, out byte type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header, 8)) return null;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(stream, body, body.Length)) return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
        {
            if ((n = stream.Read(buffer, read, count - read)) == 0) return false;
        }
        return true;
    }

    static void Send(Stream stream, byte[] reply)
    {
        byte packetId = 1;
        int offset = 0;
        do
        {
            int size = Math.Min(4096 - 8, reply.Length - offset);
            bool last = offset + size == reply.Length;
            int length = size + 8;
            byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, packetId++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(reply, offset, size);
            offset += size;
        } while (offset < reply.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (0x02: not supported, so no TLS), INSTOPT, THREADID, MARS, then their data.
        byte[] options = { 0, 1, 2, 3, 4 };
        byte[] lengths = { 6, 1, 1, 4, 1 };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(options[i]);
            WriteBigEndian(w, offset);
            WriteBigEndian(w, lengths[i]);
            offset += lengths[i];
        }
        w.Write((byte)0xFF);
        w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0, 0, 0, 0, 0x00 });
    }

    static void WriteBigEndian(BinaryWriter w, int value)
    {
        w.Write((byte)(value >> 8));
        w.Write((byte)value);
    }

    /// <summary>
    /// The login message is never read, so any login name and password are accepted, unlike SQL
    /// Server, which checks them and can refuse the login.
    /// </summary>
    static void Login(BinaryWriter w)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)5);
        w.Write(Collation);
        w.Write((byte)0);

        byte[] name = Encoding.Unicode.GetBytes("SqlServerStandIn");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        w.Write((byte)(name.Length / 2));
        w.Write(name);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Done(w, 0, 0, 0);
    }

    // sp_executesql: the statement, the declarations, then each named value.
    static void Rpc(BinaryWriter w, byte[] m)
    {
        // The procedure name or id is passed over unread, so every RPC runs as sp_executesql,
        // unlike SQL Server, which runs the procedure it names.
        int pos = BitConverter.ToInt32(m, 0);
        int procName = BitConverter.ToUInt16(m, pos);
        pos += 2 + (procName == 0xFFFF ? 2 : procName * 2) + 2;
        string sql = null;
        List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        for (int index = 0; pos < m.Length; index++)
        {
            string name = Encoding.Unicode.GetString(m, pos + 1, m[pos] * 2);
            pos += 1 + m[pos] * 2 + 1;
            byte type = m[pos++];
            object value = DBNull.Value;
            int length;
            if (type == 0xE7 || type == 0xA7)
            {
                length = BitConverter.ToUInt16(m, pos + 7);
                pos += 9;
                if (length == 0xFFFF) length = 0;
                else value = (type == 0xE7 ? Encoding.Unicode : Encoding.Latin1).GetString(m, pos, length);
            }
            else if (type == 0x26 || type == 0x6F)
            {
                length = m[pos + 1];
                pos += 2;
                if (length == 4 && type == 0x26) value = BitConverter.ToInt32(m, pos);
                else if (length == 8 && type == 0x26) value = BitConverter.ToInt64(m, pos);
                else if (length == 8) value = Epoch.AddDays(BitConverter.ToInt32(m, pos)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, pos + 4) * 10 / 3.0)).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            else
            {
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
            pos += length;
            if (index == 0) sql = (string)value;
            else if (index > 1) parameters.Add(new KeyValuePair<string, object>(name, value));
        }
        Execute(w, sql, parameters);
    }

    static void Execute(BinaryWriter w, string sql, List<KeyValuePair<string, object>> parameters)
    {
        Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
        if (top.Success) sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
        lock (dbLock)
        {
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = sql;
                foreach (KeyValuePair<string, object> parameter in parameters) command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        string verb = sql.TrimStart().Split(' ')[0].ToUpperInvariant();
                        Done(w, 0x10, verb == "UPDATE" ? 0xC5 : verb == "DELETE" ? 0xC4 : 0xC3, reader.RecordsAffected);
                        return;
                    }
                    char[] kinds = Columns(w, reader);
                    long rows = 0;
                    for (; reader.Read(); rows++) Row(w, reader, kinds);
                    Done(w, 0x10, 0xC1, rows);
                }
            }
        }
    }

    // Columns as their declared types: int, datetime (kept as text in SQLite), else nvarchar.
    static char[] Columns(BinaryWriter w, SqliteDataReader reader)
    {
        char[] kinds = new char[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)kinds.Length);
        for (int i = 0; i < kinds.Length; i++)
        {
            string declared = reader.GetDataTypeName(i).ToUpperInvariant();
            kinds[i] = declared.Contains("INT") ? 'i' : declared.Contains("DATE") ? 'd' : 's';
            w.Write(0u);
            w.Write((ushort)0x0001);
            if (kinds[i] == 'i') w.Write(new byte[] { 0x26, 4 });
            else if (kinds[i] == 'd') w.Write(new byte[] { 0x6F, 8 });
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            byte[] name = Encoding.Unicode.GetBytes(reader.GetName(i));
            w.Write((byte)(name.Length / 2));
            w.Write(name);
        }
        return kinds;
    }

    static void Row(BinaryWriter w, SqliteDataReader reader, char[] kinds)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            if (reader.IsDBNull(i))
            {
                if (kinds[i] == 's') w.Write((ushort)0xFFFF);
                else w.Write((byte)0);
            }
            else if (kinds[i] == 'i')
            {
                w.Write((byte)4);
                w.Write(reader.GetInt32(i));
            }
            else if (kinds[i] == 'd')
            {
                DateTime value = DateTime.Parse(reader.GetString(i), CultureInfo.InvariantCulture);
                w.Write((byte)8);
                w.Write((int)(value.Date - Epoch).TotalDays);
                w.Write((uint)Math.Min(Math.Round(value.TimeOfDay.TotalMilliseconds * 0.3), 300 * 86400 - 1));
            }
            else
            {
                byte[] text = Encoding.Unicode.GetBytes(reader.GetString(i));
                w.Write((ushort)text.Length);
                w.Write(text);
            }
        }
    }

    static void Done(BinaryWriter w, int status, int command, long count)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)status);
        w.Write((ushort)command);
        w.Write(count);
    }

    static void Error(BinaryWriter w, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = Encoding.Unicode.GetBytes("SqlServerStandIn");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)(text.Length / 2));
        w.Write(text);
        w.Write((byte)(server.Length / 2));
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
        Done(w, 0x02, 0, 0);
    }
}

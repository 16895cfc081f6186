// Stands in for SQL Server, which can't be had on these machines. It listens on 127.0.0.1 and speaks as much
// TDS 7.4 as Mono's SqlClient needs to log in and call stored procedures (RPC); no SQL batches, transactions
// or TLS. The procedures come from T-SQL scripts and run on a SQLite database through Mono.Data.Sqlite.
// Usage: mono SqlServer.exe PORT DATABASE-FILE SCRIPT.sql...
// A new database file runs every batch of every script; an existing one only loads the procedures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

/// <summary>
/// Each CREATE PROCEDURE batch is kept as its parameter names and its body split at semicolons.
/// Each client connection gets its own thread that answers prelogin, login and RPC messages. Every
/// call goes through the one shared SQLite connection under a lock, so calls run one at a time,
/// unlike SQL Server, which runs sessions side by side.
/// </summary>
class Procedure
{
    public List<string> Parameters;
    public List<string> Statements;
}

static class Program
{
    static readonly Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
    static readonly Regex createProcedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime epoch = new DateTime(1900, 1, 1);
    static readonly object missing = new object();
    static SqliteConnection db;

    static void Main(string[] args)
    {
        bool create = !File.Exists(args[1]);
        db = new SqliteConnection("Data Source=" + args[1]);
        db.Open();
        foreach (string script in args.Skip(2))
        {
            string text = Regex.Replace(File.ReadAllText(script), @"--[^\n]*", "");
            foreach (string batch in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                Load(batch, create);
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Load(string batch, bool create)
    {
        Match m = createProcedure.Match(batch);
        if (m.Success)
        {
            procedures[m.Groups[1].Value] = new Procedure
            {
                Parameters = Regex.Matches(m.Groups[2].Value, @"@\w+").Cast<Match>().Select(p => p.Value).ToList(),
                Statements = Statements(m.Groups[3].Value)
            };
            return;
        }
        if (!create)
            return;
        foreach (string statement in Statements(batch))
        {
            string sql = Regex.Replace(statement, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            using (var cmd = new SqliteCommand(sql, db))
                cmd.ExecuteNonQuery();
        }
    }

    // Splits at each ';' outside quotes, leaving out empty statements.
    static List<string> Statements(string sql)
    {
        var list = new List<string>();
        bool quoted = false;
        int start = 0;
        for (int i = 0; i < sql.Length; i++)
        {
            if (sql[i] == '\'')
                quoted = !quoted;
            else if (sql[i] == ';' && !quoted)
            {
                list.Add(sql.Substring(start, i - start));
                start = i + 1;
            }
        }
        list.Add(sql.Substring(start));
        return list.Where(s => s.Trim().Length > 0).ToList();
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = Receive(stream, out type)) != null)
                {
                    var reply = new MemoryStream();
                    if (type == 0x12)
                        reply.Write(new byte[] { 0, 0, 0x0B, 0, 6, 1, 0, 0x11, 0, 1, 0xFF, 0x0F, 0, 0x07, 0xD0, 0, 0, 2 }, 0, 18);
                    else if (type == 0x10)
                        LoginAck(reply);
                    else if (type == 0x03)
                        lock (db)
                            Call(message, reply);
                    else
                        Error(reply, 50000, "Only stored procedure calls are served.", "");
                    Send(stream, reply.ToArray());
                }
            }
            catch (IOException)
            {
            }
        }
    }

    static byte[] Receive(Stream stream, out byte type)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header, 8))
                return null;
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(stream, body, body.Length))
                return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0)
                return false;
        return true;
    }

    static void Send(Stream stream, byte[] data)
    {
        byte id = 1;
        for (int at = 0; ; at += 4088, id++)
        {
            int size = Math.Min(4088, data.Length - at);
            bool last = at + size == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id, 0 }, 0, 8);
            stream.Write(data, at, size);
            if (last)
                return;
        }
    }

    /// <summary>
    /// Every login gets this acknowledgement, because the user name and password in the login
    /// message are never read; SQL Server rejects a wrong login instead.
    /// </summary>
    static void LoginAck(MemoryStream reply)
    {
        reply.WriteByte(0xE3);
        U16(reply, 8);
        reply.WriteByte(7);
        reply.WriteByte(5);
        reply.Write(collation, 0, 5);
        reply.WriteByte(0);
        byte[] name = Encoding.Unicode.GetBytes("SqlServer stand-in");
        reply.WriteByte(0xAD);
        U16(reply, 1 + 4 + 1 + name.Length + 4);
        reply.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) }, 0, 6);
        reply.Write(name, 0, name.Length);
        reply.Write(new byte[] { 1, 0, 0, 0 }, 0, 4);
        Done(reply, 0xFD, 0, 0, 0);
    }

    // Reads one RPC request, runs the named procedure and writes its results, or SQL Server's error, to reply.
    static void Call(byte[] m, MemoryStream reply)
    {
        int at = BitConverter.ToInt32(m, 0);
        string name = Text(m, ref at, BitConverter.ToUInt16(m, at) * 2, 2);
        at += 2;
        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (at < m.Length)
        {
            string parameter = Text(m, ref at, m[at] * 2, 1);
            byte status = m[at++];
            object value = Value(m, ref at);
            values[parameter] = (status & 0x02) != 0 ? missing : value;
        }
        Procedure procedure;
        if (!procedures.TryGetValue(name, out procedure))
        {
            Error(reply, 2812, "Could not find stored procedure '" + name + "'.", "");
            return;
        }
        string unknown = values.Keys.FirstOrDefault(p => !procedure.Parameters.Contains(p, StringComparer.OrdinalIgnoreCase));
        if (unknown != null)
        {
            Error(reply, 8145, unknown + " is not a parameter for procedure " + name + ".", name);
            return;
        }
        // Every declared parameter must be supplied, even one that has a default value in its
        // declaration, whereas SQL Server lets a caller leave such a parameter out.
        string absent = procedure.Parameters.FirstOrDefault(p => !values.ContainsKey(p) || values[p] == missing);
        if (absent != null)
        {
            Error(reply, 201, "Procedure or function '" + name + "' expects parameter '" + absent + "', which was not supplied.", name);
            return;
        }
        long count = 0;
        try
        {
            foreach (string statement in procedure.Statements)
                using (var cmd = new SqliteCommand(statement, db))
                {
                    foreach (var value in values)
                        cmd.Parameters.AddWithValue(value.Key, value.Value is DateTime ? ((DateTime)value.Value).ToString("yyyy-MM-dd HH:mm:ss.fff") : value.Value ?? DBNull.Value);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                        if (reader.FieldCount > 0)
                            Result(reader, reply);
                        else
                            count = reader.RecordsAffected;
                }
        }
        catch (SqliteException e)
        {
            // A failing SQLite statement is reported as error 50000 with SQLite's own message, not
            // with the error number SQL Server would give.
            Error(reply, 50000, e.Message, name);
            return;
        }
        Done(reply, 0xFE, 0x0010, 0xC5, count);
    }

    static string Text(byte[] m, ref int at, int bytes, int prefix)
    {
        string text = Encoding.Unicode.GetString(m, at + prefix, bytes);
        at += prefix + bytes;
        return text;
    }

    static object Value(byte[] m, ref int at)
    {
        byte type = m[at++];
        if (type == 0x26 || type == 0x6F)
        {
            int size = m[at + 1];
            at += 2 + size;
            if (size == 0)
                return null;
            if (type == 0x6F)
                return epoch.AddDays(BitConverter.ToInt32(m, at - 8)).AddMilliseconds(BitConverter.ToUInt32(m, at - 4) * 10 / 3.0);
            return size == 8 ? BitConverter.ToInt64(m, at - 8) : (object)BitConverter.ToInt32(m, at - 4);
        }
        // Only integer, date-time and Unicode-text parameters are read. A parameter of any other
        // type, such as bit or decimal, throws IOException, which Serve handles by closing the
        // connection without an error reply; SQL Server would accept it.
        if (type != 0xE7)
            throw new IOException("Parameter type " + type.ToString("X2") + " is not served.");
        bool plp = BitConverter.ToUInt16(m, at) == 0xFFFF;
        at += 7;
        if (!plp)
        {
            int bytes = BitConverter.ToUInt16(m, at);
            if (bytes != 0xFFFF)
                return Text(m, ref at, bytes, 2);
            at += 2;
            return null;
        }
        ulong total = BitConverter.ToUInt64(m, at);
        at += 8;
        if (total == ulong.MaxValue)
            return null;
        var text = new StringBuilder();
        for (int chunk; (chunk = BitConverter.ToInt32(m, at)) > 0; )
            text.Append(Text(m, ref at, chunk, 4));
        at += 4;
        return text.ToString();
    }

    // One result set: COLMETADATA typed from the declared types (or from the values of an expression),
    // a ROW for each row, then DONEINPROC with the row count.
    static void Result(SqliteDataReader reader, MemoryStream reply)
    {
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        var types = new char[reader.FieldCount];
        reply.WriteByte(0x81);
        U16(reply, types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            string declared = (reader.GetDataTypeName(i) ?? "").ToLowerInvariant();
            object sample = rows.Select(r => r[i]).FirstOrDefault(v => !(v is DBNull));
            // A column with no int, date, char or text in its declared type, whose first value is
            // neither an integer nor a DateTime (a SQLite REAL, say), goes out as nvarchar text,
            // where SQL Server sends float or decimal columns in their own types.
            types[i] = declared.StartsWith("bigint") ? 'l' : declared.Contains("int") ? 'i' : declared.Contains("date") ? 'd'
                : declared.Contains("char") || declared.Contains("text") ? 's'
                : sample is long || sample is int ? 'l' : sample is DateTime ? 'd' : 's';
            reply.Write(new byte[] { 0, 0, 0, 0, 1, 0 }, 0, 6);
            if (types[i] == 's')
            {
                reply.Write(new byte[] { 0xE7, 0x40, 0x1F }, 0, 3);
                reply.Write(collation, 0, 5);
            }
            else
                reply.Write(new byte[] { (byte)(types[i] == 'd' ? 0x6F : 0x26), (byte)(types[i] == 'i' ? 4 : 8) }, 0, 2);
            byte[] name = Encoding.Unicode.GetBytes(reader.GetName(i));
            reply.WriteByte((byte)(name.Length / 2));
            reply.Write(name, 0, name.Length);
        }
        foreach (object[] row in rows)
        {
            reply.WriteByte(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                byte[] data = v is DBNull ? null
                    : types[i] == 'i' ? BitConverter.GetBytes(Convert.ToInt32(v))
                    : types[i] == 'l' ? BitConverter.GetBytes(Convert.ToInt64(v))
                    : types[i] == 'd' ? Date(v is DateTime ? (DateTime)v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture))
                    : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                if (types[i] == 's')
                    U16(reply, data == null ? 0xFFFF : data.Length);
                else
                    reply.WriteByte((byte)(data == null ? 0 : data.Length));
                if (data != null)
                    reply.Write(data, 0, data.Length);
            }
        }
        Done(reply, 0xFF, 0x0011, 0xC1, rows.Count);
    }

    static byte[] Date(DateTime value)
    {
        var data = new byte[8];
        BitConverter.GetBytes((value.Date - epoch).Days).CopyTo(data, 0);
        BitConverter.GetBytes((uint)Math.Round(value.TimeOfDay.TotalMilliseconds * 0.3)).CopyTo(data, 4);
        return data;
    }

    static void Error(MemoryStream reply, int number, string message, string procedure)
    {
        var token = new MemoryStream();
        token.Write(BitConverter.GetBytes(number), 0, 4);
        token.WriteByte(1);
        token.WriteByte(16);
        U16(token, message.Length);
        token.Write(Encoding.Unicode.GetBytes(message), 0, message.Length * 2);
        foreach (string text in new[] { "127.0.0.1", procedure })
        {
            token.WriteByte((byte)text.Length);
            token.Write(Encoding.Unicode.GetBytes(text), 0, text.Length * 2);
        }
        token.Write(BitConverter.GetBytes(1), 0, 4);
        reply.WriteByte(0xAA);
        U16(reply, (int)token.Length);
        token.WriteTo(reply);
        Done(reply, 0xFE, 0x0002, 0, 0);
    }

    static void Done(MemoryStream reply, byte token, int status, int command, long count)
    {
        reply.WriteByte(token);
        U16(reply, status);
        U16(reply, command);
        reply.Write(BitConverter.GetBytes(count), 0, 8);
    }

    static void U16(Stream stream, int value)
    {
        stream.WriteByte((byte)value);
        stream.WriteByte((byte)(value >> 8));
    }
}

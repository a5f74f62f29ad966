// A stand-in for Microsoft SQL Server, used to run the project on a machine without one.
// It speaks enough TDS (and the SQL Server Browser's answer on UDP 1434) for System.Data.SqlClient
// and runs the SQL on SQLite: one file DATA/<database>.sqlite per database.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    public static string DataDir = "data";
    static int Port = 1433;

    static int Main(string[] args)
    {
        string scriptDb = null, scriptFile = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length) Port = int.Parse(args[++i]);
            else if (args[i] == "--data" && i + 1 < args.Length) DataDir = args[++i];
            else if (args[i] == "--script" && i + 2 < args.Length) { scriptDb = args[++i]; scriptFile = args[++i]; }
            else { Console.Error.WriteLine("usage: SqlServer [--port N] [--data DIR] [--script DATABASE FILE]"); return 2; }
        }
        Directory.CreateDirectory(DataDir);
        if (scriptDb != null) return RunScript(scriptDb, scriptFile);

        // Listens on the loopback address only, so unlike SQL Server no other machine can connect.
        var listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        new Thread(Browser) { IsBackground = true }.Start();
        Console.WriteLine($"SqlServer stand-in listening on 127.0.0.1:{Port}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Tds(client).Run()) { IsBackground = true }.Start();
        }
    }

    // Like sqlcmd -d DATABASE -i FILE: runs the file, batch by batch between GO lines.
    static int RunScript(string database, string file)
    {
        try
        {
            using SqliteConnection db = Open(database);
            // Splits only at lines holding a bare GO; sqlcmd also accepts a repeat count after GO.
            // Any failing batch ends the run with exit code 1, while sqlcmd goes on to the next
            // batch unless given -b.
            foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim() != "") new SqliteCommand(batch, db).ExecuteNonQuery();
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }

    public static SqliteConnection Open(string database)
    {
        var db = new SqliteConnection("Data Source=" + Path.Combine(DataDir, Path.GetFileName(database) + ".sqlite"));
        db.Open();
        return db;
    }

    // SQL Server Browser: tells the TCP port of any instance name asked for.
    static void Browser()
    {
        try
        {
            using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req = udp.Receive(ref from);
                if (req.Length == 0 || (req[0] != 3 && req[0] != 4)) continue;
                // Every instance name asked for gets the same port, unlike the SQL Server Browser,
                // which answers only for instances installed on the machine.
                string instance = req[0] == 4 ? Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                byte[] text = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{instance};IsClustered;No;Version;11.0.0.0;tcp;{Port};;");
                byte[] resp = new byte[3 + text.Length];
                resp[0] = 5;
                BitConverter.TryWriteBytes(resp.AsSpan(1), (ushort)text.Length);
                text.CopyTo(resp, 3);
                udp.Send(resp, resp.Length, from);
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("SQL Server Browser (UDP 127.0.0.1:1434) not available: " + e.Message);
        }
    }
}

// One client connection: reads TDS messages and writes the replies.
class Tds
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
    const ushort More = 0x01, Error = 0x02, Count = 0x10, Attention = 0x20;

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly MemoryStream ms = new MemoryStream();
    readonly BinaryWriter w;
    int packetSize = 4096;
    SqliteConnection db;

    public Tds(TcpClient client)
    {
        this.client = client;
        net = client.GetStream();
        w = new BinaryWriter(ms);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] p = Receive(out byte type);
                ms.SetLength(0);
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(p); break;
                        case 0x01: Execute(Encoding.Unicode.GetString(p.AsSpan(BitConverter.ToInt32(p, 0))), new(), false); break; // after ALL_HEADERS
                        case 0x03: Rpc(p); break;
                        // An attention only gets a DONE with the attention bit. Nothing is
                        // cancelled, because each message is answered in full before the next one
                        // is read.
                        case 0x06: Done(0xFD, Attention, 0, 0); break;
                        default: throw new NotSupportedException($"TDS message type 0x{type:X2} is not supported by the stand-in");
                    }
                }
                catch (Exception e)
                {
                    ms.SetLength(0);
                    ErrorToken(e.Message);
                    Done(0xFD, Error, 0, 0);
                }
                Send(ms.ToArray());
            }
        }
        catch (Exception)
        {
            // The client went away (or sent something unreadable): drop the connection.
        }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    // A message is one or more packets; the last has the EOM status bit.
    byte[] Receive(out byte type)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            net.ReadExactly(header);
            type = header[0];
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            net.ReadExactly(body);
            message.Write(body);
            if ((header[1] & 1) != 0) return message.ToArray();
        }
    }

    void Send(byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - offset);
            bool last = offset + n == data.Length;
            byte[] packet = new byte[n + 8];
            packet[0] = 4;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[5] = 51;
            packet[6] = id++;
            Array.Copy(data, offset, packet, 8, n);
            net.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    void PreLogin()
    {
        // VERSION 11.0, ENCRYPTION NOT_SUP (no TLS), INSTOPT ok, MARS off.
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2, 0, 0 });
    }

    void Login(byte[] p)
    {
        int size = BitConverter.ToInt32(p, 8);
        int at = BitConverter.ToUInt16(p, 68), length = BitConverter.ToUInt16(p, 70);
        // Only the database name is taken from the login. The user name and password are ignored,
        // so any login succeeds, unlike SQL Server, which checks them.
        string database = Encoding.Unicode.GetString(p, at, length * 2);
        if (database == "") database = "master";
        db?.Dispose();
        // A database with no file yet gives a new empty SQLite file, where SQL Server would refuse
        // the login.
        db = Program.Open(database);

        EnvChange(1, database, "master");
        Token(0xE3, () => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
        Token(0xAD, () =>
        {
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 }); // TDS 7.4
            BVarChar("Microsoft SQL Server");
            w.Write(new byte[] { 11, 0, 0, 0 });
        });
        int old = packetSize;
        packetSize = size >= 512 && size <= 32767 ? size : 4096;
        EnvChange(4, packetSize.ToString(Inv), old.ToString(Inv));
        Done(0xFD, 0, 0, 0);
    }

    // RPC: only sp_executesql (by id 10 or by name), the way SqlCommand sends commands with parameters.
    void Rpc(byte[] p)
    {
        int i = BitConverter.ToInt32(p, 0);
        while (i < p.Length)
        {
            int nameLength = BitConverter.ToUInt16(p, i);
            i += 2;
            string proc = "sp_executesql";
            if (nameLength == 0xFFFF)
            {
                int id = BitConverter.ToUInt16(p, i);
                if (id != 10) proc = "procedure id " + id;
                i += 2;
            }
            else
            {
                proc = Encoding.Unicode.GetString(p, i, nameLength * 2);
                i += nameLength * 2;
            }
            i += 2; // option flags
            var args = new List<(string, object)>();
            while (i < p.Length && p[i] != 0x80 && p[i] != 0xFF)
            {
                string name = Encoding.Unicode.GetString(p, i + 1, p[i] * 2);
                // The status flags are skipped, so output parameters are bound as plain input
                // values and never sent back, unlike sp_executesql.
                i += 1 + p[i] * 2 + 1; // name, status flags
                args.Add((name, ReadValue(p, ref i)));
            }
            if (i < p.Length) i++; // batch separator
            if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0 || args[0].Item2 is not string sql)
                throw new NotSupportedException($"The stand-in runs only sp_executesql, not {proc}");
            // Skips the SQL text and the parameter declaration, so declared parameter types are
            // not used. Values are bound by name with the types ReadValue gave them.
            Execute(sql, args.Skip(2).ToList(), true);
        }
    }

    // A parameter's TYPE_INFO and value; dates become text the way the SQLite files keep them.
    static object ReadValue(byte[] p, ref int i)
    {
        byte type = p[i++];
        int scale = 0, lengthSize = 1, fixedSize = type switch
        {
            0x1F => 0,
            0x30 or 0x32 => 1,
            0x34 => 2,
            0x38 or 0x3B or 0x3A or 0x7A => 4,
            0x7F or 0x3E or 0x3D or 0x3C => 8,
            _ => -1
        };
        byte[] d;
        if (fixedSize >= 0)
        {
            d = p[i..(i + fixedSize)];
            i += fixedSize;
            if (type == 0x1F) return DBNull.Value;
        }
        else
        {
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: i++; break; // INTN BITN FLTN MONEYN DATETIMN GUID
                case 0x6A: case 0x6C: scale = p[i + 2]; i += 3; break; // DECIMAL NUMERIC
                case 0x28: break; // DATE
                case 0x29: case 0x2A: case 0x2B: scale = p[i++]; break; // TIME DATETIME2 DATETIMEOFFSET
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: lengthSize = BitConverter.ToUInt16(p, i) == 0xFFFF ? 8 : 2; i += 7; break; // (N)(VAR)CHAR
                case 0xA5: case 0xAD: lengthSize = BitConverter.ToUInt16(p, i) == 0xFFFF ? 8 : 2; i += 2; break; // (VAR)BINARY
                case 0x23: case 0x63: lengthSize = 4; i += 9; break; // TEXT NTEXT
                case 0x22: lengthSize = 4; i += 4; break; // IMAGE
                default: throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported by the stand-in");
            }
            d = ReadBytes(p, ref i, lengthSize);
            if (d == null) return DBNull.Value;
        }
        switch (type)
        {
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26: case 0x68:
                return d.Length switch { 1 => (long)d[0], 2 => (long)BitConverter.ToInt16(d), 4 => (long)BitConverter.ToInt32(d), _ => BitConverter.ToInt64(d) };
            case 0x3B: case 0x3E: case 0x6D:
                return d.Length == 4 ? BitConverter.ToSingle(d) : BitConverter.ToDouble(d);
            case 0x3C: case 0x7A: case 0x6E:
                return (d.Length == 4 ? BitConverter.ToInt32(d) : (long)BitConverter.ToInt32(d) << 32 | BitConverter.ToUInt32(d, 4)) / 10000.0;
            case 0x3D: case 0x3A: case 0x6F:
                return DateText(d.Length == 4
                    ? Epoch1900.AddDays(BitConverter.ToUInt16(d)).AddMinutes(BitConverter.ToUInt16(d, 2))
                    : Epoch1900.AddDays(BitConverter.ToInt32(d)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * 100000.0 / 3)));
            case 0x6A: case 0x6C:
                return (double)new System.Numerics.BigInteger(d.AsSpan(1), true) / Math.Pow(10, scale) * (d[0] == 0 ? -1 : 1);
            case 0x28: case 0x29: case 0x2A: case 0x2B:
                int timeSize = type switch { 0x28 => 0, 0x29 => d.Length, 0x2A => d.Length - 3, _ => d.Length - 5 };
                long units = 0;
                for (int k = timeSize - 1; k >= 0; k--) units = units << 8 | d[k];
                var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                if (type == 0x29) return time.ToString("c", Inv);
                var day = DateTime.MinValue.AddDays(d[timeSize] | d[timeSize + 1] << 8 | d[timeSize + 2] << 16);
                return DateText(day + time + (type == 0x2B ? TimeSpan.FromMinutes(BitConverter.ToInt16(d, d.Length - 2)) : TimeSpan.Zero));
            case 0x24:
                return new Guid(d).ToString();
            case 0xA7: case 0xAF: case 0x23:
                return Encoding.Latin1.GetString(d);
            case 0xE7: case 0xEF: case 0x63:
                return Encoding.Unicode.GetString(d);
            default:
                return d;
        }
    }

    // A length-prefixed value, or PLP chunks when lengthSize is 8; null for NULL.
    static byte[] ReadBytes(byte[] p, ref int i, int lengthSize)
    {
        if (lengthSize == 8)
        {
            ulong total = BitConverter.ToUInt64(p, i);
            i += 8;
            if (total == ulong.MaxValue) return null;
            var data = new MemoryStream();
            for (int chunk; (chunk = BitConverter.ToInt32(p, i)) != 0; i += chunk)
            {
                i += 4;
                data.Write(p, i, chunk);
            }
            i += 4;
            return data.ToArray();
        }
        long n = lengthSize == 1 ? p[i] : lengthSize == 2 ? BitConverter.ToUInt16(p, i) : BitConverter.ToUInt32(p, i);
        i += lengthSize;
        if (lengthSize == 1 ? n == 0 : lengthSize == 2 ? n == 0xFFFF : n == 0xFFFFFFFF) return null;
        byte[] d = p[i..(i + (int)n)];
        i += (int)n;
        return d;
    }

    static string DateText(DateTime d) => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", Inv);

    // Runs the SQL on SQLite: a result set for each statement that returns columns, a DONE count for the others.
    void Execute(string sql, List<(string, object)> args, bool rpc)
    {
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        ushort status = 0;
        try
        {
            // The text goes to SQLite unchanged, so T-SQL that SQLite does not understand fails
            // with SQLite's error instead of running as it would on SQL Server.
            using var cmd = new SqliteCommand(sql, db);
            foreach (var (name, value) in args) cmd.Parameters.AddWithValue(name, value);
            long changes = SQLitePCL.raw.sqlite3_total_changes(db.Handle);
            int affected = -1;
            using SqliteDataReader r = cmd.ExecuteReader();
            void CountChanges()
            {
                if (r.RecordsAffected == affected) return;
                affected = r.RecordsAffected;
                long now = SQLitePCL.raw.sqlite3_total_changes(db.Handle);
                Done(done, More | Count, 0xC3, now - changes);
                changes = now;
            }
            do
            {
                CountChanges();
                if (r.FieldCount > 0) ResultSet(r, done);
            } while (r.NextResult());
            CountChanges();
        }
        catch (Exception e)
        {
            ErrorToken(e.Message);
            status = Error;
        }
        if (rpc)
        {
            // The return status is always 0.
            w.Write((byte)0x79); // RETURNSTATUS
            w.Write(0);
        }
        Done((byte)(rpc ? 0xFE : 0xFD), status, 0, 0);
    }

    // Reads the whole result set first: a column without a declared type takes the type of its first non-null value.
    void ResultSet(SqliteDataReader r, byte done)
    {
        int n = r.FieldCount;
        var types = new string[n];
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            r.GetValues(row);
            rows.Add(row);
            for (int c = 0; c < n; c++)
                if (types[c] == null || types[c] == "blob") types[c] = r.GetDataTypeName(c).ToLowerInvariant();
        }
        var kinds = new char[n];
        var max = new bool[n];
        for (int c = 0; c < n; c++)
        {
            string t = types[c] ?? r.GetDataTypeName(c).ToLowerInvariant();
            char k = t.Contains("int") ? (t == "bigint" ? 'l' : 'i') : t == "bit" ? 'b'
                : Regex.IsMatch(t, "float|real|doub|dec|num|money") ? 'f' : t == "date" || t.Contains("datetime") ? 'd' : 's';
            foreach (object[] row in rows)
            {
                object v = row[c];
                if (v is DBNull) continue;
                if (k == 'i' && v is long x && (x < int.MinValue || x > int.MaxValue)) k = 'l';
                if ((k is 'i' or 'l' or 'b') && v is not long || k == 'f' && v is not (long or double)
                    || k == 'd' && !(v is string s && DateTime.TryParse(s, Inv, DateTimeStyles.None, out _))) k = 's';
            }
            if (k == 's') max[c] = rows.Any(row => Text(row[c]).Length > 4000);
            kinds[c] = k;
        }

        w.Write((byte)0x81); // COLMETADATA
        w.Write((ushort)n);
        for (int c = 0; c < n; c++)
        {
            w.Write(0); // user type
            w.Write((ushort)1); // nullable
            switch (kinds[c])
            {
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                // Every text column is described as nvarchar with the one fixed collation,
                // whatever type the SQL declared.
                default: w.Write((byte)0xE7); w.Write((ushort)(max[c] ? 0xFFFF : 8000)); w.Write(Collation); break;
            }
            BVarChar(r.GetName(c));
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1); // ROW
            for (int c = 0; c < n; c++)
            {
                object v = row[c];
                if (v is DBNull)
                {
                    if (kinds[c] != 's') w.Write((byte)0);
                    else if (max[c]) w.Write(ulong.MaxValue);
                    else w.Write((ushort)0xFFFF);
                    continue;
                }
                switch (kinds[c])
                {
                    case 'i': w.Write((byte)4); w.Write((int)(long)v); break;
                    case 'l': w.Write((byte)8); w.Write((long)v); break;
                    case 'b': w.Write((byte)1); w.Write((byte)((long)v != 0 ? 1 : 0)); break;
                    case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
                    case 'd':
                        DateTime d = DateTime.Parse((string)v, Inv);
                        w.Write((byte)8);
                        w.Write((d.Date - Epoch1900).Days);
                        w.Write((uint)(d.TimeOfDay.Ticks * 3 / 100000));
                        break;
                    default:
                        byte[] b = Encoding.Unicode.GetBytes(Text(v));
                        if (max[c])
                        {
                            w.Write((ulong)b.Length);
                            if (b.Length > 0) w.Write(b.Length);
                            w.Write(b);
                            w.Write(0);
                        }
                        else
                        {
                            w.Write((ushort)b.Length);
                            w.Write(b);
                        }
                        break;
                }
            }
        }
        Done(done, More | Count, 0xC1, rows.Count);
    }

    static string Text(object v) => v switch
    {
        DBNull => "",
        byte[] b => "0x" + Convert.ToHexString(b),
        _ => Convert.ToString(v, Inv)
    };

    void Done(byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    void ErrorToken(string message)
    {
        if (message.Length > 4000) message = message[..4000];
        Token(0xAA, () =>
        {
            // Every error goes out with number 50000, state 1 and SQLite's message, unlike SQL
            // Server, which sends each error's own number, state and severity.
            w.Write(50000); // number
            w.Write((byte)1); // state
            w.Write((byte)16); // class: an error the user can fix
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar("SqlServer stand-in");
            BVarChar("");
            w.Write(1); // line
        });
    }

    void EnvChange(byte type, string value, string old) => Token(0xE3, () => { w.Write(type); BVarChar(value); BVarChar(old); });

    // A token with a 2-byte length before its body.
    void Token(byte token, Action body)
    {
        w.Write(token);
        long at = ms.Position;
        w.Write((ushort)0);
        body();
        long end = ms.Position;
        ms.Position = at;
        w.Write((ushort)(end - at - 2));
        ms.Position = end;
    }

    void BVarChar(string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }
}

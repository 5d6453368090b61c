// Stand-in for SQL Server for this site's tests and local runs: one TDS client connection,
// whose batches, sp_executesql calls and transaction requests are handed to SQLite.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

sealed class TdsSession
{
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with ignore-case/kana/width flags, sort id 52.
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly byte[] ServerVersion = { 11, 0, 0x08, 0x34 }; // 11.0.2100
    static readonly byte[] None = Array.Empty<byte>();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Day1900 = new(1900, 1, 1);

    readonly TcpClient client;
    readonly SqliteConnection db;
    int packetSize = 4096;
    long tranId;
    MemoryStream buf;
    BinaryWriter w;
    long mark; // start of the statement being answered, to drop its half-written tokens on error

    public TdsSession(TcpClient client, string connectionString)
    {
        this.client = client;
        db = new SqliteConnection(connectionString);
    }

    public void Run()
    {
        using (client)
        using (db)
            try
            {
                db.Open();
                var net = client.GetStream();
                while (true)
                {
                    var (type, msg) = Receive(net);
                    buf = new MemoryStream();
                    w = new BinaryWriter(buf);
                    mark = 0;
                    try { Handle(type, msg); }
                    catch (Exception e)
                    {
                        buf.SetLength(mark);
                        Error(e.Message);
                        Done(type == 3 ? 0xFE : 0xFD, 0x02, 0, 0); // DONE_ERROR
                    }
                    Send(net);
                }
            }
            catch (Exception e) when (e is EndOfStreamException || e is IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
    }

    static (byte, byte[]) Receive(Stream net)
    {
        var msg = new MemoryStream();
        var head = new byte[8];
        while (true)
        {
            net.ReadExactly(head);
            var body = new byte[(head[2] << 8 | head[3]) - 8];
            net.ReadExactly(body);
            msg.Write(body);
            if ((head[1] & 1) != 0) return (head[0], msg.ToArray()); // end of message
        }
    }

    void Send(Stream net)
    {
        var data = buf.ToArray();
        int off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 0x04; // tabular result
            p[1] = (byte)(off + n == data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8);
            p[3] = (byte)(n + 8);
            p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            net.Write(p);
            off += n;
        } while (off < data.Length);
    }

    void Handle(byte type, byte[] msg)
    {
        var r = new BinaryReader(new MemoryStream(msg));
        if (type is 0x01 or 0x03 or 0x0E) r.BaseStream.Position = r.ReadInt32(); // skip ALL_HEADERS
        switch (type)
        {
            case 0x12: Prelogin(); break;
            case 0x10: Login(msg); break;
            case 0x01: Execute(Ucs(r.ReadBytes(msg.Length)), new(), false); break;
            case 0x03: Rpc(r); break;
            case 0x0E: Transaction(r); break;
            case 0x06: Done(0xFD, 0x20, 0, 0); break; // DONE_ATTN
            default: throw new NotSupportedException($"TDS packet type 0x{type:X2} is not supported");
        }
    }

    void Prelogin()
    {
        // Options VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS (off).
        byte[] data = { 11, 0, 0x08, 0x34, 0, 0, 0x02, 0, 0, 0, 0, 0, 0 };
        int[] lengths = { 6, 1, 1, 4, 1 };
        int off = lengths.Length * 5 + 1;
        for (int i = 0; i < lengths.Length; i++)
        {
            w.Write(new[] { (byte)i, (byte)(off >> 8), (byte)off, (byte)0, (byte)lengths[i] });
            off += lengths[i];
        }
        w.Write((byte)0xFF);
        w.Write(data);
    }

    void Login(byte[] msg)
    {
        // Every login is accepted here: user name and password are never read, whereas SQL Server
        // rejects bad credentials.
        packetSize = BitConverter.ToInt32(msg, 8);
        string database = Ucs(msg.AsSpan(BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2).ToArray());
        // The requested database is reported as current without checking that it exists; SQL
        // Server refuses a login to a database it does not have.
        EnvChange(1, database == "" ? "master" : database, "master");
        EnvChange(7, Collation, None);
        Token(0xAD, t =>
        {
            t.Write((byte)1); // SQL_TSQL
            t.Write(new byte[] { 0x74, 0, 0, 4 }); // TDS 7.4
            BVarChar(t, "Microsoft SQL Server");
            t.Write(ServerVersion);
        });
        EnvChange(4, packetSize.ToString(Inv), "4096");
        Done(0xFD, 0, 0, 0);
    }

    void Rpc(BinaryReader r)
    {
        int nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Ucs(r.ReadBytes(nameLength * 2));
        // Only sp_executesql is run, named or by procedure id. SQL Server accepts calls to any
        // procedure, but here any other procedure throws.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException($"Procedure {proc} is not supported");
        r.ReadUInt16(); // option flags
        string sql = null;
        var ps = new List<(string, object)>();
        for (int i = 0; r.BaseStream.Position < r.BaseStream.Length; i++)
        {
            string name = Ucs(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte(); // status flags
            object value = ReadValue(r);
            if (i == 0) sql = (string)value;
            else if (i > 1) ps.Add((name, value)); // i == 1 is the declaration list
        }
        Execute(sql, ps, true);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6F: // INTN, BITN, DATETIMN
            {
                r.ReadByte();
                int len = r.ReadByte();
                if (len == 0) return DBNull.Value;
                if (type == 0x6F)
                    return Text(len == 4
                        ? Day1900.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16())
                        : Day1900.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0)));
                return len switch { 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
            }
            case 0x2A: // DATETIME2N: time in 10^-scale s, then 3-byte days since 0001-01-01
            {
                int scale = r.ReadByte(), len = r.ReadByte();
                if (len == 0) return DBNull.Value;
                var b = r.ReadBytes(len);
                long time = 0;
                for (int i = len - 4; i >= 0; i--) time = time << 8 | b[i];
                for (int i = scale; i < 7; i++) time *= 10;
                return Text(DateTime.MinValue.AddDays(b[len - 3] | b[len - 2] << 8 | b[len - 1] << 16).AddTicks(time));
            }
            case 0xE7: // NVARCHAR, PLP when the max length is 0xFFFF
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5); // collation
                if (max != 0xFFFF)
                {
                    int len = r.ReadUInt16();
                    return len == 0xFFFF ? DBNull.Value : Ucs(r.ReadBytes(len));
                }
                if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                var s = new MemoryStream();
                for (int n; (n = r.ReadInt32()) != 0;) s.Write(r.ReadBytes(n));
                return Ucs(s.ToArray());
            }
            default: throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported");
        }
    }

    void Transaction(BinaryReader r)
    {
        switch (r.ReadUInt16())
        {
            case 5: // TM_BEGIN_XACT; the write lock is taken now, so transactions never deadlock on upgrade
                Exec("BEGIN IMMEDIATE");
                EnvChange(8, BitConverter.GetBytes(++tranId), None);
                break;
            case 7: // TM_COMMIT_XACT
                Exec("COMMIT");
                EnvChange(9, None, BitConverter.GetBytes(tranId));
                break;
            case 8: // TM_ROLLBACK_XACT
                try { Exec("ROLLBACK"); } catch (SqliteException) { } // SQLite may have ended it already
                EnvChange(10, None, BitConverter.GetBytes(tranId));
                break;
            default: throw new NotSupportedException("Transaction request is not supported");
        }
        Done(0xFD, 0, 0, 0);
    }

    void Exec(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    // Runs each statement of the batch; a batch answers DONE per statement, sp_executesql
    // DONEINPROC per statement followed by RETURNSTATUS and DONEPROC.
    void Execute(string sql, List<(string, object)> ps, bool rpc)
    {
        var statements = SqlRewriter.Rewrite(sql);
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        for (int i = 0; i < statements.Count; i++)
        {
            mark = buf.Length;
            int more = rpc || i < statements.Count - 1 ? 0x01 : 0;
            string verb = statements[i].Split(' ', '\t', '\r', '\n', '(')[0].ToUpperInvariant();
            // SET statements get a DONE and are never executed, so session options that SQL Server
            // would apply have no effect here.
            if (verb == "SET")
            {
                Done(done, more, 0, 0);
                continue;
            }
            using var cmd = db.CreateCommand();
            cmd.CommandText = statements[i];
            foreach (var (name, value) in ps) cmd.Parameters.AddWithValue(name, value);
            using var rd = cmd.ExecuteReader();
            if (rd.FieldCount > 0) Done(done, more | 0x10, 0xC1, Result(rd));
            else
                Done(done, more | 0x10, verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 },
                    Math.Max(rd.RecordsAffected, 0));
        }
        if (rpc)
        {
            w.Write((byte)0x79); // RETURNSTATUS 0
            w.Write(0);
            Done(0xFE, 0, 0, 0);
        }
        else if (statements.Count == 0) Done(0xFD, 0, 0, 0);
    }

    // Column kinds: I int, L bigint, B bit, D datetime, F float, S nvarchar.
    static char Kind(string decl, object value)
    {
        decl = decl.ToLowerInvariant();
        if (decl.StartsWith("bigint")) return 'L';
        if (decl.StartsWith("int")) return 'I';
        if (decl.StartsWith("bit")) return 'B';
        if (decl.StartsWith("datetime")) return 'D';
        if (decl.Contains("char") || decl.StartsWith("text")) return 'S';
        return value switch { long => 'I', double => 'F', string => 'S', _ => '\0' };
    }

    long Result(SqliteDataReader rd)
    {
        int n = rd.FieldCount;
        var kinds = new char[n];
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++)
            {
                row[i] = rd.GetValue(i);
                if (kinds[i] == 0) kinds[i] = Kind(rd.GetDataTypeName(i), row[i]);
            }
            rows.Add(row);
        }
        for (int i = 0; i < n; i++)
        {
            if (kinds[i] == 0)
                try { kinds[i] = Kind(rd.GetDataTypeName(i), null); } catch (InvalidOperationException) { }
            if (kinds[i] == 0) kinds[i] = 'I'; // no declared type and NULL in every row
        }

        w.Write((byte)0x81); // COLMETADATA
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.Write(0); // user type
            w.Write((ushort)1); // nullable
            // Each column is described only as nvarchar(8000), int, bigint, bit, datetime or
            // float, whatever its declared length or precision; SQL Server describes each column
            // with its real type.
            if (kinds[i] == 'S')
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            else
            {
                w.Write(kinds[i] switch { 'B' => (byte)0x68, 'D' => (byte)0x6F, 'F' => (byte)0x6D, _ => (byte)0x26 });
                w.Write((byte)(kinds[i] switch { 'I' => 4, 'B' => 1, _ => 8 }));
            }
            BVarChar(w, rd.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1); // ROW
            for (int i = 0; i < n; i++) WriteValue(kinds[i], row[i]);
        }
        return rows.Count;
    }

    void WriteValue(char kind, object v)
    {
        if (v is DBNull)
        {
            if (kind == 'S') w.Write((ushort)0xFFFF);
            else w.Write((byte)0);
            return;
        }
        switch (kind)
        {
            case 'S':
                var s = Encoding.Unicode.GetBytes(Convert.ToString(v, Inv));
                w.Write((ushort)s.Length);
                w.Write(s);
                break;
            case 'I': w.Write((byte)4); w.Write((int)Convert.ToInt64(v, Inv)); break;
            case 'L': w.Write((byte)8); w.Write(Convert.ToInt64(v, Inv)); break;
            case 'B': w.Write((byte)1); w.Write((byte)(Convert.ToInt64(v, Inv) != 0 ? 1 : 0)); break;
            case 'F': w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
            case 'D': // days since 1900-01-01, then 1/300 s since midnight
                var d = DateTime.Parse(Convert.ToString(v, Inv), Inv);
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                int days = (d.Date - Day1900).Days;
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                w.Write((byte)8);
                w.Write(days);
                w.Write((uint)ticks);
                break;
        }
    }

    void Done(int token, int status, int curCmd, long count)
    {
        w.Write((byte)token);
        w.Write((ushort)status);
        w.Write((ushort)curCmd);
        w.Write(count);
    }

    void Error(string message)
    {
        Token(0xAA, t =>
        {
            // Every error goes out with the same number, state, class and line, carrying only the
            // exception text; SQL Server sends the number and severity of the actual error.
            t.Write(50000); // number
            t.Write((byte)1); // state
            t.Write((byte)16); // class
            t.Write((ushort)message.Length);
            t.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(t, "SqlServerStub");
            BVarChar(t, "");
            t.Write(1); // line
        });
    }

    void EnvChange(byte type, string newValue, string oldValue) =>
        Token(0xE3, t => { t.Write(type); BVarChar(t, newValue); BVarChar(t, oldValue); });

    void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
        Token(0xE3, t =>
        {
            t.Write(type);
            t.Write((byte)newValue.Length);
            t.Write(newValue);
            t.Write((byte)oldValue.Length);
            t.Write(oldValue);
        });

    // A token with a USHORT length before its body.
    void Token(byte type, Action<BinaryWriter> body)
    {
        var s = new MemoryStream();
        body(new BinaryWriter(s));
        w.Write(type);
        w.Write((ushort)s.Length);
        w.Write(s.ToArray());
    }

    static void BVarChar(BinaryWriter t, string s)
    {
        t.Write((byte)s.Length);
        t.Write(Encoding.Unicode.GetBytes(s));
    }

    static string Ucs(byte[] b) => Encoding.Unicode.GetString(b);

    static string Text(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
}

// A stand-in for SQL Server used to run the site on Linux: this file is the program and the TDS
// protocol (what Mono's System.Data.SqlClient speaks); the data lives in SQLite (Engine.cs).
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

/// <summary>
/// Stands in for SQL Server over TDS, accepting connections on the loopback interface only, which
/// SQL Server does not restrict itself to, and giving each connection its own thread and an SPID
/// counted up from 52.
/// </summary>
static class Program
{
    public static bool Verbose;

    static int Main(string[] args)
    {
        int port = 1433; string db = null, init = null;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i], v = i + 1 < args.Length ? args[i + 1] : null;
            if (a == "--port" && v != null) { port = int.Parse(v); i++; }
            else if (a == "--db" && v != null) { db = v; i++; }
            else if (a == "--init" && v != null) { init = v; i++; }
            else if (a == "--verbose") Verbose = true;
            else { Console.Error.WriteLine("usage: SqlServer --port N --db file.db [--init script.sql] [--verbose]"); return 2; }
        }
        if (db == null) { Console.Error.WriteLine("--db is required"); return 2; }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var engine = new Engine(db, init);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        int spid = 51;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var conn = new TdsConnection(client, engine, (short)Interlocked.Increment(ref spid));
            new Thread(conn.Run) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection: reads TDS messages, answers them.</summary>
sealed class TdsConnection
{
    readonly TcpClient client; readonly Stream net; readonly Engine engine; readonly Session session;
    int packetSize = 4096; byte packetId;

    public TdsConnection(TcpClient c, Engine e, short spid)
    {
        client = c; net = c.GetStream(); engine = e; session = new Session { Spid = spid };
        c.NoDelay = true;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                if ((status & 0x18) != 0) session.Reset();
                Handle(type, data);
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine("connection error: " + ex); }
        finally { client.Close(); }
    }

    bool ReadFull(byte[] buf, int n)
    {
        int got = 0;
        while (got < n) { int r = net.Read(buf, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    (byte, byte, byte[]) ReadMessage()
    {
        var ms = new MemoryStream(); byte type = 0, first = 0; bool start = true; var h = new byte[8];
        while (true)
        {
            if (!ReadFull(h, 8)) return (0, 0, null);
            int len = (h[2] << 8) | h[3];
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) return (0, 0, null);
            if (start) { type = h[0]; first = h[1]; start = false; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, first, ms.ToArray());
        }
    }

    void Send(byte type, byte[] payload)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(session.Spid >> 8); p[5] = (byte)session.Spid; p[6] = ++packetId; p[7] = 0;
            Buffer.BlockCopy(payload, off, p, 8, n);
            net.Write(p, 0, p.Length);
            off += n;
        } while (off < payload.Length);
        net.Flush();
    }

    void Handle(byte type, byte[] d)
    {
        if (Program.Verbose && type is not (0x01 or 0x03)) Console.Error.WriteLine($"[{session.Spid}] message type 0x{type:X2}");
        var w = new TdsWriter();
        switch (type)
        {
            case 0x12: PreLogin(w); break;
            case 0x10: Login(d, w); return;
            case 0x01: // SQL batch
            {
                int off = SkipHeaders(d);
                string sql = Encoding.Unicode.GetString(d, off, d.Length - off);
                engine.Batch(session, sql, w);
                break;
            }
            case 0x03: Rpc(d, w); break;
            case 0x0E: Transaction(d, w); break;
            // Attention is acknowledged only after the preceding request has already run to
            // completion on this thread, so nothing is cancelled, unlike SQL Server, which stops
            // the running batch.
            case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: acknowledge
            // Message types not listed above, such as bulk load, get an error here, whereas SQL
            // Server accepts them.
            default: w.Error(new TSqlError(16, $"TDS message type 0x{type:X2} is not supported by the stand-in.")); w.Done(0xFD, 2, 0, 0); break;
        }
        Send(0x04, w.ToArray());
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS, terminator
        byte[][] opts = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        // Encryption is refused outright, so a client that requires it cannot connect, unlike SQL
        // Server, which can negotiate TLS.
        byte[] ids = { 0, 1, 2, 4 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.B(ids[i]); w.B((byte)(off >> 8)); w.B((byte)off); w.B(0); w.B((byte)opts[i].Length);
            off += opts[i].Length;
        }
        w.B(0xFF);
        foreach (var o in opts) w.Bytes(o);
    }

    void Login(byte[] d, TdsWriter w)
    {
        uint version = BitConverter.ToUInt32(d, 4);
        int requested = BitConverter.ToInt32(d, 8);
        string Str(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, o, n * 2); }
        string dbName = Str(68);
        if (Program.Verbose) Console.Error.WriteLine($"[{session.Spid}] login: TDS {version:X8}, packet size {requested}, database {dbName}");
        int sspiLen = BitConverter.ToUInt16(d, 80);
        if (sspiLen > 0)
        {
            w.Error(new TSqlError(18452, "Login failed: integrated (SSPI) security is not supported by the stand-in; use User ID and Password.", 14));
            w.Done(0xFD, 2, 0, 0);
            Send(0x04, w.ToArray());
            return;
        }
        // The login's user name and password are never read, so any credentials succeed, and the
        // requested database name is taken without checking it exists, unlike SQL Server, which
        // rejects bad credentials or an unknown database.
        session.Database = dbName.Length > 0 ? dbName : "master";
        if (version < 0x72090002 || version > 0x74000004) version = 0x74000004;
        w.EnvString(1, session.Database, "master");
        w.EnvString(2, "us_english", "");
        w.EnvCollation();
        // LOGINACK
        var ack = new TdsWriter();
        ack.B(1); ack.B((byte)(version >> 24)); ack.B((byte)(version >> 16)); ack.B((byte)(version >> 8)); ack.B((byte)version);
        ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 11, 0, 0x08, 0x34 });
        w.B(0xAD); w.U16((ushort)ack.Length); w.Bytes(ack.ToArray());
        int size = requested > 512 && requested <= 32767 ? requested : 4096;
        w.EnvString(4, size.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        Send(0x04, w.ToArray());
        packetSize = size;
    }

    void Transaction(byte[] d, TdsWriter w)
    {
        int off = SkipHeaders(d);
        int req = BitConverter.ToUInt16(d, off);
        // Transaction manager requests only change the session's count and send ENVCHANGE tokens;
        // nothing here begins, commits or rolls back data, unlike SQL Server. A commit or rollback
        // sets the count straight to zero, and any other request type, such as save, gets a bare
        // DONE.
        if (req == 5) { session.TranCount++; w.EnvBytes(8, BitConverter.GetBytes((long)session.Spid << 32 | (uint)session.TranCount), null); }
        else if (req == 7 || req == 8)
        {
            var old = BitConverter.GetBytes((long)session.Spid << 32 | (uint)session.TranCount);
            session.TranCount = 0;
            w.EnvBytes(req == 7 ? (byte)9 : (byte)10, null, old);
        }
        w.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, TdsWriter w)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        bool first = true;
        while (r.Pos < d.Length)
        {
            if (!first) { byte sep = r.B(); if (sep != 0x80 && sep != 0xFF) break; if (r.Pos >= d.Length) break; }
            first = false;
            string name; int nameLen = r.U16();
            if (nameLen == 0xFFFF) { int id = r.U16(); name = id == 10 ? "sp_executesql" : "#" + id; }
            else name = r.Str(nameLen);
            r.U16(); // option flags
            var ps = new List<RpcParam>();
            while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
            {
                var p = new RpcParam { Name = r.Str(r.B()) };
                byte st = r.B(); p.Output = (st & 1) != 0; p.IsDefault = (st & 2) != 0;
                r.ReadTyped(out p.Type, out p.Value);
                ps.Add(p);
            }
            try { engine.Rpc(session, name, ps, w); }
            catch (TSqlError e) { w.Error(e); w.Done(0xFE, 2, 0, 0); }
        }
    }
}

sealed class RpcParam { public string Name; public bool Output, IsDefault; public SqlType Type; public object Value; }

/// <summary>Reads the values of RPC parameters (TYPE_INFO followed by the value).</summary>
sealed class TdsReader
{
    readonly byte[] d; public int Pos;
    public TdsReader(byte[] data, int pos) { d = data; Pos = pos; }
    public byte B() => d[Pos++];
    public ushort U16() { var v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(d, Pos, b, 0, n); Pos += n; return b; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }

    static long Int(byte[] b) => b.Length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };

    static Encoding CodePage(byte[] coll)
    {
        int lcid = coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16, sort = coll[4];
        int cp = sort != 0 ? 1252 : (lcid & 0xFFFF) switch
        {
            0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 or 0x1404 => 950, 0x0411 => 932, 0x0412 => 949,
            0x0419 or 0x0422 or 0x0423 => 1251, _ => 1252
        };
        return Encoding.GetEncoding(cp);
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    public void ReadTyped(out SqlType type, out object value)
    {
        byte t = B();
        switch (t)
        {
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: // fixed ints, bit
            {
                int n = t switch { 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, _ => 8 };
                type = t == 0x32 ? SqlType.Of(TT.Bit) : SqlType.IntOfSize(n); value = Int(Take(n)); return;
            }
            case 0x26: case 0x68: // INTN, BITN
            {
                int max = B(); type = t == 0x68 ? SqlType.Of(TT.Bit) : SqlType.IntOfSize(max);
                int n = B(); value = n == 0 ? null : Int(Take(n)); return;
            }
            case 0x3B: case 0x3E: case 0x6D: // floats
            {
                int n = t == 0x3B ? 4 : t == 0x3E ? 8 : B(); type = SqlType.Of(n == 4 ? TT.Real : TT.Float);
                if (t == 0x6D) n = B();
                value = n == 0 ? null : n == 4 ? BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8)); return;
            }
            case 0x3C: case 0x7A: case 0x6E: // money
            {
                int n = t == 0x3C ? 8 : t == 0x7A ? 4 : B(); type = SqlType.Of(n == 4 ? TT.SmallMoney : TT.Money); if (t == 0x6E) n = B();
                if (n == 0) { value = null; return; }
                var b = Take(n);
                long m = n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                value = (double)(m / 10000m); return;
            }
            case 0x3A: case 0x3D: case 0x6F: // datetime
            {
                int n = t == 0x3A ? 4 : t == 0x3D ? 8 : B(); type = SqlType.Of(n == 4 ? TT.SmallDateTime : TT.DateTime); if (t == 0x6F) n = B();
                if (n == 0) { value = null; return; }
                var b = Take(n); DateTime dt;
                if (n == 4) dt = new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                else dt = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                value = Conv.FormatDate(dt); return;
            }
            case 0x28: case 0x29: case 0x2A: case 0x2B: // date, time, datetime2, datetimeoffset
            {
                byte scale = t == 0x28 ? (byte)0 : B(); int n = B(); type = SqlType.Of(TT.DateTime);
                if (n == 0) { value = null; return; }
                var b = Take(n); int tl = t == 0x28 ? 0 : t == 0x2B ? n - 5 : t == 0x2A ? n - 3 : n;
                long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | b[i];
                for (int i = scale; i < 7; i++) ticks *= 10;
                var dt = DateTime.MinValue;
                if (t != 0x29) dt = dt.AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16);
                value = Conv.FormatDate(dt.AddTicks(ticks)); return;
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F: // decimal, numeric
            {
                B(); byte p = B(), s = B(); type = SqlType.Dec(p, s);
                int n = B(); if (n == 0) { value = null; return; }
                bool pos = B() == 1; var mag = new BigInteger(Take(n - 1), isUnsigned: true);
                decimal v = (decimal)mag; for (int i = 0; i < s; i++) v /= 10; if (!pos) v = -v;
                value = s == 0 && Math.Abs(v) < long.MaxValue ? (object)(long)v : (double)v; return;
            }
            case 0x24: // uniqueidentifier
            {
                B(); int n = B(); type = SqlType.Of(TT.Guid);
                value = n == 0 ? null : new Guid(Take(16)).ToString().ToUpperInvariant(); return;
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: // (n)(var)char
            {
                int max = U16(); var coll = Take(5); bool uni = t == 0xE7 || t == 0xEF;
                type = SqlType.Str(max == 0xFFFF ? -1 : uni ? max / 2 : max, fixedLen: t == 0xAF || t == 0xEF);
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
                value = b == null ? null : uni ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b); return;
            }
            case 0xA5: case 0xAD: // (var)binary
            {
                int max = U16(); type = SqlType.Of(TT.VarBinary);
                if (max == 0xFFFF) value = Plp(); else { int n = U16(); value = n == 0xFFFF ? null : Take(n); }
                return;
            }
            case 0x23: case 0x63: case 0x22: // text, ntext, image
            {
                I32(); byte[] coll = t != 0x22 ? Take(5) : null;
                type = SqlType.Of(t == 0x22 ? TT.Image : TT.NText);
                int n = I32(); byte[] b = n == -1 ? null : Take(n);
                value = b == null ? null : t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b); return;
            }
            default: throw new TSqlError(16, $"Parameter type 0x{t:X2} is not supported by the stand-in.");
        }
    }
}

/// <summary>Builds a TDS token stream.</summary>
sealed class TdsWriter
{
    MemoryStream ms = new();
    /// <summary>
    /// The same collation is reported for every login and every nvarchar column whatever the
    /// database, whereas SQL Server reports the actual database and column collations.
    /// </summary>
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS (code page 936)
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void Clear() => ms = new MemoryStream();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void I64(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { s ??= ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvString(byte type, string nv, string ov)
    {
        int len = 1 + 1 + nv.Length * 2 + 1 + ov.Length * 2;
        B(0xE3); U16(len); B(type); BVarChar(nv); BVarChar(ov);
    }
    public void EnvCollation() { B(0xE3); U16(8); B(7); B(5); Bytes(Collation); B(0); }
    public void EnvBytes(byte type, byte[] nv, byte[] ov)
    {
        nv ??= Array.Empty<byte>(); ov ??= Array.Empty<byte>();
        B(0xE3); U16(3 + nv.Length + ov.Length); B(type); B((byte)nv.Length); Bytes(nv); B((byte)ov.Length); Bytes(ov);
    }

    public void Done(byte token, ushort status, ushort cmd, long count) { B(token); U16(status); U16(cmd); I64(count); }
    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void Error(TSqlError e)
    {
        var t = new TdsWriter();
        t.I32(e.Number); t.B(e.State); t.B(e.Class); t.USVarChar(e.Message); t.BVarChar("stand-in"); t.BVarChar(e.Proc ?? ""); t.I32(e.Line);
        B(0xAA); U16(t.Length); Bytes(t.ToArray());
    }

    void TypeInfo(SqlType t, bool column, string table)
    {
        switch (t.T)
        {
            case TT.Int: case TT.BigInt: case TT.SmallInt: case TT.TinyInt: B(0x26); B((byte)t.Size); break;
            case TT.Bit: B(0x68); B(1); break;
            case TT.Float: case TT.Real: B(0x6D); B((byte)t.Size); break;
            case TT.Money: case TT.SmallMoney: B(0x6E); B((byte)t.Size); break;
            case TT.DateTime: case TT.SmallDateTime: B(0x6F); B((byte)t.Size); break;
            case TT.Decimal: B(0x6A); B((byte)t.Size); B(t.P); B(t.S); break;
            case TT.Guid: B(0x24); B(16); break;
            // Every string column is described as nvarchar with its length clamped to at most
            // 4000, so varchar, char and nchar columns come back as nvarchar, unlike SQL Server,
            // which keeps their declared types.
            case TT.NVarChar: B(0xE7); U16(Math.Clamp(t.Len, 1, 4000) * 2); Bytes(Collation); break;
            // Binary columns always advertise a maximum of 8000 bytes whatever their declared
            // length, unlike SQL Server.
            case TT.VarBinary: B(0xA5); U16(8000); break;
            case TT.NText: case TT.Image:
                B(t.T == TT.NText ? (byte)0x63 : (byte)0x22); I32(t.T == TT.NText ? 0x3FFFFFFF : 0x7FFFFFFF);
                if (t.T == TT.NText) Bytes(Collation);
                if (column) { B(1); USVarChar(table ?? ""); }
                break;
        }
    }

    void Value(SqlType t, object v)
    {
        switch (t.T)
        {
            case TT.Int: case TT.BigInt: case TT.SmallInt: case TT.TinyInt:
            {
                if (v == null) { B(0); return; }
                long x = (long)v; B((byte)t.Size);
                if (t.Size == 1) B((byte)x); else if (t.Size == 2) U16((int)x); else if (t.Size == 4) I32((int)x); else I64(x);
                return;
            }
            case TT.Bit: if (v == null) B(0); else { B(1); B((long)v != 0 ? (byte)1 : (byte)0); } return;
            case TT.Float: if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes((double)v)); } return;
            case TT.Real: if (v == null) B(0); else { B(4); Bytes(BitConverter.GetBytes((float)(double)v)); } return;
            case TT.Money: case TT.SmallMoney:
            {
                if (v == null) { B(0); return; }
                long m = (long)decimal.Round((decimal)v * 10000m);
                if (t.T == TT.SmallMoney) { B(4); I32((int)m); } else { B(8); I32((int)(m >> 32)); I32((int)(uint)m); }
                return;
            }
            case TT.DateTime: case TT.SmallDateTime:
            {
                if (v == null) { B(0); return; }
                var d = (DateTime)v; int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                if (t.T == TT.SmallDateTime)
                {
                    int min = (int)Math.Round((d - d.Date).TotalMinutes); if (min >= 1440) { days++; min = 0; }
                    B(4); U16(days); U16(min); return;
                }
                long ticks = (long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                B(8); I32(days); I32((int)(uint)ticks); return;
            }
            case TT.Decimal:
            {
                if (v == null) { B(0); return; }
                decimal x = decimal.Round((decimal)v, Math.Min((int)t.S, 28));
                var mag = BigInteger.Abs(new BigInteger(x * Pow10(t.S)));
                var bytes = mag.ToByteArray(isUnsigned: true); var buf = new byte[t.Size - 1];
                Buffer.BlockCopy(bytes, 0, buf, 0, Math.Min(bytes.Length, buf.Length));
                B((byte)t.Size); B(x < 0 ? (byte)0 : (byte)1); Bytes(buf); return;
            }
            case TT.Guid: if (v == null) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); } return;
            case TT.NVarChar:
                if (v == null) U16(0xFFFF); else { var b = Encoding.Unicode.GetBytes((string)v); U16(b.Length); Bytes(b); }
                return;
            case TT.VarBinary: if (v == null) U16(0xFFFF); else { var b = (byte[])v; U16(b.Length); Bytes(b); } return;
            case TT.NText: case TT.Image:
            {
                if (v == null) { B(0); return; }
                var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                B(16); Bytes(new byte[16]); Bytes(new byte[8]); I32(b.Length); Bytes(b); return;
            }
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    /// <summary>COLMETADATA (with TABNAME and COLINFO in browse mode) and the rows.</summary>
    public void Result(Column[] cols, List<object[]> rows, bool browse)
    {
        B(0x81); U16(cols.Length);
        foreach (var c in cols)
        {
            I32(0);
            // Flag 0x08 (updatable) is set whenever a base table is known, without checking
            // whether the column can actually be written, unlike SQL Server.
            int flags = 0x01 | (c.BaseTable != null ? 0x08 : 0) | (c.Identity ? 0x10 : 0); // 0x08: updatable (unknown)
            U16(flags);
            TypeInfo(c.Type, true, c.BaseTable);
            BVarChar(c.Name);
        }
        if (browse)
        {
            var tables = cols.Where(c => c.BaseTable != null).Select(c => c.BaseTable).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            var tn = new TdsWriter();
            foreach (var t in tables) { tn.B(1); tn.USVarChar(t); }
            B(0xA4); U16(tn.Length); Bytes(tn.ToArray());
            var ci = new TdsWriter();
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i]; int tnum = c.BaseTable == null ? 0 : tables.FindIndex(t => t.Equals(c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
                bool diff = c.BaseColumn != null && c.BaseColumn != c.Name;
                ci.B((byte)(i + 1)); ci.B((byte)tnum);
                ci.B((byte)((tnum == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (diff ? 0x20 : 0)));
                if (diff) ci.BVarChar(c.BaseColumn);
            }
            B(0xA5); U16(ci.Length); Bytes(ci.ToArray());
        }
        foreach (var r in rows)
        {
            B(0xD1);
            for (int i = 0; i < cols.Length; i++) Value(cols[i].Type, r[i]);
        }
    }

    public void ReturnValue(int ordinal, string name, SqlType t, object v)
    {
        if (t.T == TT.NText) t = SqlType.Str(4000);
        if (t.T == TT.Image) t = SqlType.Of(TT.VarBinary);
        B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0x01);
        TypeInfo(t, false, null); Value(t, v);
    }
}

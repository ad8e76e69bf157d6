// A stand-in for SQL Server used to run the site on Linux: the engine. It keeps the data in
// SQLite and runs T-SQL batches, RPC calls and stored procedures (kept in the SQLite file) with
// an interpreter for T-SQL's control flow, translating each query with Tr (TSql.cs).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub;

sealed class Session
{
    public short Spid; public string Database = "master";
    public bool NoCount, FmtOnly, Browse; public long RowLimit;
    public object Identity; public long RowCount; public int Error, TranCount;
    public void Reset() { NoCount = FmtOnly = Browse = false; RowLimit = 0; Identity = null; RowCount = 0; Error = 0; TranCount = 0; }
}

sealed class Var { public SqlType Type; public object Value; }

sealed class Scope
{
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public object ScopeIdentity, Ret; public bool InProc; public string Proc, Src, ErrMsg; public int ErrNum, Depth;
}

sealed class Ctx { public Session S; public TdsWriter W; public bool Error; public int TryDepth; public List<TSqlError> Errors = new(); }

sealed class Column { public string Name; public SqlType Type; public string BaseTable, BaseColumn; public bool Key, Identity; }

sealed class ParamDef { public string Name; public SqlType Type; public List<Tok> Default; public bool Output; }
sealed class ProcDef { public string Name, Src; public List<ParamDef> Params = new(); public List<Stmt> Body; }
sealed class Arg { public string Name; public object Value; public bool Output, IsDefault; public string Target; }

enum Flow { Next, Return, Break, Continue }

sealed class Engine
{
    readonly SqliteConnection db; readonly sqlite3 h; readonly object gate = new();
    readonly Dictionary<string, ProcDef> procs = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, SqlType> typeCache = new();
    TSqlError pending;

    public Engine(string path, string init)
    {
        if (init != null) foreach (var f in new[] { path, path + "-wal", path + "-shm", path + "-journal" }) if (File.Exists(f)) File.Delete(f);
        db = new SqliteConnection("Data Source=" + path);
        db.Open(); h = db.Handle;
        Functions();
        Exec("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL;" +
             "CREATE TABLE IF NOT EXISTS __tsql_procs(name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT);" +
             "CREATE TABLE IF NOT EXISTS __tsql_devices(name TEXT PRIMARY KEY COLLATE NOCASE, path TEXT);" +
             "CREATE VIEW IF NOT EXISTS __tsql_objects AS SELECT rowid AS id, name, type FROM sqlite_master WHERE type IN ('table','view') " +
             "UNION ALL SELECT 1000000 + rowid, name, 'procedure' FROM __tsql_procs;");
        if (init != null) Script(init);
    }

    void Exec(string sql)
    {
        if (raw.sqlite3_exec(h, sql, out string err) != 0) throw SqlErr(err);
    }

    // ---------------------------------------------------------------- SQLite functions

    void Fn(string name, Func<object[], object> f) =>
        db.CreateFunction<object>(name, args =>
        {
            try { return f(args.Select(x => x is DBNull ? null : x).ToArray()) ?? DBNull.Value; }
            catch (TSqlError e) { pending = e; throw new InvalidOperationException(e.Message); }
        });

    static int Cmp(string x, string y) => string.Compare(x.TrimEnd(' '), y.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

    SqlType TypeOf(string decl)
    {
        if (!typeCache.TryGetValue(decl, out var t))
            typeCache[decl] = t = SqlType.Parse(decl, 30) ?? throw new TSqlError(243, $"Type {decl} is not a defined system type.");
        return t;
    }

    static long L(object v) => Convert.ToInt64(v is string s ? double.Parse(s, CultureInfo.InvariantCulture) : v, CultureInfo.InvariantCulture);

    void Functions()
    {
        db.CreateCollation("TSQL", Cmp);
        Fn("tsql_add", a => Add(a[0], a[1]));
        Fn("tsql_len", a => a[0] == null ? null : (long)Conv.Text(a[0]).TrimEnd(' ').Length);
        // Every text value is counted in code page 936 here, so DATALENGTH of an nvarchar value
        // gives its varchar byte count. SQL Server counts two bytes per character for nvarchar.
        Fn("tsql_datalength", a => a[0] switch { null => null, byte[] b => (long)b.Length, _ => (long)Encoding.GetEncoding(936).GetByteCount(Conv.Text(a[0])) });
        Fn("tsql_charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            string s = Conv.Text(a[1]); int start = a.Length > 2 && a[2] != null ? (int)Math.Max(0, L(a[2]) - 1) : 0;
            return start > s.Length ? 0L : (long)(s.IndexOf(Conv.Text(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
        });
        // With a negative length, LEFT and RIGHT give an empty string here, where SQL Server
        // raises an invalid length error.
        int Count(object n, string s) => (int)Math.Clamp(L(n), 0, s.Length);
        Fn("tsql_left", a => a[0] == null || a[1] == null ? null : Conv.Text(a[0]) is var s ? s.Substring(0, Count(a[1], s)) : null);
        Fn("tsql_right", a => a[0] == null || a[1] == null ? null : Conv.Text(a[0]) is var s ? s.Substring(s.Length - Count(a[1], s)) : null);
        Fn("tsql_str", a =>
        {
            if (a[0] == null) return null;
            int len = a.Length > 1 ? (int)L(a[1]) : 10, dec = a.Length > 2 ? (int)L(a[2]) : 0;
            double v = Math.Round(Convert.ToDouble(a[0], CultureInfo.InvariantCulture), dec, MidpointRounding.AwayFromZero);
            string s = v.ToString("F" + dec, CultureInfo.InvariantCulture);
            return s.Length > len ? new string('*', len) : s.PadLeft(len);
        });
        // A negative count gives an empty string here, where SQL Server's REPLICATE gives NULL.
        Fn("tsql_replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(Conv.Text(a[0]), (int)Math.Max(0, L(a[1])))));
        Fn("tsql_reverse", a => a[0] == null ? null : new string(Conv.Text(a[0]).Reverse().ToArray()));
        // CEILING and FLOOR always give an integer here. SQL Server keeps the argument's type, so
        // CEILING of a float stays a float there.
        Fn("tsql_ceiling", a => a[0] == null ? null : (object)(long)Math.Ceiling(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)));
        Fn("tsql_floor", a => a[0] == null ? null : (object)(long)Math.Floor(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)));
        // Only plain numbers count as numeric here, whereas SQL Server's ISNUMERIC also gives 1
        // for text such as '$' or '1,000'.
        Fn("tsql_isnumeric", a => a[0] is long or double || (a[0] is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
            ? 1L : 0L);
        Fn("tsql_newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        Fn("tsql_objname", a => a[0] == null ? null : Conv.Text(a[0]).Split('.').Last().Trim('[', ']', '"'));
        Fn("tsql_convert", a => Conv.To(a[1], TypeOf(Conv.Text(a[0])), a.Length > 2 && a[2] != null ? (int)L(a[2]) : -1));
        Fn("tsql_norm", a => Conv.To(a[0], TypeOf(Conv.Text(a[1]))));
        Fn("tsql_datepart", a => a[1] == null ? null : DatePart(Conv.Text(a[0]), Conv.ToDate(a[1])));
        Fn("tsql_dateadd", a => a[1] == null || a[2] == null ? null : Conv.FormatDate(DateAdd(Conv.Text(a[0]), L(a[1]), Conv.ToDate(a[2]))));
        Fn("tsql_datediff", a => a[1] == null || a[2] == null ? null : DateDiff(Conv.Text(a[0]), Conv.ToDate(a[1]), Conv.ToDate(a[2])));
    }

    static readonly Regex DateText = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

    /// <summary>T-SQL's +: strings join, numbers add, a datetime plus a number adds days.</summary>
    static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        if (a is string da && DateText.IsMatch(da) && b is long or double) return Conv.FormatDate(Conv.ToDate(da).AddDays(Convert.ToDouble(b)));
        object Num(object v)
        {
            if (v is not string s) return v;
            s = s.Trim();
            if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            throw new TSqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type int.");
        }
        a = Num(a); b = Num(b);
        if (a is long x && b is long y) return x + y;
        return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
    }

    static string PartName(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond",
        _ => throw new TSqlError(155, $"'{p}' is not a recognized datepart option.")
    };

    /// <summary>
    /// Weeks and weekdays count from Sunday, as under SET DATEFIRST 7. SET DATEFIRST is accepted
    /// but ignored here, so unlike SQL Server it never shifts them.
    /// </summary>
    static object DatePart(string p, DateTime d) => PartName(p) switch
    {
        "year" => (long)d.Year, "quarter" => (long)((d.Month + 2) / 3), "month" => (long)d.Month, "dayofyear" => (long)d.DayOfYear,
        "day" => (long)d.Day, "week" => (long)((d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1),
        "weekday" => (long)d.DayOfWeek + 1, "hour" => (long)d.Hour, "minute" => (long)d.Minute, "second" => (long)d.Second,
        _ => (long)d.Millisecond
    };

    static DateTime DateAdd(string p, long n, DateTime d) => PartName(p) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths((int)n * 3), "month" => d.AddMonths((int)n),
        "week" => d.AddDays(7 * n), "hour" => d.AddHours(n), "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n),
        "millisecond" => d.AddMilliseconds(n), _ => d.AddDays(n)
    };

    static DateTime Trunc(DateTime d, long unit) => new(d.Ticks - d.Ticks % unit);
    static DateTime WeekStart(DateTime d) => d.Date.AddDays(-(int)d.DayOfWeek);

    /// <summary>DATEDIFF counts the boundaries of the unit crossed between the two dates.</summary>
    static object DateDiff(string p, DateTime a, DateTime b) => PartName(p) switch
    {
        "year" => (long)(b.Year - a.Year), "quarter" => (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3),
        "month" => (long)((b.Year - a.Year) * 12 + b.Month - a.Month),
        "week" => (long)(WeekStart(b) - WeekStart(a)).TotalDays / 7,
        "hour" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours,
        "minute" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes,
        "second" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds,
        "millisecond" => (long)(b - a).TotalMilliseconds,
        _ => (long)(b.Date - a.Date).TotalDays
    };

    // ---------------------------------------------------------------- running SQLite statements

    sealed class Rows { public string[] Names, Decl, Table, Origin; public List<object[]> Data = new(); public int Changes; }

    static readonly (Regex re, int number, byte cls, string msg)[] SqliteErrors =
    {
        (new(@"no such table: (?:\w+\.)?(.+)"), 208, 16, "Invalid object name '{0}'."),
        (new(@"no such column: (?:.*\.)?(.+)"), 207, 16, "Invalid column name '{0}'."),
        (new(@"has no column named (.+)"), 207, 16, "Invalid column name '{0}'."),
        (new(@"UNIQUE constraint failed: (\w+)\."), 2627, 14, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{0}'."),
        (new(@"NOT NULL constraint failed: (\w+)\.(\w+)"), 515, 16, "Cannot insert the value NULL into column '{1}', table 'dbo.{0}'; column does not allow nulls."),
        (new(@"(?:table|view|index) ""?([^"" ]+)""? already exists"), 2714, 16, "There is already an object named '{0}' in the database."),
        (new(@"near ""(.*)"": syntax error"), 102, 15, "Incorrect syntax near '{0}'."),
        (new(@"no such function: (\w+)"), 195, 15, "'{0}' is not a recognized built-in function name."),
        (new(@"incomplete input()"), 102, 15, "Incorrect syntax near the end of the statement."),
        (new(@"values were supplied()"), 213, 16, "Column name or number of supplied values does not match table definition."),
    };

    /// <summary>SQLite's error as SQL Server would have reported it.</summary>
    TSqlError SqlErr(string msg)
    {
        if (pending != null) { var p = pending; pending = null; return p; }
        msg ??= "unknown error";
        foreach (var (re, number, cls, text) in SqliteErrors)
        {
            var m = re.Match(msg);
            if (m.Success) return new TSqlError(number, string.Format(text, m.Groups.Cast<Group>().Skip(1).Select(g => g.Value).ToArray<object>()), cls);
        }
        return new TSqlError(50000, msg);
    }

    object Lookup(string name, Scope sc, Session s)
    {
        if (sc.Vars.TryGetValue(name, out var v)) return v.Value;
        // @@ERROR changes here only when an error reaches the client or sp_reset_connection runs.
        // It therefore keeps its number through later successful statements and stays unchanged
        // for an error caught by TRY, whereas SQL Server sets it after every statement.
        // @@SERVERNAME is always localhost, @@VERSION is a fixed text and @@FETCH_STATUS is always
        // -1 here.
        return name switch
        {
            "@__identity" => s.Identity, "@__scope_identity" => sc.ScopeIdentity, "@__rowcount" => s.RowCount, "@__error" => (long)s.Error,
            "@__trancount" => (long)s.TranCount, "@__spid" => (long)s.Spid, "@__dbname" => s.Database, "@__servername" => "localhost",
            "@__version" => "Microsoft SQL Server 2012 (stand-in on SQLite)", "@__fetch_status" => -1L,
            "@__error_message" => sc.ErrMsg, "@__error_number" => (long)sc.ErrNum,
            _ => throw new TSqlError(137, $"Must declare the scalar variable \"{name}\".", 15)
        };
    }

    Rows Run(string sql, Scope sc, Ctx c, bool metaOnly = false)
    {
        if (Program.Verbose) Console.Error.WriteLine("  sqlite: " + sql);
        pending = null;
        if (raw.sqlite3_prepare_v2(h, sql, out sqlite3_stmt st) != 0) { st?.Dispose(); throw SqlErr(raw.sqlite3_errmsg(h).utf8_to_string()); }
        try
        {
            int np = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= np; i++)
            {
                object v = Lookup(raw.sqlite3_bind_parameter_name(st, i).utf8_to_string(), sc, c.S);
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case long l: raw.sqlite3_bind_int64(st, i, l); break;
                    case double d: raw.sqlite3_bind_double(st, i, d); break;
                    case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                    default: raw.sqlite3_bind_text(st, i, Conv.Text(v)); break;
                }
            }
            int n = raw.sqlite3_column_count(st);
            var r = new Rows { Names = new string[n], Decl = new string[n], Table = new string[n], Origin = new string[n] };
            for (int i = 0; i < n; i++)
            {
                r.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                r.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                r.Table[i] = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                r.Origin[i] = raw.sqlite3_column_origin_name(st, i).utf8_to_string();
            }
            if (metaOnly) return r;
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => null
                    };
                r.Data.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw SqlErr(raw.sqlite3_errmsg(h).utf8_to_string());
            r.Changes = raw.sqlite3_changes(h);
            return r;
        }
        finally { raw.sqlite3_finalize(st); }
    }

    object Eval(List<Tok> t, int a, int b, Scope sc, Ctx c)
    {
        if (b <= a) throw new TSqlError(102, "Incorrect syntax: an expression is missing.", 15);
        var r = Run("SELECT " + Tr.Expr(t, a, b), sc, c);
        return r.Data.Count > 0 ? r.Data[0][0] : null;
    }

    bool Cond(List<Tok> t, Scope sc, Ctx c) =>
        Run("SELECT CASE WHEN (" + Tr.Expr(t, 0, t.Count) + ") THEN 1 ELSE 0 END", sc, c).Data[0][0] is long l && l == 1;

    // ---------------------------------------------------------------- entry points

    /// <summary>Runs one request under the lock and in one SQLite transaction (kept, as SQL
    /// Server keeps a batch's finished statements, when a later one fails).</summary>
    Ctx Request(Session s, TdsWriter w, Action<Ctx> body, Action<TSqlError> report)
    {
        // Requests of every session run one at a time under this lock, where SQL Server runs
        // sessions side by side, so one slow request holds up all other connections.
        lock (gate)
        {
            var c = new Ctx { S = s, W = w };
            Exec("BEGIN");
            try { body(c); }
            catch (Exception e) { Err(c, e); }
            finally { Exec("COMMIT"); }
            c.Errors.ForEach(report);
            return c;
        }
    }

    void Err(Ctx c, Exception ex)
    {
        if (ex is not TSqlError e) { Console.Error.WriteLine(ex); e = new TSqlError("Internal error of the stand-in: " + ex.Message); }
        c.W.Error(e); c.Error = true; c.S.Error = e.Number; c.Errors.Add(e);
    }

    static void Report(TSqlError e, string where) =>
        Console.Error.WriteLine($"error {e.Number}{(e.Proc != null ? " in " + e.Proc : "")} line {e.Line}: {e.Message}\n  {where}");

    static string Short(string s) { s = Regex.Replace(s, @"\s+", " ").Trim(); return s.Length > 300 ? s.Substring(0, 300) + "..." : s; }

    void RunText(string sql, Scope sc, Ctx c) => ExecList(Parser.Parse(Lexer.Lex(sql)), sc, c);

    public void Batch(Session s, string sql, TdsWriter w)
    {
        if (Program.Verbose) Console.Error.WriteLine($"[{s.Spid}] batch: {sql}");
        var c = Request(s, w, cx => RunText(sql, new Scope { Src = sql }, cx), e => Report(e, "in batch: " + Short(sql)));
        w.Done(0xFD, (ushort)(c.Error ? 2 : 0), 0, 0);
    }

    public void Rpc(Session s, string name, List<RpcParam> ps, TdsWriter w)
    {
        if (Program.Verbose) Console.Error.WriteLine($"[{s.Spid}] rpc {name}(" + string.Join(", ", ps.Select(p => $"{p.Name}={Conv.Text(p.Value)}")) + ")");
        long ret = 0; var outs = new List<(int ord, string name, Var v)>();
        var args = ps.Select(p => new Arg { Name = p.Name == "" ? null : p.Name, Value = p.Value, Output = p.Output, IsDefault = p.IsDefault }).ToList();
        var c = Request(s, w, cx =>
        {
            var nt = Lexer.Lex(name); int i = 0;
            string proc = Tr.Name(nt, ref i, nt.Count)[^1].Text;
            Scope sc;
            switch (proc.ToLowerInvariant())
            {
                case "sp_executesql": sc = ExecuteSql(args, cx, new Scope()); break;
                case "sp_reset_connection": s.Reset(); return;
                case "sp_addumpdevice": AddDumpDevice(args, new Scope(), cx); return;
                default: ret = Call(Proc(proc), args, cx, 0, out sc); break;
            }
            for (int k = 0; k < args.Count; k++)
                if (args[k].Output && args[k].Target != null) outs.Add((k, ps[k].Name, sc.Vars[args[k].Target]));
        }, e => Report(e, "in call of " + name));
        if (!c.Error)
        {
            w.ReturnStatus((int)ret);
            foreach (var (ord, n, v) in outs) w.ReturnValue(ord, n, v.Type, Conv.Wire(v.Value, v.Type));
        }
        w.Done(0xFE, (ushort)(c.Error ? 2 : 0), 0, 0);
    }

    /// <summary>--init: runs a script of batches separated by GO lines.</summary>
    void Script(string file)
    {
        var lines = File.ReadAllLines(file); var sb = new StringBuilder(); int start = 1, batches = 0, errors = 0;
        var s = new Session();
        void Flush(int next)
        {
            string text = sb.ToString();
            if (text.Trim().Length > 0)
            {
                batches++; int at = start;
                Request(s, new TdsWriter(), c => RunText(text, new Scope { Src = text }, c),
                    e => { errors++; Console.Error.WriteLine($"{file}:{at + Math.Max(0, e.Line - 1)}: error {e.Number}: {e.Message}"); });
            }
            sb.Clear(); start = next;
        }
        for (int i = 0; i < lines.Length; i++)
        {
            if (Regex.IsMatch(lines[i], @"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase)) Flush(i + 2);
            else sb.AppendLine(lines[i]);
        }
        Flush(lines.Length + 1);
        Console.WriteLine($"init: {file}: {batches} batches, {errors} errors");
    }

    // ---------------------------------------------------------------- the interpreter

    static int LineOf(string src, int pos) => src == null ? 0 : 1 + src.Take(pos).Count(ch => ch == '\n');

    Flow ExecList(List<Stmt> list, Scope sc, Ctx c)
    {
        foreach (var st in list)
        {
            Flow f;
            try { f = Exec(st, sc, c); }
            catch (TSqlError e) when (e.Soft && c.TryDepth == 0) { Err(c, e); continue; }
            if (f != Flow.Next) return f;
        }
        return Flow.Next;
    }

    Flow Exec(Stmt st, Scope sc, Ctx c)
    {
        switch (st)
        {
            case BlockStmt b: return ExecList(b.Body, sc, c);
            case IfStmt i:
                if (Cond(i.Cond, sc, c)) return Exec(i.Then, sc, c);
                return i.Else != null ? Exec(i.Else, sc, c) : Flow.Next;
            case WhileStmt w:
                for (int n = 0; Cond(w.Cond, sc, c); n++)
                {
                    // A WHILE loop stops with an error after ten million passes here; SQL Server
                    // sets no such limit.
                    if (n > 10_000_000) throw new TSqlError("WHILE loop ran too long.");
                    var f = Exec(w.Body, sc, c);
                    if (f == Flow.Break) break;
                    if (f == Flow.Return) return f;
                }
                return Flow.Next;
            case TryStmt ts:
                c.TryDepth++;
                try { return ExecList(ts.Try.Body, sc, c); }
                catch (TSqlError e) { sc.ErrMsg = e.Message; sc.ErrNum = e.Number; }
                finally { c.TryDepth--; }
                // ERROR_MESSAGE() and ERROR_NUMBER() keep the caught error after the CATCH block
                // ends here, where SQL Server gives NULL outside a CATCH block.
                return ExecList(ts.Catch.Body, sc, c);
            default:
                var s = (SimpleStmt)st;
                try { return Simple(s.T, sc, c); }
                catch (TSqlError e) { if (e.Line == 0) { e.Line = LineOf(sc.Src, s.Pos); e.Proc = sc.Proc; } throw; }
        }
    }

    void Done(Ctx c, Scope sc, ushort cmd, long count) =>
        c.W.Done(sc.InProc ? (byte)0xFF : (byte)0xFD, (ushort)(1 | (c.S.NoCount ? 0 : 0x10)), cmd, count);

    Flow Simple(List<Tok> t, Scope sc, Ctx c)
    {
        if (Program.Verbose) Console.Error.WriteLine("  stmt: " + Tr.Text(t, 0, t.Count));
        var k = t[0];
        switch (k.Kind == K.Word ? k.Up : "")
        {
            case "SELECT": Select(t, 0, sc, c); return Flow.Next;
            case "INSERT": case "UPDATE": case "DELETE": Dml(t, 0, sc, c); return Flow.Next;
            case "WITH": // common table expressions, then the statement that uses them
            {
                int m = 0, d = 0;
                for (int j = 1; j < t.Count && m == 0; j++)
                    if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
                    else if (d == 0 && (t[j].Is("SELECT") || t[j].Is("INSERT") || t[j].Is("UPDATE") || t[j].Is("DELETE"))) m = j;
                if (m == 0) throw new TSqlError(102, "Incorrect syntax near 'WITH'.", 15);
                if (t[m].Is("SELECT")) Select(t, m, sc, c); else Dml(t, m, sc, c);
                return Flow.Next;
            }
            case "DECLARE": Declare(t, sc, c); return Flow.Next;
            case "SET": Set(t, sc, c); return Flow.Next;
            case "EXEC": case "EXECUTE": ExecStmt(t, sc, c); return Flow.Next;
            case "RETURN": sc.Ret = t.Count > 1 ? Conv.To(Eval(t, 1, t.Count, sc, c), SqlType.Of(TT.Int)) : null; return Flow.Return;
            case "BREAK": return Flow.Break;
            case "CONTINUE": return Flow.Continue;
            // Here PRINT sends no message to the client, WAITFOR does not wait and USE does not
            // change the database. GRANT, DENY, REVOKE and DBCC also do nothing, unlike SQL
            // Server.
            case "PRINT": case "USE": case "GRANT": case "DENY": case "REVOKE": case "DBCC": case "WAITFOR": case "GO": return Flow.Next;
            // BEGIN TRAN only raises @@TRANCOUNT and COMMIT lowers it. ROLLBACK sets the count to
            // 0 but undoes nothing, since Request commits everything at its end; SQL Server would
            // discard the work done since BEGIN TRAN.
            case "BEGIN": c.S.TranCount++; return Flow.Next;
            case "COMMIT": if (c.S.TranCount > 0) c.S.TranCount--; return Flow.Next;
            case "ROLLBACK": c.S.TranCount = 0; return Flow.Next;
            case "RAISERROR": RaisError(t, sc, c); return Flow.Next;
            case "BACKUP": Backup(t, sc, c); return Flow.Next;
            case "THROW":
                // THROW with no arguments works anywhere here, giving the last caught error or
                // 50000, whereas SQL Server allows it only inside a CATCH block. The state
                // argument of THROW is not read.
                if (t.Count == 1) throw new TSqlError(sc.ErrNum == 0 ? 50000 : sc.ErrNum, sc.ErrMsg ?? "THROW");
                {
                    var a = Tr.Split(t, 1, t.Count);
                    throw new TSqlError((int)L(Eval(t, a[0].a, a[0].b, sc, c)), Conv.Text(Eval(t, a[1].a, a[1].b, sc, c)));
                }
            case "CREATE": case "ALTER": case "DROP": case "TRUNCATE": Ddl(t, sc, c); return Flow.Next;
            default: throw new TSqlError(102, $"Incorrect syntax near '{k.Text}'.", 15);
        }
    }

    void RaisError(List<Tok> t, Scope sc, Ctx c)
    {
        if (t.Count < 2 || !t[1].IsOp("(")) throw new TSqlError(102, "Incorrect syntax near 'RAISERROR'.", 15);
        int close = Tr.Match(t, 1); var a = Tr.Split(t, 2, close);
        var vals = a.Select(r => Eval(t, r.a, r.b, sc, c)).ToList();
        // A numeric message id gives the text "Error n" with number 50000 here, where SQL Server
        // looks the id up in sys.messages.
        string msg = vals[0] is string m ? m : $"Error {Conv.Text(vals[0])}"; int ai = 3;
        // Each % placeholder becomes the next argument's plain text, and flags, width and
        // precision, which SQL Server applies, are ignored.
        msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(?:\.\d+)?[lh]?([sdiuxXo])", _ => ai < vals.Count ? Conv.Text(vals[ai++]) : "(null)");
        int sev = vals.Count > 1 ? (int)L(vals[1]) : 16;
        // A severity of 10 or lower returns with no output here, where SQL Server sends the
        // message to the client as information.
        if (sev <= 10) return;
        throw new TSqlError(50000, msg, (byte)Math.Min(sev, 25)) { State = vals.Count > 2 ? (byte)L(vals[2]) : (byte)1, Soft = true };
    }

    Func<string, SqlType> VarType(Scope sc) => n => sc.Vars.TryGetValue(n, out var v) ? v.Type : null;

    void Select(List<Tok> t, int m, Scope sc, Ctx c)
    {
        var items = Tr.SelectList(t, m, out int ls, out int le);
        if (le < t.Count && t[le].Is("INTO")) throw new TSqlError("SELECT ... INTO is not supported by the stand-in.");
        var q = Tr.Rebuild(t, items, ls, le);
        string sql = Tr.Expr(q, 0, q.Count);
        if (items.Count > 0 && items[0].Var != null)
        {
            if (items.Any(x => x.Var == null))
                throw new TSqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
            var rows = Run(sql, sc, c);
            if (rows.Data.Count > 0) for (int i = 0; i < items.Count; i++) Assign(sc, items[i].Var, rows.Data[^1][i]);
            c.S.RowCount = rows.Data.Count;
            return;
        }
        var rs = Run(sql, sc, c, c.S.FmtOnly);
        // SET ROWCOUNT cuts only SELECT results here, after every row is read; SQL Server also
        // applies it to INSERT, UPDATE and DELETE.
        if (c.S.RowLimit > 0 && rs.Data.Count > c.S.RowLimit) rs.Data = rs.Data.Take((int)c.S.RowLimit).ToList();
        var cols = Columns(rs, t, items, sc, c.S.Browse);
        var typed = rs.Data.Select(r => cols.Select((col, i) => Conv.Wire(r[i], col.Type)).ToArray()).ToList();
        c.W.Result(cols, typed, c.S.Browse);
        c.S.RowCount = typed.Count;
        Done(c, sc, 0xC1, typed.Count);
    }

    /// <summary>The result's columns, named and typed as SQL Server would: by the declared type
    /// of a table column, else by the form of the expression, else by the values.</summary>
    Column[] Columns(Rows rs, List<Tok> t, List<Tr.Item> items, Scope sc, bool browse)
    {
        int n = rs.Names.Length; var names = (string[])rs.Names.Clone(); var hints = new SqlType[n];
        int first = items.FindIndex(x => x.Star), last = items.FindLastIndex(x => x.Star);
        for (int k = 0; k < items.Count; k++)
        {
            // items before the first * and after the last one are known columns
            int col = first < 0 ? (items.Count == n ? k : -1) : k < first ? k : k > last ? n - (items.Count - k) : -1;
            if (col < 0 || col >= n || items[k].Star) continue;
            if (items[k].Alias != null) names[col] = items[k].Alias; else if (!items[k].Plain) names[col] = "";
            hints[col] = Tr.Hint(t, items[k].A, items[k].B, VarType(sc));
        }
        var cols = new Column[n];
        for (int i = 0; i < n; i++)
        {
            var type = SqlType.Parse(rs.Decl[i]) ?? hints[i] ?? Infer(rs.Data, i);
            // DATE columns are reported as datetime here, where SQL Server reports date.
            if (type.T == TT.Date) type = SqlType.Of(TT.DateTime);
            // The nvarchar length reported here is the larger of the declared length and the
            // longest value returned, capped at 4000, with ntext past that or for an unbounded
            // length. For example, nvarchar(20) holding a 30-character value is reported as
            // nvarchar(30), while SQL Server always reports the declared length.
            if (type.T == TT.NVarChar)
            {
                int max = rs.Data.Select(r => r[i] == null ? 0 : Conv.Text(r[i]).Length).DefaultIfEmpty(0).Max();
                bool fix = type.Fixed;
                type = max > 4000 || type.Len < 0 ? SqlType.Of(TT.NText) : SqlType.Str(Math.Min(4000, Math.Max(type.Len, Math.Max(max, 1))));
                type.Fixed = fix;
            }
            var col = cols[i] = new Column { Name = names[i], Type = type, BaseTable = rs.Table[i], BaseColumn = rs.Origin[i] };
            if (browse && col.BaseTable != null &&
                raw.sqlite3_table_column_metadata(h, "main", col.BaseTable, col.BaseColumn, out _, out _, out _, out int pk, out int auto) == 0)
            {
                col.Key = pk != 0;
                col.Identity = auto != 0 || (pk != 0 && "INTEGER".Equals(rs.Decl[i], StringComparison.OrdinalIgnoreCase));
            }
        }
        return cols;
    }

    static SqlType Infer(List<object[]> rows, int i)
    {
        bool str = false, dbl = false, blob = false, big = false;
        foreach (var r in rows)
            switch (r[i])
            {
                case string: str = true; break;
                case double: dbl = true; break;
                case byte[]: blob = true; break;
                case long l: if (l > int.MaxValue || l < int.MinValue) big = true; break;
            }
        if (blob) return SqlType.Of(TT.Image);
        // an expression over a datetime column (MAX(d), ...) gives the text form datetimes are kept in
        if (str && !dbl && !big && rows.All(r => r[i] == null || r[i] is string s && DateText.IsMatch(s))) return SqlType.Of(TT.DateTime);
        if (str) return SqlType.Str(1);
        if (dbl) return SqlType.Of(TT.Float);
        return SqlType.Of(big ? TT.BigInt : TT.Int);
    }

    void Dml(List<Tok> t, int m, Scope sc, Ctx c)
    {
        var q = new List<Tok>(t);
        string kw = t[m].Up;
        if (kw == "DELETE" && q.Count > m + 1 && !q[m + 1].Is("FROM")) q.Insert(m + 1, new Tok { Kind = K.Word, Text = "FROM" });
        if (kw == "INSERT" && q.Count > m + 1 && !q[m + 1].Is("INTO")) q.Insert(m + 1, new Tok { Kind = K.Word, Text = "INTO" });
        if (q.Any(x => x.Is("EXEC") || x.Is("EXECUTE"))) throw new TSqlError("INSERT ... EXEC is not supported by the stand-in.");
        if (kw == "INSERT")
        {
            // Without a column list SQL Server leaves the identity column out; SQLite counts it.
            int j = m + 2; string table = Tr.Name(q, ref j, q.Count)[^1].Text;
            if (j < q.Count && (q[j].Is("VALUES") || q[j].Is("SELECT")))
            {
                var cols = Run($"SELECT name, type, pk FROM pragma_table_info({Tr.Quote(table)})", sc, c).Data;
                bool Ident(object[] x) => (long)x[2] == 1 && ((string)x[1]).Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
                if (cols.Any(Ident))
                {
                    var list = new List<Tok> { new() { Kind = K.Op, Text = "(" } };
                    foreach (var x in cols.Where(x => !Ident(x)))
                    { if (list.Count > 1) list.Add(new() { Kind = K.Op, Text = "," }); list.Add(new() { Kind = K.QWord, Text = (string)x[0] }); }
                    list.Add(new() { Kind = K.Op, Text = ")" });
                    q.InsertRange(j, list);
                }
            }
        }
        ushort cmd = kw switch { "INSERT" => 0xC3, "DELETE" => 0xC4, _ => 0xC5 };
        if (c.S.FmtOnly) return;
        var r = Run(Tr.Expr(q, 0, q.Count), sc, c);
        // Any INSERT that adds rows sets @@IDENTITY and SCOPE_IDENTITY() to SQLite's last rowid,
        // even for a table without an identity column, where SQL Server gives NULL.
        if (kw == "INSERT" && r.Changes > 0) c.S.Identity = sc.ScopeIdentity = raw.sqlite3_last_insert_rowid(h);
        c.S.RowCount = r.Changes;
        Done(c, sc, cmd, r.Changes);
    }

    void Assign(Scope sc, string name, object value)
    {
        if (!sc.Vars.TryGetValue(name, out var v)) throw new TSqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        v.Value = Conv.To(value, v.Type);
    }

    /// <summary>Reads "@name [AS] type [= default] [OUTPUT]" lists (DECLARE, procedure and
    /// sp_executesql parameters).</summary>
    static List<ParamDef> Params(List<Tok> t, int a, int b)
    {
        var r = new List<ParamDef>();
        foreach (var (x, y) in Tr.Split(t, a, b))
        {
            int i = x;
            if (i >= y || t[i].Kind != K.Var) throw new TSqlError(102, $"Incorrect syntax near '{(i < y ? t[i].Text : "")}'.", 15);
            var p = new ParamDef { Name = t[i++].Text };
            if (i < y && t[i].Is("AS")) i++;
            int ts = i; if (i < y) i++;
            if (i < y && t[i].IsOp("(")) i = Tr.Match(t, i) + 1;
            string tt = Tr.TypeText(t, ts, i);
            if (tt is "table" or "cursor") throw new TSqlError($"{tt} variables are not supported by the stand-in.");
            p.Type = SqlType.Parse(tt) ?? throw new TSqlError(2715, $"Column, parameter, or variable {p.Name}: Cannot find data type {tt}.");
            if (i < y && t[i].Is("VARYING")) i++;
            if (i < y && t[i].IsOp("="))
            {
                int ds = ++i;
                while (i < y && !(t[i].Is("OUT") || t[i].Is("OUTPUT") || t[i].Is("READONLY"))) i++;
                p.Default = t.GetRange(ds, i - ds);
            }
            if (i < y && (t[i].Is("OUT") || t[i].Is("OUTPUT"))) { p.Output = true; i++; }
            r.Add(p);
        }
        return r;
    }

    void Declare(List<Tok> t, Scope sc, Ctx c)
    {
        foreach (var p in Params(t, 1, t.Count))
            sc.Vars[p.Name] = new Var { Type = p.Type, Value = p.Default == null ? null : Conv.To(Eval(p.Default, 0, p.Default.Count, sc, c), p.Type) };
    }

    void Set(List<Tok> t, Scope sc, Ctx c)
    {
        if (t.Count >= 3 && t[1].Kind == K.Var)
        {
            string name = t[1].Text.ToLowerInvariant(), op = t[2].Text;
            if (op == "=") { Assign(sc, name, Eval(t, 3, t.Count, sc, c)); return; }
            if (op.Length == 2 && op[1] == '=')
            {
                var e = new List<Tok> { t[1], new Tok { Kind = K.Op, Text = op.Substring(0, 1) }, new Tok { Kind = K.Op, Text = "(" } };
                e.AddRange(t.Skip(3)); e.Add(new Tok { Kind = K.Op, Text = ")" });
                Assign(sc, name, Eval(e, 0, e.Count, sc, c)); return;
            }
            throw new TSqlError(102, $"Incorrect syntax near '{op}'.", 15);
        }
        if (t.Count < 2) throw new TSqlError(102, "Incorrect syntax near 'SET'.", 15);
        bool on = t.Count > 2 && t[^1].Is("ON");
        // Any other SET option, such as ANSI_NULLS, XACT_ABORT, DATEFIRST or LANGUAGE, is accepted
        // and does nothing here.
        switch (t[1].Up)
        {
            case "NOCOUNT": c.S.NoCount = on; break;
            case "FMTONLY": c.S.FmtOnly = on; break;
            case "NO_BROWSETABLE": c.S.Browse = on; break;
            case "ROWCOUNT": c.S.RowLimit = L(Eval(t, 2, t.Count, sc, c) ?? 0L); break;
        }
    }

    // ---------------------------------------------------------------- procedures and EXEC

    ProcDef Proc(string name)
    {
        if (procs.TryGetValue(name, out var p)) return p;
        var r = Run("SELECT def FROM __tsql_procs WHERE name = " + Tr.Quote(name), new Scope(), new Ctx { S = new Session() });
        if (r.Data.Count == 0) throw new TSqlError(2812, $"Could not find stored procedure '{name}'.");
        return procs[name] = ParseProc((string)r.Data[0][0]);
    }

    static ProcDef ParseProc(string src)
    {
        var t = Lexer.Lex(src); int i = 0;
        while (i < t.Count && !(t[i].Is("PROC") || t[i].Is("PROCEDURE"))) i++;
        i++;
        var p = new ProcDef { Src = src, Name = Tr.Name(t, ref i, t.Count)[^1].Text };
        if (i < t.Count && t[i].IsOp(";")) i += 2;
        int ps = i, asAt = -1, depth = 0;
        for (int j = i; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) depth++; else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && t[j].Is("AS") && t[j - 1].Kind != K.Var && !t[j - 1].Is("EXECUTE")) { asAt = j; break; }
        }
        if (asAt < 0) throw new TSqlError(156, "Incorrect syntax: AS is missing in CREATE PROCEDURE.", 15);
        int pe = asAt;
        for (int j = ps; j < asAt; j++) if (t[j].Is("WITH") || (t[j].Is("FOR") && j + 1 < asAt && t[j + 1].Is("REPLICATION"))) { pe = j; break; }
        if (pe > ps && t[ps].IsOp("(") && Tr.Match(t, ps) == pe - 1) { ps++; pe--; }
        if (pe > ps) p.Params = Params(t, ps, pe);
        p.Body = Parser.Parse(t, asAt + 1);
        return p;
    }

    long Call(ProcDef p, List<Arg> args, Ctx c, int depth, out Scope sc)
    {
        if (depth > 32) throw new TSqlError(217, "Maximum stored procedure nesting level exceeded (limit 32).");
        sc = new Scope { InProc = true, Proc = p.Name, Src = p.Src, Depth = depth };
        var given = new bool[p.Params.Count]; int pos = 0;
        foreach (var a in args)
        {
            string an = a.Name == null || a.Name.StartsWith("@") ? a.Name : "@" + a.Name;
            int k = an == null ? pos++ : p.Params.FindIndex(x => x.Name.Equals(an, StringComparison.OrdinalIgnoreCase));
            if (k < 0 || k >= p.Params.Count)
                throw a.Name == null ? new TSqlError(8144, $"Procedure or function {p.Name} has too many arguments specified.")
                                     : new TSqlError(8145, $"{a.Name} is not a parameter for procedure {p.Name}.");
            a.Target = p.Params[k].Name;
            if (a.IsDefault) continue;
            given[k] = true;
            sc.Vars[p.Params[k].Name] = new Var { Type = p.Params[k].Type, Value = Conv.To(a.Value, p.Params[k].Type) };
        }
        for (int k = 0; k < p.Params.Count; k++)
        {
            if (given[k]) continue;
            var d = p.Params[k];
            if (d.Default == null) throw new TSqlError(201, $"Procedure or function '{p.Name}' expects parameter '{d.Name}', which was not supplied.");
            sc.Vars[d.Name] = new Var { Type = d.Type, Value = Conv.To(Eval(d.Default, 0, d.Default.Count, new Scope(), c), d.Type) };
        }
        bool nocount = c.S.NoCount;
        try { ExecList(p.Body, sc, c); } finally { c.S.NoCount = nocount; }
        return sc.Ret is long r ? r : 0;
    }

    /// <summary>sp_executesql: statement, parameter declarations, then the parameters.</summary>
    Scope ExecuteSql(List<Arg> args, Ctx c, Scope caller)
    {
        if (args.Count == 0 || args[0].Value is not string sql) throw new TSqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
        var sc = new Scope { InProc = true, Src = sql, Depth = caller.Depth + 1 };
        var decl = args.Count > 1 && args[1].Value is string ds && ds.Trim().Length > 0 ? Lexer.Lex(ds) : new List<Tok>();
        var defs = decl.Count > 0 ? Params(decl, 0, decl.Count) : new List<ParamDef>();
        foreach (var d in defs) sc.Vars[d.Name] = new Var { Type = d.Type };
        for (int k = 2; k < args.Count; k++)
        {
            var a = args[k];
            var d = a.Name != null ? defs.Find(x => x.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) : k - 2 < defs.Count ? defs[k - 2] : null;
            if (d == null) throw new TSqlError(8145, $"{a.Name} is not a parameter for procedure sp_executesql.");
            a.Target = d.Name;
            if (!a.IsDefault) sc.Vars[d.Name].Value = Conv.To(a.Value, d.Type);
        }
        bool nocount = c.S.NoCount;
        try { RunText(sql, sc, c); } finally { c.S.NoCount = nocount; }
        return sc;
    }

    void ExecStmt(List<Tok> t, Scope sc, Ctx c)
    {
        int i = 1;
        if (i < t.Count && t[i].IsOp("("))
        {
            int close = Tr.Match(t, i);
            string sql = Conv.Text(Eval(t, i + 1, close, sc, c)) ?? "";
            var dyn = new Scope { InProc = sc.InProc, Src = sql, Depth = sc.Depth + 1 };
            bool nocount = c.S.NoCount;
            try { RunText(sql, dyn, c); } finally { c.S.NoCount = nocount; }
            return;
        }
        string retVar = null;
        if (i + 1 < t.Count && t[i].Kind == K.Var && t[i + 1].IsOp("=")) { retVar = t[i].Text.ToLowerInvariant(); i += 2; }
        if (i >= t.Count) throw new TSqlError(102, "Incorrect syntax near 'EXEC'.", 15);
        string name = t[i].Kind == K.Var ? Conv.Text(Lookup(t[i++].Text.ToLowerInvariant(), sc, c.S)) : Tr.Name(t, ref i, t.Count)[^1].Text;
        var args = new List<Arg>();
        if (i < t.Count)
            foreach (var (a0, b0) in Tr.Split(t, i, t.Count))
            {
                int a = a0, b = b0; var arg = new Arg();
                if (b - a >= 2 && t[a].Kind == K.Var && t[a + 1].IsOp("=")) { arg.Name = t[a].Text; a += 2; }
                if (b > a && (t[b - 1].Is("OUT") || t[b - 1].Is("OUTPUT"))) { arg.Output = true; b--; }
                if (b - a == 1 && t[a].Is("DEFAULT")) arg.IsDefault = true;
                else if (b - a == 1 && t[a].IsName && !t[a].Is("NULL")) arg.Value = t[a].Text; // T-SQL takes a bare word as a string
                else arg.Value = Eval(t, a, b, sc, c);
                if (arg.Output && b - a == 1 && t[a].Kind == K.Var) arg.Target = t[a].Text.ToLowerInvariant();
                args.Add(arg);
            }
        var targets = args.Select(x => x.Output ? x.Target : null).ToList();
        if (name.Equals("sp_addumpdevice", StringComparison.OrdinalIgnoreCase)) { AddDumpDevice(args, sc, c); return; }
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var inner = ExecuteSql(args, c, sc);
            for (int k = 2; k < args.Count; k++) if (targets[k] != null) Assign(sc, targets[k], inner.Vars[args[k].Target].Value);
            return;
        }
        var def = Proc(name);
        long ret = Call(def, args, c, sc.Depth + 1, out var ps);
        // An OUTPUT argument bound to a parameter not declared OUTPUT is silently not copied back
        // here, whereas SQL Server rejects such a call with an error.
        for (int k = 0; k < args.Count; k++)
            if (targets[k] != null && def.Params.Find(x => x.Name == args[k].Target)?.Output == true) Assign(sc, targets[k], ps.Vars[args[k].Target].Value);
        if (retVar != null) Assign(sc, retVar, ret);
    }

    // ---------------------------------------------------------------- backups

    /// <summary>sp_addumpdevice 'disk', logical name, file: names a backup file.</summary>
    void AddDumpDevice(List<Arg> args, Scope sc, Ctx c)
    {
        if (args.Count < 3) throw new TSqlError(201, "Procedure or function 'sp_addumpdevice' expects parameter '@physicalname', which was not supplied.");
        string name = Conv.Text(args[1].Value), path = Conv.Text(args[2].Value).Replace('\\', '/');
        if (Run("SELECT 1 FROM __tsql_devices WHERE name = " + Tr.Quote(name), sc, c).Data.Count > 0)
            throw new TSqlError(15026, $"Logical device '{name}' already exists.");
        Run($"INSERT INTO __tsql_devices(name, path) VALUES ({Tr.Quote(name)}, {Tr.Quote(path)})", sc, c);
    }

    /// <summary>BACKUP DATABASE name TO device | DISK = 'file': copies the SQLite file there.</summary>
    void Backup(List<Tok> t, Scope sc, Ctx c)
    {
        int to = t.FindIndex(x => x.Is("TO")), with = t.FindIndex(x => x.Is("WITH"));
        if (to < 0) throw new TSqlError(102, "Incorrect syntax near 'BACKUP'.", 15);
        int end = with < 0 ? t.Count : with, a = to + 1;
        string path;
        if (a + 1 < end && t[a].Is("DISK") && t[a + 1].IsOp("=")) path = Conv.Text(Eval(t, a + 2, end, sc, c)).Replace('\\', '/');
        else
        {
            string dev = end - a == 1 && t[a].IsName ? t[a].Text : Conv.Text(Eval(t, a, end, sc, c));
            var r = Run("SELECT path FROM __tsql_devices WHERE name = " + Tr.Quote(dev ?? ""), sc, c).Data;
            if (r.Count == 0) throw new TSqlError(3206, $"No entry in sysdevices for backup device '{dev}'. Update sysdevices and rerun statement.");
            path = (string)r[0][0];
        }
        // Any existing file is deleted and replaced, and WITH options such as INIT or NOINIT are
        // not read. SQL Server by default appends a new backup set to an existing file.
        if (File.Exists(path)) File.Delete(path);
        Exec("COMMIT");
        try { Exec("VACUUM INTO " + Tr.Quote(path)); } finally { Exec("BEGIN"); }
    }

    // ---------------------------------------------------------------- DDL

    static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    void Ddl(List<Tok> t, Scope sc, Ctx c)
    {
        string verb = t[0].Up; int i = 1;
        if (verb == "CREATE" && t.Count > 2 && t[1].Is("OR") && t[2].Is("ALTER")) { verb = "ALTER"; i = 3; }
        string what = i < t.Count ? t[i].Up : "";
        if (verb == "TRUNCATE")
        {
            i = 2; string tb = Tr.Name(t, ref i, t.Count)[^1].Text;
            // Deleting the sequence row makes the next identity value 1 here, even for a table
            // created with another seed, whereas SQL Server's TRUNCATE goes back to the declared
            // seed.
            Exec($"DELETE FROM {Q(tb)}; DELETE FROM sqlite_sequence WHERE name = {Tr.Quote(tb)}");
            return;
        }
        if (what is "PROC" or "PROCEDURE")
        {
            if (verb == "DROP")
            {
                DropList(t, i + 1, n =>
                {
                    if (Run("DELETE FROM __tsql_procs WHERE name = " + Tr.Quote(n), sc, c).Changes == 0)
                        throw new TSqlError(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.");
                    procs.Remove(n);
                });
                return;
            }
            string src = sc.Src.Substring(t[0].Pos);
            var def = ParseProc(src);
            bool exists = Run("SELECT 1 FROM __tsql_procs WHERE name = " + Tr.Quote(def.Name), sc, c).Data.Count > 0;
            if (verb == "CREATE" && exists) throw new TSqlError(2714, $"There is already an object named '{def.Name}' in the database.");
            Run($"INSERT OR REPLACE INTO __tsql_procs(name, def) VALUES ({Tr.Quote(def.Name)}, {Tr.Quote(src)})", sc, c);
            procs[def.Name] = def;
            return;
        }
        if (what == "VIEW")
        {
            if (verb == "DROP") { DropList(t, i + 1, n => Exec($"DROP VIEW {Q(n)}")); return; }
            i++; string name = Tr.Name(t, ref i, t.Count)[^1].Text; string cols = "";
            if (i < t.Count && t[i].IsOp("(")) { int e = Tr.Match(t, i); cols = " (" + Tr.Expr(t, i + 1, e, false) + ")"; i = e + 1; }
            while (i < t.Count && !t[i].Is("AS")) i++;
            var q = t.GetRange(i + 1, t.Count - i - 1);
            if (q.Count >= 3 && q[^3].Is("WITH") && q[^2].Is("CHECK") && q[^1].Is("OPTION")) q.RemoveRange(q.Count - 3, 3);
            var items = Tr.SelectList(q, 0, out int ls, out int le);
            q = Tr.Rebuild(q, items, ls, le);
            if (verb == "ALTER") Exec($"DROP VIEW IF EXISTS {Q(name)}");
            Exec($"CREATE VIEW {Q(name)}{cols} AS {Tr.Expr(q, 0, q.Count)}");
            return;
        }
        if (what == "TABLE")
        {
            i++;
            if (verb == "DROP") { DropList(t, i, n => Exec($"DROP TABLE {Q(n)}")); return; }
            string name = Tr.Name(t, ref i, t.Count)[^1].Text;
            if (verb == "CREATE") CreateTable(t, i, name);
            else AlterTable(t, i, name, sc, c);
            return;
        }
        if (what is "INDEX" or "UNIQUE" or "CLUSTERED" or "NONCLUSTERED")
        {
            bool unique = false;
            while (i < t.Count && !t[i].Is("INDEX")) { if (t[i].Is("UNIQUE")) unique = true; i++; }
            i++;
            if (verb == "DROP")
            {
                foreach (var (a, b) in Tr.Split(t, i, t.Count))
                {
                    var part = t.Skip(a).Take(b - a).ToList(); // "table.index" or "index ON table"
                    var names = part.Where(x => x.IsName && !x.Is("ON") && !x.Is("dbo")).Select(x => x.Text).ToList();
                    bool on = part.Any(x => x.Is("ON"));
                    string tb = on ? names[^1] : names[0], ix = on ? names[0] : names[^1];
                    // Dropping an index that does not exist passes silently here, where SQL Server
                    // raises an error.
                    Exec($"DROP INDEX IF EXISTS {Q(tb + "_" + ix)}");
                }
                return;
            }
            string idx = t[i++].Text;
            if (!t[i].Is("ON")) throw new TSqlError(102, $"Incorrect syntax near '{t[i].Text}'.", 15);
            i++; string tbl = Tr.Name(t, ref i, t.Count)[^1].Text; int close = Tr.Match(t, i);
            Exec($"CREATE {(unique ? "UNIQUE " : "")}INDEX {Q(tbl + "_" + idx)} ON {Q(tbl)} ({Tr.Expr(t, i + 1, close, false)})");
            return;
        }
        // DROP FUNCTION, TRIGGER and TYPE do nothing and raise no error here, even for a name that
        // does not exist. SQL Server drops the object or reports it missing.
        if (verb == "DROP" && what is "FUNCTION" or "TRIGGER" or "TYPE") return;
        throw new TSqlError($"{verb} {what} is not supported by the stand-in.");
    }

    static void DropList(List<Tok> t, int i, Action<string> drop)
    {
        bool ifExists = i + 1 < t.Count && t[i].Is("IF") && t[i + 1].Is("EXISTS");
        if (ifExists) i += 2;
        foreach (var (a, b) in Tr.Split(t, i, t.Count))
        {
            int k = a; string n = Tr.Name(t, ref k, b)[^1].Text;
            try { drop(n); } catch (TSqlError) when (ifExists) { }
        }
    }

    sealed class ColDef { public string Name, Sql; public bool Identity, Pk, Unique; public long Seed = 1; }

    /// <summary>Translates one column definition of CREATE/ALTER TABLE.</summary>
    static ColDef Column(List<Tok> t, int a, int b)
    {
        int k = a; var c = new ColDef { Name = t[k++].Text };
        if (k < b && t[k].Is("AS"))
        {
            int e = b; if (t[e - 1].Is("PERSISTED")) e--;
            c.Sql = $"{Q(c.Name)} AS ({Tr.Expr(t, k + 1, e, false)})"; return c;
        }
        int ts = k++; if (k < b && t[k].IsOp("(")) k = Tr.Match(t, k) + 1;
        string tt = Tr.TypeText(t, ts, k);
        // (max) types are declared as ntext or image here, so they are reported as those types
        // rather than as SQL Server's varchar(max), nvarchar(max) or varbinary(max).
        if (tt.Contains("(max)")) tt = tt.Contains("binary") ? "image" : "ntext";
        if (tt == "sysname") tt = "nvarchar(128)";
        var type = SqlType.Parse(tt) ?? throw new TSqlError(2715, $"Column, parameter, or variable #{c.Name}: Cannot find data type {tt}.");
        bool notNull = false; string def = null, coll = null;
        while (k < b)
        {
            var x = t[k];
            if (x.Is("IDENTITY"))
            {
                c.Identity = true; k++;
                if (k < b && t[k].IsOp("("))
                {
                    int e = Tr.Match(t, k);
                    // Only the seed is read, so the increment is ignored and SQLite always adds 1.
                    // IDENTITY(100, 10) gives 100, 101, 102 here and 100, 110, 120 in SQL Server.
                    if (e > k + 1) c.Seed = long.Parse(Tr.TypeText(t, k + 1, e).Split(',')[0]);
                    k = e + 1;
                }
            }
            else if (x.Is("NOT") && k + 1 < b && t[k + 1].Is("NULL")) { notNull = true; k += 2; }
            else if (x.Is("NOT") && k + 2 < b && t[k + 1].Is("FOR")) k += 3;
            else if (x.Is("NULL")) k++;
            else if (x.Is("CONSTRAINT")) k += 2;
            else if (x.Is("DEFAULT"))
            {
                int ds = ++k;
                if (k < b && t[k].IsOp("(")) k = Tr.Match(t, k) + 1;
                else { if (k < b && (t[k].IsOp("-") || t[k].IsOp("+"))) k++; k++; if (k < b && t[k].IsOp("(")) k = Tr.Match(t, k) + 1; }
                def = Tr.Expr(t, ds, k, false);
            }
            else if (x.Is("PRIMARY")) { c.Pk = true; k += 2; }
            else if (x.Is("UNIQUE")) { c.Unique = true; k++; }
            else if (x.Is("REFERENCES"))
            {
                // The referenced table, its columns and any ON DELETE or ON UPDATE actions are
                // read past and dropped. Foreign keys are therefore not enforced here, and neither
                // is a column CHECK below, unlike SQL Server.
                k++; Tr.Name(t, ref k, b); if (k < b && t[k].IsOp("(")) k = Tr.Match(t, k) + 1;
                while (k + 1 < b && t[k].Is("ON")) { k += 2; if (k < b && (t[k].Is("NO") || t[k].Is("SET"))) k++; k++; }
            }
            else if (x.Is("CHECK")) { k++; if (k < b && t[k].IsOp("(")) k = Tr.Match(t, k) + 1; }
            else if (x.Is("COLLATE")) { coll = t[k + 1].Text.ToUpperInvariant(); k += 2; }
            else if (x.Is("ROWGUIDCOL") || x.Is("SPARSE") || x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ASC") || x.Is("DESC")) k++;
            else throw new TSqlError(102, $"Incorrect syntax near '{x.Text}'.", 15);
        }
        if (c.Identity) { c.Sql = $"{Q(c.Name)} INTEGER PRIMARY KEY AUTOINCREMENT"; return c; }
        var sb = new StringBuilder($"{Q(c.Name)} {tt}");
        if (notNull) sb.Append(" NOT NULL");
        if (def != null) sb.Append($" DEFAULT ({def})");
        // Text columns use the TSQL collation (case-insensitive, trailing spaces ignored) unless
        // the named collation contains _BIN or _CS_, which gives SQLite's BINARY. Other rules of a
        // SQL Server collation, such as accent handling, are not applied.
        if (type.IsText) sb.Append(coll != null && (coll.Contains("_BIN") || coll.Contains("_CS_")) ? " COLLATE BINARY" : " COLLATE TSQL");
        c.Sql = sb.ToString();
        return c;
    }

    static List<string> KeyCols(List<Tok> t, ref int k, int b)
    {
        while (k < b && !t[k].IsOp("(")) k++;
        int e = Tr.Match(t, k);
        var cols = t.Skip(k + 1).Take(e - k - 1).Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).Select(x => x.Text).ToList();
        k = e + 1; return cols;
    }

    void CreateTable(List<Tok> t, int i, string name)
    {
        if (name.StartsWith("#")) throw new TSqlError("Temporary tables are not supported by the stand-in.");
        if (i >= t.Count || !t[i].IsOp("(")) throw new TSqlError(102, $"Incorrect syntax near '{name}'.", 15);
        int close = Tr.Match(t, i);
        var defs = new List<string>(); var pk = new List<string>(); var uniques = new List<List<string>>(); ColDef ident = null;
        foreach (var (a, b) in Tr.Split(t, i + 1, close))
        {
            int k = a;
            if (t[k].Is("CONSTRAINT")) k += 2;
            if (t[k].Is("PRIMARY")) { pk = KeyCols(t, ref k, b); continue; }
            if (t[k].Is("UNIQUE")) { uniques.Add(KeyCols(t, ref k, b)); continue; }
            // Table-level FOREIGN KEY, CHECK and INDEX entries are skipped, so none of them exists
            // or is enforced here, unlike SQL Server.
            if (t[k].Is("FOREIGN") || t[k].Is("CHECK") || t[k].Is("INDEX")) continue;
            var col = Column(t, a, b);
            if (col.Identity) ident = col;
            if (col.Pk && !col.Identity) pk = new List<string> { col.Name };
            if (col.Unique) uniques.Add(new List<string> { col.Name });
            defs.Add(col.Sql);
        }
        string Cols(List<string> l) => string.Join(", ", l.Select(Q));
        if (pk.Count > 0 && !(ident != null && pk.Count == 1 && pk[0].Equals(ident.Name, StringComparison.OrdinalIgnoreCase)))
            defs.Add((ident != null ? "UNIQUE (" : "PRIMARY KEY (") + Cols(pk) + ")");
        foreach (var u in uniques) defs.Add("UNIQUE (" + Cols(u) + ")");
        Exec($"CREATE TABLE {Q(name)} ({string.Join(", ", defs)})");
        if (ident != null && ident.Seed != 1) Exec($"INSERT INTO sqlite_sequence(name, seq) VALUES ({Tr.Quote(name)}, {ident.Seed - 1})");
        Triggers(name);
    }

    void AlterTable(List<Tok> t, int i, string name, Scope sc, Ctx c)
    {
        if (i + 1 < t.Count && t[i].Is("WITH") && (t[i + 1].Is("CHECK") || t[i + 1].Is("NOCHECK"))) i += 2;
        if (i < t.Count && (t[i].Is("CHECK") || t[i].Is("NOCHECK"))) return;
        if (i < t.Count && t[i].Is("ADD"))
        {
            foreach (var (a, b) in Tr.Split(t, i + 1, t.Count))
            {
                int k = a;
                if (t[k].Is("CONSTRAINT")) k += 2;
                if (t[k].Is("PRIMARY") || t[k].Is("UNIQUE"))
                {
                    var cols = KeyCols(t, ref k, b);
                    Exec($"CREATE UNIQUE INDEX {Q(name + "_" + string.Join("_", cols))} ON {Q(name)} ({string.Join(", ", cols.Select(Q))})");
                    continue;
                }
                if (t[k].Is("FOREIGN") || t[k].Is("CHECK")) continue;
                if (t[k].Is("DEFAULT")) throw new TSqlError("ALTER TABLE ... ADD DEFAULT ... FOR is not supported by the stand-in: put the DEFAULT in CREATE TABLE.");
                Exec($"ALTER TABLE {Q(name)} ADD COLUMN {Column(t, a, b).Sql}");
            }
            Triggers(name); return;
        }
        // DROP CONSTRAINT does nothing here, so a unique index made by ADD CONSTRAINT stays,
        // whereas SQL Server removes the constraint.
        if (i + 1 < t.Count && t[i].Is("DROP") && t[i + 1].Is("CONSTRAINT")) return;
        if (i + 1 < t.Count && t[i].Is("DROP") && t[i + 1].Is("COLUMN"))
        {
            foreach (var (a, b) in Tr.Split(t, i + 2, t.Count)) Exec($"ALTER TABLE {Q(name)} DROP COLUMN {Q(t[a].Text)}");
            Triggers(name); return;
        }
        throw new TSqlError("This ALTER TABLE is not supported by the stand-in.");
    }

    /// <summary>SQLite keeps whatever it is given; these triggers convert what is written to
    /// non-text columns the way SQL Server would (dates to one text form, '' to 0, ...), and
    /// fail as SQL Server would on values that don't convert.</summary>
    void Triggers(string table)
    {
        var cols = Run($"SELECT name, type, pk FROM pragma_table_info({Tr.Quote(table)})", new Scope(), new Ctx { S = new Session() }).Data;
        var set = cols.Where(r => (long)r[2] == 0 && SqlType.Parse((string)r[1]) is { IsText: false })
                      .Select(r => $"{Q((string)r[0])} = tsql_norm({Q((string)r[0])}, {Tr.Quote((string)r[1])})").ToList();
        Exec($"DROP TRIGGER IF EXISTS {Q("__tsql_i_" + table)}; DROP TRIGGER IF EXISTS {Q("__tsql_u_" + table)};");
        if (set.Count == 0) return;
        string body = $"BEGIN UPDATE {Q(table)} SET {string.Join(", ", set)} WHERE rowid = NEW.rowid; END";
        Exec($"CREATE TRIGGER {Q("__tsql_i_" + table)} AFTER INSERT ON {Q(table)} {body};" +
             $"CREATE TRIGGER {Q("__tsql_u_" + table)} AFTER UPDATE ON {Q(table)} {body};");
    }
}

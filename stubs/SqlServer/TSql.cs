// A stand-in for SQL Server used to run the site on Linux: the T-SQL side of it. SQL Server's
// types and conversions, a T-SQL lexer, a statement parser (batches, procedure bodies) and the
// translator of T-SQL expressions and queries into SQLite's dialect.
using System.Globalization;
using System.Text;

namespace SqlServerStub;

sealed class TSqlError : Exception
{
    public int Number; public byte Class, State = 1; public int Line; public string Proc; public bool Soft;
    public TSqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
    public TSqlError(string msg) : this(50000, msg) { }
}

enum TT { Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, Money, SmallMoney, DateTime, SmallDateTime, Date, NVarChar, NText, Image, VarBinary, Guid }

/// <summary>A SQL Server data type, parsed from a declaration such as "decimal(18,2)".</summary>
sealed class SqlType
{
    public TT T; public int Len; public byte P, S; public bool Fixed; public string Name;
    public static SqlType Of(TT t) => new() { T = t, Name = t.ToString().ToLowerInvariant() };
    public static SqlType IntOfSize(int n) => Of(n == 1 ? TT.TinyInt : n == 2 ? TT.SmallInt : n == 8 ? TT.BigInt : TT.Int);
    public static SqlType Dec(int p, int s) => new() { T = TT.Decimal, P = (byte)Math.Clamp(p, 1, 38), S = (byte)Math.Clamp(s, 0, 38), Name = "numeric" };
    public static SqlType Str(int len, bool fixedLen = false) => new() { T = len < 0 || len > 4000 ? TT.NText : TT.NVarChar, Len = len, Fixed = fixedLen, Name = "varchar" };
    public bool IsText => T is TT.NVarChar or TT.NText;
    public int Size => T switch
    {
        TT.Int => 4, TT.BigInt => 8, TT.SmallInt => 2, TT.TinyInt => 1, TT.Float => 8, TT.Real => 4, TT.Money => 8,
        TT.SmallMoney => 4, TT.DateTime or TT.Date => 8, TT.SmallDateTime => 4,
        TT.Decimal => P <= 9 ? 5 : P <= 19 ? 9 : P <= 28 ? 13 : 17, _ => 0
    };

    /// <summary>Parses a declared type; null where it is no SQL Server type. In CONVERT and CAST
    /// a (var)char without a length is 30 long, elsewhere 1.</summary>
    public static SqlType Parse(string decl, int defaultLen = 1)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        string s = decl.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "").Replace(" ", "");
        if (s.StartsWith("national")) s = "n" + s.Substring(8);
        int p = s.IndexOf('('); string name = p < 0 ? s : s.Substring(0, p);
        string[] args = p < 0 ? Array.Empty<string>() : s.Substring(p + 1).TrimEnd(')').Split(',');
        int Arg(int i, int def) => args.Length > i && int.TryParse(args[i], out int v) ? v : args.Length > i && args[i] == "max" ? -1 : def;
        SqlType r = name switch
        {
            "int" or "integer" => Of(TT.Int), "bigint" => Of(TT.BigInt), "smallint" => Of(TT.SmallInt), "tinyint" => Of(TT.TinyInt),
            "bit" => Of(TT.Bit), "real" => Of(TT.Real), "float" or "double" or "doubleprecision" => Arg(0, 53) <= 24 ? Of(TT.Real) : Of(TT.Float),
            "decimal" or "numeric" or "dec" => Dec(Arg(0, 18), Arg(1, 0)),
            "money" => Of(TT.Money), "smallmoney" => Of(TT.SmallMoney),
            "datetime" or "datetime2" or "datetimeoffset" => Of(TT.DateTime), "smalldatetime" => Of(TT.SmallDateTime), "date" => Of(TT.Date),
            "char" or "nchar" or "character" => Str(Arg(0, defaultLen), true),
            "varchar" or "nvarchar" or "charactervarying" or "ncharvarying" => Str(Arg(0, defaultLen)),
            "sysname" => Str(128), "time" => Str(16), "nvarchar_max" => Str(-1),
            "text" or "ntext" or "xml" => Of(TT.NText), "image" => Of(TT.Image),
            "binary" or "varbinary" or "timestamp" or "rowversion" => Of(TT.VarBinary),
            "uniqueidentifier" => Of(TT.Guid),
            _ => null
        };
        if (r != null) r.Name = name;
        return r;
    }
}

/// <summary>SQL Server's conversions between the values SQLite holds (long, double, string,
/// byte[]) and the declared types; datetimes are kept as 'yyyy-MM-dd HH:mm:ss.fff' text.</summary>
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>The text form datetimes are kept in, at datetime's precision of 1/300 second
    /// (so what the client reads back compares equal to what is stored).</summary>
    public static string FormatDate(DateTime d)
    {
        long t300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
        return d.Date.AddMilliseconds(Math.Round(t300 * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    }

    static readonly string[] Formats =
        { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" };

    public static bool ParseDate(string s, out DateTime d)
    {
        if (!ParseDate0(s.Trim(), out d)) return false;
        if (d.Year == 1) d = new DateTime(1900, 1, 1) + d.TimeOfDay; // a time alone is on 1900-01-01
        return true;
    }

    static bool ParseDate0(string s, out DateTime d)
    {
        if (DateTime.TryParseExact(s, Formats, Inv, DateTimeStyles.None, out d)) return true;
        const DateTimeStyles st = DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault;
        return DateTime.TryParse(s, Inv, st, out d) || DateTime.TryParse(s.Replace('年', '-').Replace('月', '-').Replace("日", ""), Inv, st, out d);
    }

    public static DateTime ToDate(object v)
    {
        switch (v)
        {
            case string s: if (ParseDate(s, out var d)) return d; break;
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double f: return new DateTime(1900, 1, 1).AddDays(f);
        }
        throw new TSqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static string Num(double d) =>
        d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString(Inv) : d.ToString("0.###############", Inv);

    public static string Text(object v) => v switch
    {
        null => null, string s => s, long l => l.ToString(Inv), double d => Num(d), byte[] b => Encoding.UTF8.GetString(b),
        _ => Convert.ToString(v, Inv)
    };

    static string Kind(object v) => v is string ? "varchar" : v is double ? "float" : "int";

    static double ToDouble(object v, string target)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case string s:
                s = s.Trim();
                if (s.Length == 0 && target != "numeric") return 0;
                if (double.TryParse(s.TrimStart('$', '¥'), NumberStyles.Float, Inv, out var r)) return r;
                break;
        }
        throw new TSqlError(8114, $"Error converting data type {Kind(v)} to {target}.");
    }

    /// <summary>Converts a value to a declared type, the way SQL Server's CONVERT would, and
    /// returns what SQLite keeps for it.</summary>
    public static object To(object v, SqlType t, int style = -1)
    {
        if (v == null || t == null) return v;
        switch (t.T)
        {
            // No range check follows: a value too large for int, smallint or tinyint (300 to
            // tinyint, say) is returned unchanged in this stub, where SQL Server raises an
            // arithmetic overflow error.
            case TT.Int: case TT.BigInt: case TT.SmallInt: case TT.TinyInt:
                switch (v)
                {
                    case long: return v;
                    case double d: return (long)Math.Truncate(d);
                    case string s:
                        s = s.Trim();
                        if (s.Length == 0) return 0L;
                        if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                        throw new TSqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type {t.Name}.");
                }
                break;
            case TT.Bit:
                switch (v)
                {
                    case long l: return l != 0 ? 1L : 0L;
                    case double d: return d != 0 ? 1L : 0L;
                    case string s:
                        s = s.Trim();
                        if (s.Length == 0 || s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                        if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                        if (double.TryParse(s, NumberStyles.Float, Inv, out var x)) return x != 0 ? 1L : 0L;
                        throw new TSqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type bit.");
                }
                break;
            case TT.Float: case TT.Real: return ToDouble(v, "float");
            case TT.Decimal: case TT.Money: case TT.SmallMoney:
            {
                // Decimal, money and smallmoney values are held as a double rounded to the scale,
                // at most 15 places here. Precision and range are never checked, so digits beyond
                // a double's 15 to 17 are lost and an oversized value raises no overflow. SQL
                // Server keeps exact decimals of up to 38 digits and raises an arithmetic overflow
                // error.
                double d = Math.Round(ToDouble(v, "numeric"), t.T == TT.Decimal ? Math.Min((int)t.S, 15) : 4, MidpointRounding.AwayFromZero);
                return t.T == TT.Decimal && t.S == 0 && Math.Abs(d) < 9e18 ? (object)(long)d : d;
            }
            case TT.DateTime: case TT.SmallDateTime: case TT.Date:
            {
                var d = ToDate(v);
                if (t.T == TT.Date) d = d.Date;
                if (t.T == TT.SmallDateTime) d = d.Date.AddMinutes(Math.Round((d - d.Date).TotalMinutes));
                return FormatDate(d);
            }
            case TT.Guid:
                if (v is byte[] gb && gb.Length == 16) return new Guid(gb).ToString().ToUpperInvariant();
                if (v is string gs && Guid.TryParse(gs, out var g)) return g.ToString().ToUpperInvariant();
                throw new TSqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
            case TT.Image: case TT.VarBinary:
                return v is byte[] ? v : Encoding.UTF8.GetBytes(Text(v));
            case TT.NVarChar: case TT.NText:
            {
                string s = style >= 0 && v is string ds && ParseDate(ds, out var dt) ? DateStyle(dt, style) : Text(v);
                if (t.Len > 0 && s.Length > t.Len) s = s.Substring(0, t.Len);
                if (t.Fixed && t.Len > 0 && s.Length < t.Len) s = s.PadRight(t.Len);
                return s;
            }
        }
        return v;
    }

    /// <summary>
    /// Only the styles listed here have formats of their own. Any other style, such as 10 or 110
    /// (mm-dd-yy and mm-dd-yyyy in SQL Server), falls back to the default style's "mon dd yyyy
    /// hh:miAM" text, unlike SQL Server, which has a distinct format for each style it accepts.
    /// </summary>
    static string DateStyle(DateTime d, int style) => (style % 100) switch
    {
        1 => d.ToString(style > 100 ? "MM/dd/yyyy" : "MM/dd/yy", Inv), 2 => d.ToString(style > 100 ? "yyyy.MM.dd" : "yy.MM.dd", Inv),
        3 => d.ToString(style > 100 ? "dd/MM/yyyy" : "dd/MM/yy", Inv), 4 => d.ToString(style > 100 ? "dd.MM.yyyy" : "dd.MM.yy", Inv),
        5 => d.ToString(style > 100 ? "dd-MM-yyyy" : "dd-MM-yy", Inv), 8 => d.ToString("HH:mm:ss", Inv),
        11 => d.ToString(style > 100 ? "yyyy/MM/dd" : "yy/MM/dd", Inv), 12 => d.ToString(style > 100 ? "yyyyMMdd" : "yyMMdd", Inv),
        20 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 => FormatDate(d), 23 => d.ToString("yyyy-MM-dd", Inv),
        26 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => d.ToString("MMM ", Inv) + d.Day.ToString().PadLeft(2) + d.ToString(" yyyy ", Inv) + d.ToString("h:mmtt", Inv).PadLeft(7)
    };

    /// <summary>Converts a SQLite value to what the TDS writer sends for a column type.</summary>
    public static object Wire(object v, SqlType t)
    {
        v = To(v, t);
        if (v == null) return null;
        return t.T switch
        {
            TT.Decimal or TT.Money or TT.SmallMoney => v is long l ? (decimal)l : (decimal)(double)v,
            TT.DateTime or TT.SmallDateTime or TT.Date => ToDate(v),
            TT.Guid => Guid.Parse((string)v),
            _ => v
        };
    }
}

enum K { Word, QWord, Str, Num, Var, Sys, Op, Bin }

sealed class Tok
{
    public K Kind; public string Text; public int Pos, End;
    public bool Is(string w) => Kind == K.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => Kind == K.Op && Text == o;
    public bool IsName => Kind is K.Word or K.QWord;
    public string Up => Text.ToUpperInvariant();
    public override string ToString() => Text;
}

static class Lexer
{
    static bool IdStart(char c) => char.IsLetter(c) || c == '_' || c == '#' || (c > 127 && !char.IsWhiteSpace(c) && c != '\uFEFF');
    static bool IdChar(char c) => IdStart(c) || char.IsDigit(c) || c == '$' || c == '@';

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c) || c == '\uFEFF') { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (depth > 0 && i < n);
                continue;
            }
            int st = i; var t = new Tok { Pos = st };
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new TSqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.", 15);
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                t.Kind = K.Str; t.Text = sb.ToString();
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new TSqlError(105, "Unclosed quotation mark.", 15);
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                t.Kind = K.QWord; t.Text = sb.ToString();
            }
            else if (c == '@')
            {
                bool sys = i + 1 < n && s[i + 1] == '@'; i += sys ? 2 : 1;
                while (i < n && IdChar(s[i])) i++;
                t.Kind = sys ? K.Sys : K.Var; t.Text = s.Substring(st, i - st);
            }
            else if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                t.Kind = K.Bin; t.Text = s.Substring(st + 2, i - st - 2);
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && char.IsDigit(s[i])) i++;
                if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                t.Kind = K.Num; t.Text = s.Substring(st, i - st);
            }
            else if (IdStart(c))
            {
                while (i < n && IdChar(s[i])) i++;
                t.Kind = K.Word; t.Text = s.Substring(st, i - st);
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                t.Kind = K.Op;
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=" or "%=" or "&=" or "|=" or "^=") { t.Text = two; i += 2; }
                else { t.Text = c.ToString(); i++; }
            }
            t.End = i; r.Add(t);
        }
        return r;
    }
}

abstract class Stmt { public int Pos; }
sealed class SimpleStmt : Stmt { public List<Tok> T; }
sealed class BlockStmt : Stmt { public List<Stmt> Body = new(); }
sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
sealed class TryStmt : Stmt { public BlockStmt Try, Catch; }

/// <summary>Splits T-SQL into statements. T-SQL needs no semicolons, so a statement ends where
/// a keyword that can only start the next one appears outside parentheses.</summary>
sealed class Parser
{
    static readonly HashSet<string> StartKw = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "WHILE", "RETURN", "EXEC", "EXECUTE",
        "PRINT", "CREATE", "DROP", "ALTER", "TRUNCATE", "RAISERROR", "THROW", "BREAK", "CONTINUE", "USE", "COMMIT", "ROLLBACK",
        "WAITFOR", "GRANT", "DENY", "REVOKE", "DBCC", "BACKUP", "RESTORE"
    };
    readonly List<Tok> t; int i; readonly int end;
    Parser(List<Tok> toks, int from, int to) { t = toks; i = from; end = to; }

    public static List<Stmt> Parse(List<Tok> toks, int from = 0, int to = -1)
    {
        var p = new Parser(toks, from, to < 0 ? toks.Count : to); var r = new List<Stmt>();
        // A batch may start with a bare procedure name: "name args" runs it.
        if (p.i < p.end && p.t[p.i].IsName && !StartKw.Contains(p.t[p.i].Text) && !p.t[p.i].Is("WITH") && !(p.i + 1 < p.end && p.t[p.i + 1].IsOp(":")))
        {
            var s = p.Collect(); s.T.Insert(0, new Tok { Kind = K.Word, Text = "EXEC", Pos = s.Pos }); r.Add(s);
        }
        while (true) { p.SkipSemis(); if (p.i >= p.end) break; r.Add(p.Statement()); }
        return r;
    }

    void SkipSemis() { while (i < end && t[i].IsOp(";")) i++; }
    Tok Peek(int k = 0) => i + k < end ? t[i + k] : null;
    static TSqlError Syntax(Tok k) => new(102, $"Incorrect syntax near '{k?.Text ?? "end of batch"}'.", 15);

    Stmt Statement()
    {
        SkipSemis();
        var k = Peek(); if (k == null) throw Syntax(null);
        int pos = k.Pos;
        if (k.Is("BEGIN"))
        {
            var n = Peek(1);
            if (n != null && (n.Is("TRAN") || n.Is("TRANSACTION") || n.Is("DISTRIBUTED"))) return Collect();
            if (n != null && n.Is("TRY"))
            {
                i += 2; var ts = new TryStmt { Pos = pos, Try = Block("TRY") };
                if (!(Peek()?.Is("BEGIN") == true && Peek(1)?.Is("CATCH") == true)) throw Syntax(Peek());
                i += 2; ts.Catch = Block("CATCH"); return ts;
            }
            i++; return Block(null);
        }
        if (k.Is("IF") || k.Is("WHILE"))
        {
            i++; var cond = Cond(); if (cond.Count == 0) throw Syntax(Peek());
            var body = Statement();
            if (k.Is("WHILE")) return new WhileStmt { Pos = pos, Cond = cond, Body = body };
            var st = new IfStmt { Pos = pos, Cond = cond, Then = body };
            SkipSemis();
            if (Peek()?.Is("ELSE") == true) { i++; st.Else = Statement(); }
            return st;
        }
        if (k.Is("ELSE") || k.Is("END")) throw Syntax(k);
        if ((k.Is("CREATE") || k.Is("ALTER")) && Peek(1) != null)
        {
            int j = 1; if (Peek(1).Is("OR") && Peek(2)?.Is("ALTER") == true) j = 3;
            var w = Peek(j);
            if (w != null && (w.Is("PROC") || w.Is("PROCEDURE") || w.Is("VIEW") || w.Is("FUNCTION") || w.Is("TRIGGER")))
            {
                var all = t.GetRange(i, end - i); i = end; return new SimpleStmt { Pos = pos, T = all };
            }
        }
        return Collect();
    }

    BlockStmt Block(string tail)
    {
        var b = new BlockStmt { Pos = Peek()?.Pos ?? 0 };
        while (true)
        {
            SkipSemis();
            var k = Peek(); if (k == null) throw Syntax(null);
            if (k.Is("END")) { i++; if (tail != null) { if (Peek()?.Is(tail) != true) throw Syntax(Peek()); i++; } return b; }
            b.Body.Add(Statement());
        }
    }

    List<Tok> Cond()
    {
        int st = i, depth = 0, cases = 0;
        for (; i < end; i++)
        {
            var k = t[i];
            if (k.IsOp("(")) depth++;
            else if (k.IsOp(")")) depth--;
            else if (depth == 0 && k.Kind == K.Word)
            {
                if (k.Is("CASE")) cases++;
                else if (k.Is("END") && cases > 0) cases--;
                else if (cases == 0 && StartKw.Contains(k.Text) && !(i > st && t[i - 1].IsOp("."))) break;
            }
        }
        return t.GetRange(st, i - st);
    }

    SimpleStmt Collect()
    {
        int st = i; var first = t[i]; string kw = first.Kind == K.Word ? first.Up : "";
        bool values = false, select = kw == "SELECT", set = false;
        int depth = 0, cases = 0; i++;
        for (; i < end; i++)
        {
            var k = t[i];
            if (k.IsOp("(")) { depth++; continue; }
            if (k.IsOp(")")) { depth--; continue; }
            if (depth > 0) continue;
            if (k.IsOp(";")) break;
            if (k.Kind != K.Word) continue;
            string u = k.Up; var prev = t[i - 1];
            if (u == "CASE") { cases++; continue; }
            if (u == "END" && cases > 0) { cases--; continue; }
            if (cases > 0) continue;
            if (StartKw.Contains(u) && !prev.IsOp("."))
            {
                bool cont = u switch
                {
                    "SELECT" => (kw == "INSERT" && !values && !select) || (kw == "WITH" && !select) ||
                                prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"),
                    "SET" => (kw == "UPDATE" || (kw == "WITH" && select)) && !set,
                    "EXEC" or "EXECUTE" => kw == "INSERT" && !values && !select,
                    "INSERT" => kw == "WITH" && !select,
                    "DELETE" or "UPDATE" => prev.Is("ON") || (kw == "WITH" && !select),
                    _ => false
                };
                if (!cont) break;
            }
            if (u == "VALUES") values = true; else if (u == "SET") set = true;
            else if (u == "SELECT" || (kw == "WITH" && u is "INSERT" or "UPDATE" or "DELETE")) select = true;
        }
        var r = new SimpleStmt { Pos = first.Pos, T = t.GetRange(st, i - st) };
        return r;
    }
}

/// <summary>Translates T-SQL expressions and queries into SQLite SQL.</summary>
static class Tr
{
    public static readonly HashSet<string> Kw = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "BETWEEN", "LIKE", "IN", "IS", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT",
        "OUTER", "CROSS", "FULL", "THEN", "ELSE", "WHEN", "CASE", "END", "ORDER", "GROUP", "BY", "HAVING", "UNION", "ALL", "DISTINCT",
        "TOP", "SET", "VALUES", "INTO", "INSERT", "UPDATE", "DELETE", "ASC", "DESC", "EXISTS", "ESCAPE", "COLLATE", "PERCENT", "WITH",
        "TIES", "EXCEPT", "INTERSECT", "ANY", "SOME", "DEFAULT", "OUTPUT", "LIMIT", "OFFSET"
    };
    public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    enum A { Operand, Add, Mul, Key, Other }
    sealed record Atom(A Kind, string Text);

    public static int Match(List<Tok> t, int open)
    {
        int depth = 0;
        for (int j = open; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")") && --depth == 0) return j;
        }
        throw new TSqlError(102, "Incorrect syntax near '('.", 15);
    }

    /// <summary>Splits [a,b) at commas outside parentheses.</summary>
    public static List<(int a, int b)> Split(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); int depth = 0, st = a;
        for (int j = a; j < b; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && t[j].IsOp(",")) { r.Add((st, j)); st = j + 1; }
        }
        if (b > st || r.Count > 0) r.Add((st, b));
        return r;
    }

    public static string Quote(string s) => "'" + s.Replace("'", "''") + "'";
    public static string Ident(Tok k) => k.Kind == K.QWord ? "\"" + k.Text.Replace("\"", "\"\"") + "\"" : k.Text;
    public static string Text(List<Tok> t, int a, int b) => string.Join(" ", t.Skip(a).Take(b - a).Select(k => k.Kind == K.Str ? Quote(k.Text) : k.Text));

    /// <summary>Reads a dotted name at i, dropping the schema (dbo) and database parts.</summary>
    public static List<Tok> Name(List<Tok> t, ref int i, int b)
    {
        var parts = new List<Tok> { t[i++] };
        while (i + 1 < b && t[i].IsOp(".") && (t[i + 1].IsName || t[i + 1].IsOp("*") || t[i + 1].IsOp(".")))
        {
            if (t[i + 1].IsOp(".")) { i++; continue; }
            parts.Add(t[i + 1]); i += 2;
        }
        while (parts.Count > 2) parts.RemoveAt(0); // database.schema.table
        if (parts.Count == 2 && parts[0].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
        return parts;
    }

    public static string TypeText(List<Tok> t, int a, int b) =>
        string.Concat(t.Skip(a).Take(b - a).Select(k => k.Text)).ToLowerInvariant();

    public static string SysVar(string name)
    {
        string n = name.Substring(2).ToLowerInvariant();
        return n switch
        {
            "identity" or "rowcount" or "error" or "trancount" or "version" or "spid" or "servername" or "fetch_status" => "@__" + n,
            "datefirst" => "7",
            _ => throw new TSqlError(137, $"Must declare the scalar variable \"{name}\".", 15)
        };
    }

    /// <summary>Translates the tokens [a,b): an expression, a query or a whole statement.
    /// lit adds SQL Server's case-insensitive collation to string literals and variables.</summary>
    public static string Expr(List<Tok> t, int a, int b, bool lit = true)
    {
        var atoms = new List<Atom>(); int i = a;
        string Col(string s) => lit ? s + " COLLATE TSQL" : s;
        while (i < b)
        {
            var k = t[i];
            if (k.IsOp("("))
            {
                int j = Match(t, i); if (j >= b) throw new TSqlError(102, "Incorrect syntax near '('.", 15);
                atoms.Add(new(A.Operand, "(" + Expr(t, i + 1, j, lit) + ")")); i = j + 1; continue;
            }
            if (k.Is("CASE"))
            {
                int depth = 0, j = i;
                for (; j < b; j++) { if (t[j].Is("CASE")) depth++; else if (t[j].Is("END") && --depth == 0) break; }
                if (j >= b) throw new TSqlError(156, "Incorrect syntax near the keyword 'CASE'.", 15);
                atoms.Add(new(A.Operand, "CASE " + Expr(t, i + 1, j, lit) + " END")); i = j + 1; continue;
            }
            if (k.IsName && i + 1 < b && t[i + 1].IsOp("(") && (k.Kind == K.QWord || !Kw.Contains(k.Text) || k.Is("LEFT") || k.Is("RIGHT")))
            {
                int j = Match(t, i + 1);
                atoms.Add(new(A.Operand, Func(t, k, i + 2, j, lit))); i = j + 1; continue;
            }
            if (k.Is("COLLATE") && i + 1 < b)
            {
                string c = t[i + 1].Text.ToUpperInvariant();
                atoms.Add(new(A.Other, c.Contains("_BIN") || c.Contains("_CS_") ? "COLLATE BINARY" : "COLLATE TSQL")); i += 2; continue;
            }
            if (k.Is("CURRENT_TIMESTAMP")) { atoms.Add(new(A.Operand, Now)); i++; continue; }
            if (k.IsName)
            {
                if (k.Kind == K.Word && Kw.Contains(k.Text) && !(i + 1 < b && t[i + 1].IsOp("."))) { atoms.Add(new(A.Key, k.Up)); i++; continue; }
                var parts = Name(t, ref i, b);
                atoms.Add(new(A.Operand, string.Join(".", parts.Select(p => p.IsOp("*") ? "*" : Ident(p))))); continue;
            }
            i++;
            switch (k.Kind)
            {
                case K.Str: atoms.Add(new(A.Operand, Col(Quote(k.Text)))); break;
                case K.Num: atoms.Add(new(A.Operand, k.Text)); break;
                case K.Bin: atoms.Add(new(A.Operand, "X'" + (k.Text.Length % 2 == 1 ? "0" : "") + k.Text + "'")); break;
                case K.Var: atoms.Add(new(A.Operand, Col(k.Text.ToLowerInvariant()))); break;
                case K.Sys: atoms.Add(new(A.Operand, SysVar(k.Text))); break;
                default:
                    string o = k.Text == "!<" ? ">=" : k.Text == "!>" ? "<=" : k.Text;
                    atoms.Add(new(o is "+" or "-" ? A.Add : o is "*" or "/" or "%" ? A.Mul : A.Other, o)); break;
            }
        }
        atoms = Top(Fold(atoms));
        var sb = new StringBuilder();
        foreach (var at in atoms)
        {
            if (sb.Length > 0 && !(at.Text == "," || at.Text == ")" || at.Text == ".")) sb.Append(' ');
            sb.Append(at.Text);
        }
        return sb.ToString();
    }

    /// <summary>T-SQL's + adds numbers and joins strings; SQLite's only adds, so every chain of
    /// additions becomes calls of tsql_add, which decides by the values.</summary>
    static List<Atom> Fold(List<Atom> x)
    {
        var r = new List<Atom>(); int i = 0;
        int Term(int k)
        {
            while (k < x.Count && x[k].Kind == A.Add) k++;
            if (k >= x.Count || x[k].Kind != A.Operand) return -1;
            k++;
            while (k + 1 < x.Count && x[k].Kind == A.Mul)
            {
                int m = k + 1; while (m < x.Count && x[m].Kind == A.Add) m++;
                if (m >= x.Count || x[m].Kind != A.Operand) break;
                k = m + 1;
            }
            return k;
        }
        string Join(int a, int b) => string.Join(" ", x.Skip(a).Take(b - a).Select(z => z.Text));
        while (i < x.Count)
        {
            bool prevOperand = r.Count > 0 && (r[^1].Kind == A.Operand);
            int e = prevOperand ? -1 : Term(i);
            if (e < 0) { r.Add(x[i++]); continue; }
            string acc = Join(i, e); bool plus = false; int j = e;
            while (j < x.Count && x[j].Kind == A.Add)
            {
                int e2 = Term(j + 1); if (e2 < 0) break;
                string rhs = Join(j + 1, e2);
                if (x[j].Text == "+") { acc = $"tsql_add({acc}, {rhs})"; plus = true; } else acc = $"{acc} - {rhs}";
                j = e2;
            }
            if (plus) r.Add(new(A.Operand, acc)); else r.AddRange(x.Skip(i).Take(j - i));
            i = j;
        }
        return r;
    }

    /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n.</summary>
    static List<Atom> Top(List<Atom> x)
    {
        for (int i = 0; i < x.Count; i++)
        {
            if (x[i].Kind != A.Key || x[i].Text != "TOP" || i + 1 >= x.Count) continue;
            string n = x[i + 1].Text; int drop = 2;
            bool percent = i + 2 < x.Count && x[i + 2].Text == "PERCENT";
            if (percent) drop++;
            if (i + drop + 1 < x.Count && x[i + drop].Text == "WITH" && x[i + drop + 1].Text == "TIES") drop += 2;
            x.RemoveRange(i, drop);
            // With PERCENT the TOP clause is dropped and no LIMIT is added, so every row comes
            // back, unlike SQL Server, which returns only that share of the rows. WITH TIES is
            // dropped too, so rows tied with the last one are not added.
            if (percent) continue;
            int e = i;
            while (e < x.Count && !(x[e].Kind == A.Key && x[e].Text is "UNION" or "EXCEPT" or "INTERSECT")) e++;
            x.Insert(e, new(A.Other, "LIMIT " + n));
        }
        return x;
    }

    static string Args(List<Tok> t, int a, int b, bool lit) => string.Join(", ", Split(t, a, b).Select(r => Expr(t, r.a, r.b, lit)));

    static string Func(List<Tok> t, Tok name, int a, int b, bool lit)
    {
        var args = Split(t, a, b);
        string Arg(int n) => n < args.Count ? Expr(t, args[n].a, args[n].b, lit) : throw new TSqlError(174, $"The {name.Text} function requires more arguments.", 15);
        string Rest(int from) => string.Join(", ", Enumerable.Range(from, Math.Max(0, args.Count - from)).Select(Arg));
        string Part() => Quote(TypeText(t, args[0].a, args[0].b).Trim('\''));
        switch (name.Text.ToLowerInvariant())
        {
            // SYSDATETIME gives the same millisecond text as GETDATE here, where SQL Server
            // returns a datetime2 with 100-nanosecond precision.
            case "getdate": case "sysdatetime": return Now;
            case "getutcdate": return "strftime('%Y-%m-%d %H:%M:%f','now')";
            case "isnull": return $"ifnull({Arg(0)}, {Arg(1)})";
            case "len": return $"tsql_len({Arg(0)})";
            case "datalength": return $"tsql_datalength({Arg(0)})";
            case "substring": return $"substr({Rest(0)})";
            case "charindex": return $"tsql_charindex({Rest(0)})";
            case "left": return $"tsql_left({Rest(0)})";
            case "right": return $"tsql_right({Rest(0)})";
            case "str": return $"tsql_str({Rest(0)})";
            case "space": return $"tsql_replicate(' ', {Arg(0)})";
            case "replicate": return $"tsql_replicate({Rest(0)})";
            case "reverse": return $"tsql_reverse({Arg(0)})";
            case "ceiling": return $"tsql_ceiling({Arg(0)})";
            case "floor": return $"tsql_floor({Arg(0)})";
            case "isnumeric": return $"tsql_isnumeric({Arg(0)})";
            // Any seed argument is ignored, so RAND(seed) does not give the repeatable value SQL
            // Server gives for the same seed.
            case "rand": return "(abs(random()) / 9223372036854775807.0)";
            case "newid": return "tsql_newid()";
            case "count_big": return $"count({Args(t, a, b, lit)})";
            case "year": case "month": case "day": return $"tsql_datepart('{name.Text.ToLowerInvariant()}', {Arg(0)})";
            // DATENAME goes to the same function, with the same arguments, as DATEPART. Nothing
            // tells the two apart, so it cannot return the month or weekday names SQL Server's
            // DATENAME gives.
            case "datepart": case "datename": return $"tsql_datepart({Part()}, {Arg(1)})";
            case "dateadd": return $"tsql_dateadd({Part()}, {Arg(1)}, {Arg(2)})";
            case "datediff": return $"tsql_datediff({Part()}, {Arg(1)}, {Arg(2)})";
            case "convert":
                return $"tsql_convert({Quote(TypeText(t, args[0].a, args[0].b))}, {Arg(1)}{(args.Count > 2 ? ", " + Arg(2) : "")})";
            case "cast":
            {
                int asAt = -1, depth = 0;
                for (int j = a; j < b; j++) { if (t[j].IsOp("(")) depth++; else if (t[j].IsOp(")")) depth--; else if (depth == 0 && t[j].Is("AS")) asAt = j; }
                if (asAt < 0) throw new TSqlError(156, "Incorrect syntax near the keyword 'CAST'.", 15);
                return $"tsql_convert({Quote(TypeText(t, asAt + 1, b))}, {Expr(t, a, asAt, lit)})";
            }
            case "scope_identity": return "@__scope_identity";
            case "ident_current": return $"(select seq from sqlite_sequence where name = tsql_objname({Arg(0)}) collate nocase)";
            case "object_id": return $"(select min(id) from __tsql_objects where name = tsql_objname({Arg(0)}) collate nocase)";
            case "error_message": return "@__error_message";
            case "error_number": return "@__error_number";
            case "db_name": return "@__dbname";
            // These give the fixed text 'dbo' here, where SQL Server returns the current database
            // user or login name.
            case "user_name": case "suser_sname": case "system_user": return "'dbo'";
            default:
                return (name.Kind == K.QWord ? Ident(name) : name.Text) + "(" + Args(t, a, b, lit) + ")";
        }
    }

    /// <summary>The items of a SELECT list, with what each one says about its result column.</summary>
    public sealed class Item { public int A, B; public string Var; public string Alias; public bool Star, Plain; }

    /// <summary>Finds the select list of the SELECT at index s: its items and where it ends.</summary>
    public static List<Item> SelectList(List<Tok> t, int s, out int listStart, out int listEnd)
    {
        int i = s + 1;
        while (i < t.Count && (t[i].Is("ALL") || t[i].Is("DISTINCT"))) i++;
        if (i < t.Count && t[i].Is("TOP"))
        {
            i++; if (i < t.Count && t[i].IsOp("(")) i = Match(t, i) + 1; else i++;
            if (i < t.Count && t[i].Is("PERCENT")) i++;
            if (i + 1 < t.Count && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
        }
        while (i < t.Count && t[i].Is("DISTINCT")) i++;
        listStart = i; int depth = 0;
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (k.IsOp("(")) depth++;
            else if (k.IsOp(")")) { if (depth == 0) break; depth--; }
            else if (depth == 0 && (k.IsOp(";") || (k.Kind == K.Word && (k.Is("FROM") || k.Is("INTO") || k.Is("WHERE") || k.Is("GROUP") || k.Is("HAVING") ||
                k.Is("ORDER") || k.Is("UNION") || k.Is("EXCEPT") || k.Is("INTERSECT") || k.Is("OPTION") || k.Is("FOR"))))) break;
        }
        listEnd = i;
        var items = new List<Item>();
        foreach (var (a, b) in Split(t, listStart, listEnd))
        {
            var it = new Item { A = a, B = b };
            if (b - a >= 3 && t[a].Kind == K.Var && t[a + 1].IsOp("=")) { it.Var = t[a].Text.ToLowerInvariant(); it.A = a + 2; }
            else if (b - a >= 3 && (t[a].IsName || t[a].Kind == K.Str) && t[a + 1].IsOp("=") && !Kw.Contains(t[a].Text)) { it.Alias = t[a].Text; it.A = a + 2; }
            else if (b - a >= 3 && t[b - 2].Is("AS")) { it.Alias = t[b - 1].Text; it.B = b - 2; }
            else if (b - a >= 2 && (t[b - 1].Kind is K.QWord or K.Str || (t[b - 1].Kind == K.Word && !Kw.Contains(t[b - 1].Text))) && EndsExpr(t[b - 2]))
            { it.Alias = t[b - 1].Text; it.B = b - 1; }
            int n = it.B - it.A;
            it.Star = t[it.B - 1].IsOp("*") && (n == 1 || (n >= 3 && t[it.B - 2].IsOp(".")));
            it.Plain = it.Alias == null && !it.Star && n % 2 == 1 && Enumerable.Range(0, n).All(q => q % 2 == 0 ? t[it.A + q].IsName : t[it.A + q].IsOp("."));
            items.Add(it);
        }
        return items;
    }

    static bool EndsExpr(Tok p) => p.Kind is K.Num or K.Str or K.Var or K.Sys or K.QWord || p.IsOp(")") || p.Is("END") || (p.Kind == K.Word && !Kw.Contains(p.Text));

    /// <summary>Rebuilds a SELECT with its list given as item ranges (aliases made SQLite's).</summary>
    public static List<Tok> Rebuild(List<Tok> t, List<Item> items, int listStart, int listEnd)
    {
        var r = t.GetRange(0, listStart);
        for (int n = 0; n < items.Count; n++)
        {
            if (n > 0) r.Add(new Tok { Kind = K.Op, Text = "," });
            r.AddRange(t.GetRange(items[n].A, items[n].B - items[n].A));
            if (items[n].Alias != null && items[n].Var == null) { r.Add(new Tok { Kind = K.Word, Text = "AS" }); r.Add(new Tok { Kind = K.QWord, Text = items[n].Alias }); }
        }
        r.AddRange(t.Skip(listEnd));
        return r;
    }

    /// <summary>The type SQL Server gives an expression column, where its form tells.</summary>
    public static SqlType Hint(List<Tok> t, int a, int b, Func<string, SqlType> varType)
    {
        if (b - a == 1 && t[a].Kind == K.Var) return varType(t[a].Text.ToLowerInvariant());
        if (b - a == 1 && t[a].Kind == K.Sys)
            return t[a].Text.ToLowerInvariant() switch { "@@identity" => SqlType.Dec(38, 0), "@@version" or "@@servername" => SqlType.Str(4000), _ => SqlType.Of(TT.Int) };
        if (b - a >= 3 && t[a].IsName && t[a + 1].IsOp("(") && Match(t, a + 1) == b - 1)
        {
            switch (t[a].Text.ToLowerInvariant())
            {
                case "count": case "len": case "charindex": case "datediff": case "datepart": case "year": case "month": case "day":
                case "object_id": case "datalength": case "isnumeric": return SqlType.Of(TT.Int);
                case "count_big": return SqlType.Of(TT.BigInt);
                case "getdate": case "dateadd": case "getutcdate": case "sysdatetime": return SqlType.Of(TT.DateTime);
                case "scope_identity": case "ident_current": return SqlType.Dec(38, 0);
                case "newid": return SqlType.Of(TT.Guid);
                case "convert": { var args = Split(t, a + 2, b - 1); return SqlType.Parse(TypeText(t, args[0].a, args[0].b), 30); }
                case "cast":
                {
                    int depth = 0;
                    for (int j = b - 2; j > a + 1; j--) { if (t[j].IsOp(")")) depth++; else if (t[j].IsOp("(")) depth--; else if (depth == 0 && t[j].Is("AS")) return SqlType.Parse(TypeText(t, j + 1, b - 1), 30); }
                    break;
                }
                case "isnull": { var args = Split(t, a + 2, b - 1); return Hint(t, args[0].a, args[0].b, varType); }
                case "str": case "left": case "right": case "substring": case "upper": case "lower": case "ltrim": case "rtrim": case "replace": case "datename":
                    return SqlType.Str(4000);
            }
        }
        return null;
    }
}

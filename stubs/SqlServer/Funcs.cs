// Stand-in for Microsoft SQL Server for this project's tests/runs: SQL Server built-in functions and value
// conversions (CONVERT styles, datetime arithmetic, string '+') registered as SQLite functions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Funcs
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";
        // Stored datetime text: sortable, milliseconds only when there are some (so '2024-01-05 14:03:00' compares equal).
        public static string Iso(DateTime d) => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : DateFmt, Inv);
        static readonly string[] IsoFormats = { DateFmt, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/M/d H:mm:ss", "yyyy/M/d" };
        static readonly Dictionary<int, string> Styles = new Dictionary<int, string> { // the styles the project's CONVERTs use
            {102,"yyyy.MM.dd"},{24,"HH:mm:ss"},{112,"yyyyMMdd"},{20,"yyyy-MM-dd HH:mm:ss"},{120,"yyyy-MM-dd HH:mm:ss"},{21,DateFmt} };

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("tsql_add", (object a, object b) => Add(a, b, 1));
            c.CreateFunction("tsql_sub", (object a, object b) => Add(a, b, -1));
            c.CreateFunction("tsql_convert", (string t, object v, object style, object scale) => Convert(t, v, style, scale));
            c.CreateFunction("tsql_norm", (string t, object v) => v is string ? Convert(t, v, null) : v);
            c.CreateFunction("charindex", (object[] a) => a.Length < 2 || Null(a[0]) || Null(a[1]) ? null
                : (object)(long)(Text(a[1]).IndexOf(Text(a[0]), a.Length > 2 && !Null(a[2]) ? Math.Max(0, (int)ToLong(a[2]) - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1));
            c.CreateFunction("year", (object d) => ParseDate(d) is DateTime x ? (object)(long)x.Year : null);
            c.CreateFunction("month", (object d) => ParseDate(d) is DateTime x ? (object)(long)x.Month : null);
            c.CreateFunction("day", (object d) => ParseDate(d) is DateTime x ? (object)(long)x.Day : null);
            c.CreateFunction("datediff", (string p, object a, object b) => DateDiff(p, a, b));
            // A number wider than the length comes back whole, where SQL Server's STR returns
            // asterisks, e.g. STR(123456, 3) gives '***' there.
            c.CreateFunction("str", (object[] a) => Null(a[0]) ? null : ToDouble(a[0]).ToString("F" + (a.Length > 2 ? ToLong(a[2]) : 0), Inv).PadLeft(a.Length > 1 ? (int)ToLong(a[1]) : 10));
        }

        public static bool Null(object o) => o == null || o is DBNull;
        public static string Text(object o) => o is byte[] b ? System.Text.Encoding.UTF8.GetString(b) : o is double d ? d.ToString("0.##########", Inv) : System.Convert.ToString(o, Inv);
        public static object Num(object o)
        {
            if (o is long || o is double) return o;
            var s = Text(o).Trim();
            if (s == "") return 0L;
            if (long.TryParse(s, NumberStyles.Integer, Inv, out var l)) return l;
            if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) return d;
            return null;
        }
        public static long ToLong(object o) => Num(o) is object n ? (n is long l ? l : (long)(double)n) : throw Conv(o, "int");
        public static double ToDouble(object o) => Num(o) is object n ? System.Convert.ToDouble(n, Inv) : throw Conv(o, "float");
        static SqliteException Conv(object o, string t) => new SqliteException("Conversion failed when converting the value '" + Text(o) + "' to data type " + t + ".", 1);

        public static DateTime? ParseDate(object o)
        {
            if (Null(o)) return null;
            if (o is long || o is double) return new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(o, Inv));
            var s = Text(o).Trim();
            if (s == "") return new DateTime(1900, 1, 1);
            if (DateTime.TryParseExact(s, IsoFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            foreach (var c in new[] { CultureInfo.CurrentCulture, Inv, Culture("zh-TW"), Culture("en-US"), Culture("zh-CN") })
                if (c != null && DateTime.TryParse(s, c, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }
        static CultureInfo Culture(string n) { try { return CultureInfo.GetCultureInfo(n); } catch { return null; } }
        static bool LooksLikeDate(object o) => o is string s && s.Length >= 8 && (s[4] == '-' || s[4] == '/') && ParseDate(s) != null;

        static object Add(object a, object b, int sign)
        {
            if (Null(a) || Null(b)) return null;
            if (sign > 0 && a is string && b is string) return (string)a + (string)b;
            if (sign > 0 && (a is byte[] || b is byte[])) return ToBytes(a).Concat(ToBytes(b)).ToArray();
            // A date-looking string counts as a datetime here, so '2024-01-05' + 1 gives
            // '2024-01-06 00:00:00', whereas SQL Server would try to convert the string to int and
            // fail.
            if (LooksLikeDate(a))
            {
                if (sign < 0 && LooksLikeDate(b)) return Iso(new DateTime(1900, 1, 1).Add(ParseDate(a).Value - ParseDate(b).Value));
                if (!(b is string) || Num(b) != null) return Iso(ParseDate(a).Value.AddDays(sign * ToDouble(b)));
            }
            if (sign > 0 && LooksLikeDate(b) && !(a is string)) return Iso(ParseDate(b).Value.AddDays(ToDouble(a)));
            var x = Num(a) ?? throw Conv(a, "int"); var y = Num(b) ?? throw Conv(b, "int");
            if (x is long i && y is long j) return i + sign * j;
            return System.Convert.ToDouble(x, Inv) + sign * System.Convert.ToDouble(y, Inv);
        }
        static byte[] ToBytes(object o) => o is byte[] b ? b : System.Text.Encoding.UTF8.GetBytes(Text(o));

        // CONVERT(type, value, style) and CAST(value AS type).
        // scale: the decimal scale of the value's column, so CAST(decimal AS nvarchar) reads '12.5000' as on SQL Server.
        public static object Convert(string type, object v, object style, object scale = null)
        {
            if (Null(v)) return null;
            var t = SqlType.Parse(type);
            switch (t.Kind)
            {
                case TypeKind.Text:
                    string s;
                    if (!Null(style) && v is string && ParseDate(v) is DateTime d0 && LooksLikeDate(v))
                        s = d0.ToString(Styles[(int)ToLong(style)], Inv);
                    else s = !Null(scale) && (v is long || v is double) ? ToDouble(v).ToString("F" + ToLong(scale), Inv) : Text(v);
                    int len = t.Max ? int.MaxValue : t.Len > 0 ? t.Len : 30;
                    // Numbers too long are cut like strings, so CONVERT(nvarchar(2), 123) gives
                    // '12', whereas SQL Server gives '*' for varchar and an overflow error for
                    // nvarchar.
                    return s.Length > len ? s.Substring(0, len) : s;
                case TypeKind.Date:
                    var dt = ParseDate(v) ?? throw new SqliteException("Conversion failed when converting date and/or time from character string.", 1);
                    // Milliseconds stay as parsed, while SQL Server's datetime rounds them to
                    // .000, .003 or .007.
                    return Iso(dt);
                // A string with a fraction is truncated, e.g. '1.5' gives 1, while SQL Server
                // fails to convert it to int.
                case TypeKind.Int: return v is double dd ? (long)Math.Truncate(dd) : ToLong(v);
                case TypeKind.Bit:
                    if (v is string bs && (bs.Equals("true", StringComparison.OrdinalIgnoreCase) || bs.Equals("false", StringComparison.OrdinalIgnoreCase)))
                        return bs.Length == 4 ? 1L : 0L;
                    return ToDouble(v) != 0 ? 1L : 0L;
                case TypeKind.Decimal:
                    // Values are held as double, precision is not checked and '' gives 0, where
                    // SQL Server keeps decimals exact, raises overflow beyond the precision and
                    // rejects ''.
                    var r = Math.Round(ToDouble(v), t.Scale, MidpointRounding.AwayFromZero);
                    return r == Math.Floor(r) && Math.Abs(r) < 9e15 ? (object)(long)r : r;
                case TypeKind.Float: return ToDouble(v);
                case TypeKind.Binary: return ToBytes(v);
            }
            return v;
        }

        // DATEDIFF(dd, a, b): the only datepart the project asks for.
        static object DateDiff(string p, object x, object y)
        {
            // SQL Server also accepts year, month, hour and other dateparts.
            if (!(p.ToLowerInvariant() is "dd" or "d" or "day")) throw new SqliteException("'" + p + "' is not a datepart this stand-in supports.", 1);
            if (!(ParseDate(x) is DateTime a) || !(ParseDate(y) is DateTime b)) return null;
            return (long)(b.Date - a.Date).Days;
        }
    }

    enum TypeKind { Int, Bit, Decimal, Float, Date, Text, Binary }

    // A SQL Server column type, from T-SQL ("decimal(18,4)") or from the SQLite declared type we store ("decimal_18_4").
    class SqlType
    {
        public string Name; public int Len, Prec = 18, Scale; public bool Max; public TypeKind Kind;
        public static SqlType Parse(string s)
        {
            s = (s ?? "nvarchar").Trim().ToLowerInvariant().Replace("(", "_").Replace(")", "").Replace(",", "_").Replace(" ", "");
            var p = s.Split('_', StringSplitOptions.RemoveEmptyEntries);
            var t = new SqlType { Name = p.Length > 0 ? p[0] : "nvarchar" };
            if (t.Name == "integer") t.Name = "int";
            if (p.Length > 1) { if (p[1] == "max") t.Max = true; else { int.TryParse(p[1], out t.Len); t.Prec = t.Len; } }
            if (p.Length > 2) int.TryParse(p[2], out t.Scale);
            if (t.Name == "decimal") { if (p.Length == 1) t.Prec = 18; }
            t.Kind = t.Name switch
            {
                "int" or "bigint" or "smallint" or "tinyint" => TypeKind.Int,
                "bit" => TypeKind.Bit,
                "decimal" => TypeKind.Decimal,
                "float" => TypeKind.Float,
                "datetime" => TypeKind.Date,
                "image" or "varbinary" => TypeKind.Binary,
                _ => TypeKind.Text
            };
            if (t.Name == "ntext") t.Max = true;
            return t;
        }
        // SQLite declared type keeping the SQL Server type (no parentheses, so the reader reports it whole).
        public static string Encode(string tsql) => tsql.Trim().ToLowerInvariant().Replace(" ", "").Replace("(", "_").Replace(")", "").Replace(",", "_");
        public override string ToString() => Name + (Kind == TypeKind.Decimal ? "(" + Prec + "," + Scale + ")" : "");
    }
}

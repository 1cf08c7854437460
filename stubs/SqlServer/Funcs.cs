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
        static readonly Dictionary<int, string> Styles = new Dictionary<int, string> {
            {1,"MM/dd/yy"},{101,"MM/dd/yyyy"},{2,"yy.MM.dd"},{102,"yyyy.MM.dd"},{3,"dd/MM/yy"},{103,"dd/MM/yyyy"},{4,"dd.MM.yy"},{104,"dd.MM.yyyy"},
            {5,"dd-MM-yy"},{105,"dd-MM-yyyy"},{8,"HH:mm:ss"},{108,"HH:mm:ss"},{24,"HH:mm:ss"},{10,"MM-dd-yy"},{110,"MM-dd-yyyy"},{11,"yy/MM/dd"},
            {111,"yyyy/MM/dd"},{12,"yyMMdd"},{112,"yyyyMMdd"},{14,"HH:mm:ss:fff"},{114,"HH:mm:ss:fff"},{20,"yyyy-MM-dd HH:mm:ss"},{120,"yyyy-MM-dd HH:mm:ss"},
            {21,DateFmt},{121,DateFmt},{25,DateFmt},{23,"yyyy-MM-dd"},{126,"yyyy-MM-ddTHH:mm:ss.fff"},{127,"yyyy-MM-ddTHH:mm:ss.fff"} };

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("tsql_add", (object a, object b) => Add(a, b, 1));
            c.CreateFunction("tsql_sub", (object a, object b) => Add(a, b, -1));
            c.CreateFunction("tsql_convert", (string t, object v, object style, object scale) => Convert(t, v, style, scale));
            c.CreateFunction("tsql_norm", (string t, object v) => v is string ? Convert(t, v, null) : v);
            c.CreateFunction("tsql_len", (object s) => Null(s) ? null : (object)(long)Text(s).TrimEnd(' ').Length);
            c.CreateFunction("tsql_right", (object s, object n) => Null(s) || Null(n) ? null : Text(s).Substring(Math.Max(0, Text(s).Length - (int)ToLong(n))));
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction("tsql_ceiling", (object x) => Null(x) ? null : (object)Math.Ceiling(ToDouble(x)));
            c.CreateFunction("tsql_floor", (object x) => Null(x) ? null : (object)Math.Floor(ToDouble(x)));
            c.CreateFunction("isnumeric", (object x) => Null(x) ? 0L : Num(x) != null && Text(x).Trim() != "" ? 1L : 0L);
            c.CreateFunction("charindex", (object[] a) => a.Length < 2 || Null(a[0]) || Null(a[1]) ? null
                : (object)(long)(Text(a[1]).IndexOf(Text(a[0]), a.Length > 2 && !Null(a[2]) ? Math.Max(0, (int)ToLong(a[2]) - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1));
            c.CreateFunction("year", (object d) => Part("year", d));
            c.CreateFunction("month", (object d) => Part("month", d));
            c.CreateFunction("day", (object d) => Part("day", d));
            c.CreateFunction("datepart", (string p, object d) => Part(p, d));
            c.CreateFunction("datename", (string p, object d) => Null(Part(p, d)) ? null : Part(p, d).ToString());
            c.CreateFunction("dateadd", (string p, object n, object d) => DateAdd(p, n, d));
            c.CreateFunction("datediff", (string p, object a, object b) => DateDiff(p, a, b));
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
                        s = Styles.TryGetValue((int)ToLong(style), out var f) ? d0.ToString(f, Inv) : DefaultDate(d0);
                    else s = !Null(scale) && (v is long || v is double) ? ToDouble(v).ToString("F" + ToLong(scale), Inv) : Text(v);
                    int len = t.Max ? int.MaxValue : t.Len > 0 ? t.Len : 30;
                    return s.Length > len ? s.Substring(0, len) : s;
                case TypeKind.Date:
                    var dt = ParseDate(v) ?? throw new SqliteException("Conversion failed when converting date and/or time from character string.", 1);
                    return Iso(t.Name == "date" ? dt.Date : dt);
                case TypeKind.Int: return v is double dd ? (long)Math.Truncate(dd) : ToLong(v);
                case TypeKind.Bit:
                    if (v is string bs && (bs.Equals("true", StringComparison.OrdinalIgnoreCase) || bs.Equals("false", StringComparison.OrdinalIgnoreCase)))
                        return bs.Length == 4 ? 1L : 0L;
                    return ToDouble(v) != 0 ? 1L : 0L;
                case TypeKind.Decimal:
                    var r = Math.Round(ToDouble(v), t.Scale, MidpointRounding.AwayFromZero);
                    return r == Math.Floor(r) && Math.Abs(r) < 9e15 ? (object)(long)r : r;
                case TypeKind.Float: return ToDouble(v);
                case TypeKind.Binary: return ToBytes(v);
            }
            return v;
        }
        static string DefaultDate(DateTime d) => d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + d.ToString("%h", Inv).PadLeft(2) + d.ToString(":mmtt", Inv);

        static string Unit(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
            }
            throw new SqliteException("'" + p + "' is not a recognized datepart option.", 1);
        }
        static object Part(string p, object o)
        {
            if (!(ParseDate(o) is DateTime d)) return null;
            switch (Unit(p))
            {
                case "year": return (long)d.Year; case "quarter": return (long)(d.Month + 2) / 3; case "month": return (long)d.Month;
                case "dayofyear": return (long)d.DayOfYear; case "day": return (long)d.Day; case "week": return (long)((d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1);
                case "weekday": return (long)d.DayOfWeek + 1; case "hour": return (long)d.Hour; case "minute": return (long)d.Minute;
                case "second": return (long)d.Second; default: return (long)d.Millisecond;
            }
        }
        static object DateAdd(string p, object n, object o)
        {
            if (Null(n) || !(ParseDate(o) is DateTime d)) return null;
            double k = ToDouble(n); int ik = (int)k;
            DateTime r;
            switch (Unit(p))
            {
                case "year": r = d.AddYears(ik); break; case "quarter": r = d.AddMonths(3 * ik); break; case "month": r = d.AddMonths(ik); break;
                case "week": r = d.AddDays(7 * ik); break; case "hour": r = d.AddHours(ik); break; case "minute": r = d.AddMinutes(ik); break;
                case "second": r = d.AddSeconds(ik); break; case "millisecond": r = d.AddMilliseconds(ik); break; default: r = d.AddDays(ik); break;
            }
            return Iso(r);
        }
        static object DateDiff(string p, object x, object y)
        {
            if (!(ParseDate(x) is DateTime a) || !(ParseDate(y) is DateTime b)) return null;
            switch (Unit(p))
            {
                case "year": return (long)(b.Year - a.Year);
                case "quarter": return (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3);
                case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7);
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).Days;
            }
        }
        static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;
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
            if (t.Name == "decimal" || t.Name == "numeric") { if (p.Length == 1) t.Prec = 18; }
            if (t.Name == "money") { t.Prec = 19; t.Scale = 4; } else if (t.Name == "smallmoney") { t.Prec = 10; t.Scale = 4; }
            t.Kind = t.Name switch
            {
                "int" or "bigint" or "smallint" or "tinyint" => TypeKind.Int,
                "bit" => TypeKind.Bit,
                "decimal" or "numeric" or "money" or "smallmoney" => TypeKind.Decimal,
                "float" or "real" => TypeKind.Float,
                "datetime" or "smalldatetime" or "date" or "datetime2" or "datetimeoffset" => TypeKind.Date,
                "image" or "varbinary" or "binary" or "timestamp" or "rowversion" => TypeKind.Binary,
                _ => TypeKind.Text
            };
            if (t.Name == "text" || t.Name == "ntext") t.Max = true;
            return t;
        }
        // SQLite declared type keeping the SQL Server type (no parentheses, so the reader reports it whole).
        public static string Encode(string tsql) => tsql.Trim().ToLowerInvariant().Replace(" ", "").Replace("(", "_").Replace(")", "").Replace(",", "_");
        public override string ToString() => Name + (Kind == TypeKind.Decimal ? "(" + Prec + "," + Scale + ")" : "");
    }
}

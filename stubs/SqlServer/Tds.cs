// Stand-in for Microsoft SQL Server for this project's tests/runs: the TDS 7.4 server side (MS-TDS) as
// System.Data.SqlClient uses it: PRELOGIN (no encryption), LOGIN7, SQL batches, RPC sp_executesql,
// transaction-manager requests, and result tokens (COLMETADATA, ROW, DONE, ERROR, ENVCHANGE).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    class Tds
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly Stream s; readonly Engine e; Session ses = new Session();
        int packetSize = 4096; byte packetId;
        readonly MemoryStream buf = new MemoryStream(); readonly BinaryWriter o;
        int lastDone = -1;

        public Tds(Stream stream, Engine engine) { s = stream; e = engine; o = new BinaryWriter(buf, Encoding.Unicode); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = ReadMessage(out byte type, out byte status);
                    if (msg == null) break;
                    if ((status & 0x18) != 0) Reset();
                    try
                    {
                        Dispatch(type, msg);
                    }
                    catch (SqlError x) { o.Flush(); buf.SetLength(0); Error(x); Done(0xFD, 2, 0, 0); }
                    Send();
                }
            }
            catch (IOException) { }
            catch (Exception x) { Console.WriteLine("connection error: " + x); }
            finally { Reset(); s.Dispose(); e.Close(); }
        }

        void Dispatch(byte type, byte[] msg)
        {
            switch (type)
            {
                case 0x12: PreLogin(); break;
                case 0x10: Login(msg); break;
                case 0x01: Write(e.Run(ses, Encoding.Unicode.GetString(msg, Headers(msg), msg.Length - Headers(msg)), null), false, true); break;
                case 0x03: Rpc(msg); break;
                case 0x0E: Tm(msg); break;
                case 0x06: Done(0xFD, 0x20, 0, 0); break;
                default: throw new SqlError(50000, "Unsupported TDS packet type " + type);
            }
        }

        void Reset()
        {
            if (ses.InTran) e.End(ses, false);
            ses = new Session();
        }

        // ---- packets ----
        byte[] ReadMessage(out byte type, out byte status)
        {
            var m = new MemoryStream(); type = 0; status = 0; var h = new byte[8];
            do
            {
                if (!ReadFull(h, 8)) return null;
                type = h[0]; status |= h[1];
                int len = h[2] << 8 | h[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                m.Write(body, 0, body.Length);
            } while ((h[1] & 1) == 0);
            return m.ToArray();
        }
        bool ReadFull(byte[] b, int n)
        {
            for (int got = 0; got < n;) { int r = s.Read(b, got, n - got); if (r <= 0) return false; got += r; }
            return true;
        }
        void Send()
        {
            o.Flush(); var data = buf.ToArray(); buf.SetLength(0); lastDone = -1;
            if (data.Length == 0) return;
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
                s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, packetId++, 0 }, 0, 8);
                s.Write(data, off, n); off += n;
            } while (off < data.Length);
            s.Flush();
        }
        static int Headers(byte[] m) => BitConverter.ToInt32(m, 0);

        // ---- login ----
        void PreLogin()
        {
            var opts = new (byte, byte[])[] { (0, new byte[] { 11, 0, 0x08, 0x34, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            int off = opts.Length * 5 + 1;
            foreach (var (tok, d) in opts) { o.Write(tok); o.Write((byte)(off >> 8)); o.Write((byte)off); o.Write((byte)0); o.Write((byte)d.Length); off += d.Length; }
            o.Write((byte)0xFF);
            foreach (var (_, d) in opts) o.Write(d);
            o.Flush(); var data = buf.ToArray(); buf.SetLength(0);
            s.Write(new byte[] { 4, 1, (byte)((data.Length + 8) >> 8), (byte)(data.Length + 8), 0, 0, 1, 0 }, 0, 8); s.Write(data, 0, data.Length);
        }
        /// <summary>
        /// No credentials are checked, so every login succeeds here, whereas SQL Server rejects bad
        /// logins with error 18456.
        /// </summary>
        void Login(byte[] m)
        {
            string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            int want = BitConverter.ToInt32(m, 8);
            var dbName = Str(68); if (dbName == "") dbName = "master";
            EnvStr(1, dbName, "master");
            o.Write((byte)0xE3); o.Write((ushort)8); o.Write((byte)7); o.Write((byte)5); o.Write(Collation); o.Write((byte)0);
            var prog = "Microsoft SQL Server";
            o.Write((byte)0xAD); o.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4)); o.Write((byte)1);
            o.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(prog); o.Write(new byte[] { 11, 0, 0x08, 0x34 });
            int size = want >= 512 && want <= 32767 ? want : 4096;
            EnvStr(4, size.ToString(), "4096");
            Done(0xFD, 0, 0, 0);
            Send(); packetSize = size;
            Console.WriteLine("login " + Str(40) + " from " + Str(36) + " (" + Str(48) + ") db " + dbName);
        }

        // ---- requests ----
        void Rpc(byte[] m)
        {
            int p = Headers(m);
            while (p < m.Length)
            {
                ushort nameLen = BitConverter.ToUInt16(m, p); p += 2; string proc;
                // A procedure given by id is named sp_executesql only for id 10. Any other
                // procedure, given by name or id, gets error 2812 below, where SQL Server would
                // run it.
                if (nameLen == 0xFFFF) { proc = BitConverter.ToUInt16(m, p) == 10 ? "sp_executesql" : "proc#" + BitConverter.ToUInt16(m, p); p += 2; }
                else { proc = Encoding.Unicode.GetString(m, p, nameLen * 2); p += nameLen * 2; }
                p += 2; // option flags
                var prms = new Dictionary<string, (object, SqlType)>(); string stmt = null; int idx = 0;
                while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
                {
                    int nl = m[p++]; var name = Encoding.Unicode.GetString(m, p, nl * 2).ToLowerInvariant(); p += nl * 2;
                    p++; // status flags
                    var (v, t) = ReadValue(m, ref p);
                    // The second sp_executesql argument, the parameter declaration string, is
                    // skipped. Parameter types come from each value's TDS type info instead of
                    // from those declarations.
                    if (idx == 0) stmt = v as string; else if (idx > 1) prms[name.StartsWith("@") ? name : "@" + name] = (v, t);
                    idx++;
                }
                bool more = p < m.Length; if (more) p++;
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
                    Write((new List<Result>(), new SqlError(2812, "Could not find stored procedure '" + proc + "'.")), true, !more);
                else Write(e.Run(ses, stmt ?? "", prms), true, !more);
            }
        }
        void Tm(byte[] m)
        {
            int p = Headers(m); ushort kind = BitConverter.ToUInt16(m, p); p += 2;
            try
            {
                if (kind == 5) EnvBytes(8, BitConverter.GetBytes(e.Begin(ses)), new byte[0]);
                else if (kind == 7 || kind == 8)
                {
                    EnvBytes((byte)(kind == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(e.End(ses, kind == 7)));
                    p += 1 + m[p] * 2;
                    if (p < m.Length && (m[p] & 1) != 0) EnvBytes(8, BitConverter.GetBytes(e.Begin(ses)), new byte[0]);
                }
                else if (kind != 9) throw new SqlError(50000, "Unsupported transaction manager request " + kind);
                Done(0xFD, 0, 0, 0);
            }
            catch (SqlError x) { Error(x); Done(0xFD, 2, 0, 0); }
        }

        // The parameter types SqlClient sends for the values the project passes (int, bool, double, DateTime, decimal,
        // string, byte[], SqlDbType.Image) and for sp_executesql's long statement text (ntext).
        static (object, SqlType) ReadValue(byte[] m, ref int p)
        {
            byte t = m[p++]; int at = p;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    {
                        int max = m[p++]; int n = m[p++]; at = p; p += n;
                        string tn = t == 0x26 ? (max == 8 ? "bigint" : max == 2 ? "smallint" : max == 1 ? "tinyint" : "int") : t == 0x68 ? "bit" : t == 0x6D ? "float" : "datetime";
                        if (n == 0) return (null, SqlType.Parse(tn));
                        if (t == 0x6D) return (n == 8 ? BitConverter.ToDouble(m, at) : BitConverter.ToSingle(m, at), SqlType.Parse(tn));
                        return (Number(m, at, n, t == 0x6F ? "datetime" : "int"), SqlType.Parse(tn));
                    }
                case 0x6A: case 0x6C:
                    {
                        p++; byte prec = m[p++], scale = m[p++]; int n = m[p++]; at = p; p += n;
                        var type = SqlType.Parse("decimal(" + prec + "," + scale + ")");
                        if (n == 0) return (null, type);
                        var mag = new System.Numerics.BigInteger(m.Skip(at + 1).Take(n - 1).Concat(new byte[] { 0 }).ToArray());
                        // Decimal parameters pass through double, so digits beyond double
                        // precision are lost, unlike SQL Server, which keeps them exactly.
                        var d = (double)mag / Math.Pow(10, scale) * (m[at] == 1 ? 1 : -1);
                        return (scale == 0 ? (object)(long)d : d, type);
                    }
                case 0xE7: case 0xA5:
                    {
                        int max = BitConverter.ToUInt16(m, p); p += 2;
                        bool chars = t == 0xE7;
                        if (chars) p += 5;
                        byte[] raw;
                        if (max == 0xFFFF) raw = Plp(m, ref p);
                        else { int n = BitConverter.ToUInt16(m, p); p += 2; raw = n == 0xFFFF ? null : m.Skip(p).Take(n).ToArray(); if (raw != null) p += n; }
                        var type = SqlType.Parse(chars ? "nvarchar" : "varbinary");
                        return (raw == null ? null : !chars ? raw : (object)Encoding.Unicode.GetString(raw), type);
                    }
                case 0x63: case 0x22:
                    {
                        p += 4; if (t != 0x22) p += 5;
                        int n = BitConverter.ToInt32(m, p); p += 4;
                        var type = SqlType.Parse(t == 0x63 ? "ntext" : "image");
                        if (n < 0) return (null, type);
                        var raw = m.Skip(p).Take(n).ToArray(); p += n;
                        return (t == 0x22 ? raw : (object)Encoding.Unicode.GetString(raw), type);
                    }
            }
            // Parameter types other than those handled above are rejected with error 8016, even
            // where SQL Server would accept them.
            throw new SqlError(8016, "Parameter data type 0x" + t.ToString("X2") + " is not supported by this stand-in.");
        }
        static object Number(byte[] m, int at, int n, string kind)
        {
            if (kind == "datetime")
                return Funcs.Iso(Epoch.AddDays(BitConverter.ToInt32(m, at)).AddTicks((long)Math.Round(BitConverter.ToUInt32(m, at + 4) * (TimeSpan.TicksPerSecond / 300.0))));
            return n switch { 1 => (long)m[at], 2 => (long)BitConverter.ToInt16(m, at), 4 => (long)BitConverter.ToInt32(m, at), _ => BitConverter.ToInt64(m, at) };
        }
        static byte[] Plp(byte[] m, ref int p)
        {
            ulong total = BitConverter.ToUInt64(m, p); p += 8;
            if (total == ulong.MaxValue) return null;
            var r = new MemoryStream();
            for (int n; (n = BitConverter.ToInt32(m, p)) != 0; p += n) { p += 4; r.Write(m, p, n); }
            p += 4; return r.ToArray();
        }

        // ---- responses ----
        void Write((List<Result>, SqlError) run, bool rpc, bool last)
        {
            var (results, err) = run; byte tok = (byte)(rpc ? 0xFF : 0xFD);
            foreach (var r in results)
            {
                if (r.Cols != null)
                {
                    // Text columns declared max, or holding a value longer than 4000 characters,
                    // are sent as ntext rather than as nvarchar(max).
                    var kinds = r.Cols.Select((c, i) => c.Type.Kind == TypeKind.Text && (c.Type.Max || r.Rows.Any(x => x[i] != null && Funcs.Text(x[i]).Length > 4000)) ? "ntext" : null).ToArray();
                    ColMetadata(r.Cols, kinds);
                    foreach (var row in r.Rows) { o.Write((byte)0xD1); for (int i = 0; i < row.Length; i++) Value(r.Cols[i].Type, kinds[i], row[i]); }
                }
                Done(tok, (ushort)(1 | (r.Count >= 0 ? 0x10 : 0)), r.Cmd, Math.Max(r.Count, 0));
            }
            if (err != null) { Error(err); Done(tok, (ushort)(2 | (rpc ? 1 : 0)), 0, 0); }
            if (rpc)
            {
                o.Write((byte)0x79); o.Write(err == null ? 0 : 1);
                Done(0xFE, (ushort)((err != null ? 2 : 0) | (last ? 0 : 1)), 0xE0, 0);
            }
            else if (lastDone >= 0 && err == null) { o.Flush(); buf.GetBuffer()[lastDone] &= 0xFE; }
            else if (err == null) Done(0xFD, 0, 0, 0);
        }
        void Done(byte tok, ushort status, ushort cmd, long count)
        {
            o.Write(tok); o.Flush(); lastDone = (int)buf.Position; o.Write(status); o.Write(cmd); o.Write(count);
        }
        void Error(SqlError x)
        {
            const string server = "SQLSTANDIN"; var msg = x.Message;
            o.Write((byte)0xAA); o.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            o.Write(x.Number); o.Write((byte)1); o.Write(x.Class); o.Write((ushort)msg.Length); o.Write(Encoding.Unicode.GetBytes(msg));
            BVar(server); BVar(""); o.Write(1);
            Console.WriteLine("error " + x.Number + ": " + msg);
        }
        void BVar(string v) { o.Write((byte)v.Length); o.Write(Encoding.Unicode.GetBytes(v)); }
        void EnvStr(byte type, string nv, string ov) { o.Write((byte)0xE3); o.Write((ushort)(3 + (nv.Length + ov.Length) * 2)); o.Write(type); BVar(nv); BVar(ov); }
        void EnvBytes(byte type, byte[] nv, byte[] ov)
        {
            o.Write((byte)0xE3); o.Write((ushort)(3 + nv.Length + ov.Length)); o.Write(type);
            o.Write((byte)nv.Length); o.Write(nv); o.Write((byte)ov.Length); o.Write(ov);
        }

        void ColMetadata(List<Col> cols, string[] kinds)
        {
            o.Write((byte)0x81); o.Write((ushort)cols.Count);
            for (int i = 0; i < cols.Count; i++)
            {
                var t = cols[i].Type; o.Write(0); o.Write((ushort)0x0009);
                switch (t.Kind)
                {
                    case TypeKind.Int: o.Write((byte)0x26); o.Write(IntSize(t)); break;
                    case TypeKind.Bit: o.Write((byte)0x68); o.Write((byte)1); break;
                    case TypeKind.Decimal: o.Write((byte)0x6A); o.Write((byte)17); o.Write((byte)Math.Clamp(t.Prec, 1, 38)); o.Write((byte)Math.Clamp(t.Scale, 0, 38)); break;
                    case TypeKind.Float: o.Write((byte)0x6D); o.Write((byte)8); break;
                    case TypeKind.Date: o.Write((byte)0x6F); o.Write((byte)8); break;
                    case TypeKind.Binary: o.Write((byte)0x22); o.Write(int.MaxValue); o.Write((byte)1); o.Write((ushort)1); o.Write(Encoding.Unicode.GetBytes("t")); break;
                    default:
                        if (kinds[i] == "ntext") { o.Write((byte)0x63); o.Write(0x7FFFFFFE); o.Write(Collation); o.Write((byte)1); o.Write((ushort)1); o.Write(Encoding.Unicode.GetBytes("t")); }
                        else { o.Write((byte)0xE7); o.Write((ushort)8000); o.Write(Collation); }
                        break;
                }
                var name = cols[i].Name.Length > 128 ? cols[i].Name.Substring(0, 128) : cols[i].Name;
                BVar(name);
            }
        }
        static byte IntSize(SqlType t) => (byte)(t.Name == "bigint" ? 8 : t.Name == "smallint" ? 2 : t.Name == "tinyint" ? 1 : 4);

        void Value(SqlType t, string kind, object v)
        {
            switch (t.Kind)
            {
                case TypeKind.Int:
                    {
                        if (v == null || Funcs.Num(v) == null) { o.Write((byte)0); return; }
                        long l = Funcs.ToLong(v); byte n = IntSize(t); o.Write(n);
                        if (n == 8) o.Write(l); else if (n == 4) o.Write((int)l); else if (n == 2) o.Write((short)l); else o.Write((byte)l);
                        return;
                    }
                case TypeKind.Bit:
                    if (v == null) { o.Write((byte)0); return; }
                    var b = Funcs.Convert("bit", v, null);
                    o.Write((byte)1); o.Write((byte)((long)b != 0 ? 1 : 0)); return;
                case TypeKind.Float:
                    if (v == null || Funcs.Num(v) == null) { o.Write((byte)0); return; }
                    o.Write((byte)8); o.Write(Funcs.ToDouble(v));
                    return;
                case TypeKind.Decimal:
                    {
                        if (v == null || Funcs.Num(v) == null) { o.Write((byte)0); return; }
                        decimal d = v is long l ? l : v is double db ? (decimal)db : decimal.Parse(Funcs.Text(v).Trim() == "" ? "0" : Funcs.Text(v), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                        var scaled = decimal.Truncate(decimal.Round(d, Math.Min(t.Scale, 28), MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, Math.Min(t.Scale, 28)));
                        var bits = decimal.GetBits(scaled);
                        o.Write((byte)17); o.Write((byte)(scaled >= 0 ? 1 : 0)); o.Write(bits[0]); o.Write(bits[1]); o.Write(bits[2]); o.Write(0);
                        return;
                    }
                case TypeKind.Date:
                    {
                        if (!(Funcs.ParseDate(v) is DateTime dt)) { o.Write((byte)0); return; }
                        int days = (dt.Date - Epoch).Days; long frac = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (frac >= 300L * 86400) { days++; frac = 0; }
                        o.Write((byte)8); o.Write(days); o.Write((uint)frac); return;
                    }
                case TypeKind.Binary:
                    {
                        if (v == null) { o.Write((byte)0); return; }
                        // Binary columns holding a non-byte value send its UTF-8 text bytes.
                        var bytes = v as byte[] ?? Encoding.UTF8.GetBytes(Funcs.Text(v));
                        o.Write((byte)16); o.Write(new byte[16]); o.Write(new byte[8]); o.Write(bytes.Length); o.Write(bytes); return;
                    }
                default:
                    {
                        if (kind == "ntext")
                        {
                            if (v == null) { o.Write((byte)0); return; }
                            var bytes = Encoding.Unicode.GetBytes(Funcs.Text(v));
                            o.Write((byte)16); o.Write(new byte[16]); o.Write(new byte[8]); o.Write(bytes.Length); o.Write(bytes); return;
                        }
                        if (v == null) { o.Write((ushort)0xFFFF); return; }
                        var s = Encoding.Unicode.GetBytes(Funcs.Text(v)); o.Write((ushort)s.Length); o.Write(s); return;
                    }
            }
        }
    }
}

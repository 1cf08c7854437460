// Stand-in for Microsoft SQL Server for this project's tests/runs: runs T-SQL batches on one SQLite database
// (statements, IF/ELSE, CREATE TABLE/FUNCTION, transactions) and types the results from the schema.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Col { public string Name; public SqlType Type; }
    class Result { public List<Col> Cols; public List<object[]> Rows; public long Count = -1; public ushort Cmd; }

    class Session
    {
        public bool InTran; public long TranId; public int TranChanges;
        public Dictionary<string, object> Vars = new Dictionary<string, object>();
        public Dictionary<string, SqlType> VarTypes = new Dictionary<string, SqlType>();
    }

    // One Engine per client connection, each with its own SQLite connection to the database file; functions and schema are shared.
    class Engine
    {
        SqliteConnection db;
        static readonly Dictionary<string, TsqlFunction> functions = new Dictionary<string, TsqlFunction>(StringComparer.OrdinalIgnoreCase);
        // table -> column -> SQL Server type (from the declared types kept in SQLite)
        static Dictionary<string, Dictionary<string, SqlType>> schema;
        long nextTranId = 1;
        Session cur; List<Result> results;
        public long LastCount;
        public TsqlFunction Function(string name) => functions.TryGetValue(name, out var f) ? f : null;

        public Engine(string file, IEnumerable<string> sqlFiles)
        {
            bool fresh = !File.Exists(file);
            Open(file);
            Exec("PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS tsql_functions(name TEXT PRIMARY KEY, body TEXT)");
            using (var c = Cmd("SELECT body FROM tsql_functions")) using (var r = c.ExecuteReader())
                while (r.Read()) { var f = TsqlFunction.Parse(r.GetString(0)); functions[f.Name] = f; }
            LoadSchema();
            if (!fresh) return;
            var s = new Session();
            foreach (var path in sqlFiles)
                foreach (var batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(path), @"^\s*GO\s*;?\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    if (batch.Trim() == "") continue;
                    var (_, err) = Run(s, batch, null);
                    if (err != null) { db.Close(); File.Delete(file); throw new Exception(path + ": " + err.Message + "\n" + batch.Trim()); }
                }
            if (sqlFiles.Any()) Console.WriteLine("Created " + file + " from " + string.Join(", ", sqlFiles));
        }
        public Engine(string file) { Open(file); } // for one more client connection, after the first Engine has set up the database
        public void Close() => db.Dispose();
        void Open(string file)
        {
            db = new SqliteConnection("Data Source=" + file + ";Default Timeout=10"); // waits up to 10 s for another connection's write lock
            db.Open();
            Funcs.Register(db);
            db.CreateFunction("tsql_udf", (object[] a) => CallFunction(a));
            Exec("PRAGMA synchronous=NORMAL");
        }

        SqliteCommand Cmd(string sql) { var c = db.CreateCommand(); c.CommandText = sql; return c; }
        void Exec(string sql) { using (var c = Cmd(sql)) c.ExecuteNonQuery(); }

        void LoadSchema(string only = null)
        {
            if (only == null) schema = new Dictionary<string, Dictionary<string, SqlType>>(StringComparer.OrdinalIgnoreCase);
            var tables = new List<string>();
            if (only != null) tables.Add(only);
            else using (var c = Cmd("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'")) using (var r = c.ExecuteReader())
                while (r.Read()) tables.Add(r.GetString(0));
            foreach (var t in tables)
            {
                var cols = schema[t] = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
                using (var c = Cmd("SELECT name, type FROM pragma_table_info(@t)")) { c.Parameters.AddWithValue("@t", t); using (var r = c.ExecuteReader()) while (r.Read()) cols[r.GetString(0)] = SqlType.Parse(r.GetString(1) == "" ? null : r.GetString(1)); }
            }
        }

        // ---- transactions: BEGIN DEFERRED on this connection's SQLite connection; it takes the write lock at its first write ----
        public long Begin(Session s)
        {
            // Inside an open transaction this only returns the same id, so BEGIN TRANSACTION does
            // not nest and one COMMIT or ROLLBACK ends it all. SQL Server counts nested BEGINs in
            // @@TRANCOUNT and commits only at the outermost COMMIT. SQLite locks the whole file
            // for a writer, so another connection's write waits up to the 10-second timeout, where
            // SQL Server would lock only the touched rows.
            if (!s.InTran) { Exec("BEGIN"); s.InTran = true; s.TranId = nextTranId++; s.TranChanges = SQLitePCL.raw.sqlite3_total_changes(db.Handle); }
            return s.TranId;
        }
        public long End(Session s, bool commit)
        {
            if (!s.InTran) throw new SqlError(3902, "The " + (commit ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            s.InTran = false;
            if (SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) == 0) Exec(commit ? "COMMIT" : "ROLLBACK"); // SQLite may have rolled back by itself
            return s.TranId;
        }
        // A transaction that has written nothing yet starts again before each statement: it reads what other connections
        // committed meanwhile (read committed) and SQLite lets it write (an older snapshot could not take the write lock).
        void Fresh(Session s)
        {
            if (s.InTran && SQLitePCL.raw.sqlite3_total_changes(db.Handle) == s.TranChanges) Exec(SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) == 0 ? "ROLLBACK; BEGIN" : "BEGIN");
        }

        // ---- batches ----
        public (List<Result>, SqlError) Run(Session s, string sql, Dictionary<string, (object, SqlType)> prms)
        {
            cur = s; results = new List<Result>(); LastCount = 0;
            var saved = new Dictionary<string, object>(s.Vars);
            if (prms != null) foreach (var p in prms) { s.Vars[p.Key] = p.Value.Item1; s.VarTypes[p.Key] = p.Value.Item2; }
            try
            {
                foreach (var st in Sql.Parse(Sql.Tree(Sql.Tokenize(sql)))) { Fresh(s); Exec(st); }
                return (results, null);
            }
            catch (SqlError e) { return (results, e); }
            catch (SqliteException e) { return (results, Map(e.Message)); }
            catch (InvalidOperationException e) when (e.Message.Contains("Must add values")) { return (results, new SqlError(137, "Must declare the scalar variable. " + e.Message)); }
            catch (Exception e) { return (results, new SqlError(102, "Incorrect syntax or a construct this stand-in does not support (" + e.GetType().Name + ": " + e.Message + ").", 15)); }
            finally { s.Vars = saved; cur = null; }
        }
        static SqlError Map(string m)
        {
            if (m.Contains("no such table")) return new SqlError(208, "Invalid object name. " + m);
            if (m.Contains("no such column") || m.Contains("has no column named")) return new SqlError(207, "Invalid column name. " + m);
            if (m.Contains("no such function")) return new SqlError(195, "Not a recognized built-in function name. " + m, 15);
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax. " + m, 15);
            // Duplicates in a unique index also get 2627 here, while SQL Server reports 2601 for a
            // unique index and 2627 only for a PRIMARY KEY or UNIQUE constraint.
            if (m.Contains("UNIQUE constraint")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. " + m, 14);
            if (m.Contains("NOT NULL constraint")) return new SqlError(515, "Cannot insert the value NULL into column; column does not allow nulls. " + m);
            if (m.Contains("Conversion failed")) return new SqlError(245, m.Substring(m.IndexOf("Conversion failed")));
            // Every unmatched SQLite message becomes the generic number 50000 rather than the
            // number SQL Server would raise.
            return new SqlError(50000, m);
        }

        void Exec(Stmt st)
        {
            if (st.Block != null) { foreach (var b in st.Block) Exec(b); return; }
            if (st.Cond != null)
            {
                if (Convert.ToInt64(Scalar("SELECT CASE WHEN " + Sql.Render(Sql.Rewrite(st.Cond, this)) + " THEN 1 ELSE 0 END")) == 1) { if (st.Then != null) Exec(st.Then); }
                else if (st.Else != null) Exec(st.Else);
                return;
            }
            var n = st.Nodes; var h = n[0]; var w1 = n.Count > 1 ? n[1] : null;
            stmtAliases = Aliases(n);
            string kw = h.Kind == K.Ident && !h.Quoted ? h.Text.ToUpperInvariant() : "";
            switch (kw)
            {
                case "SELECT": Query(n); return;
                case "INSERT": Dml(n, 0xC3); return;
                case "UPDATE": Dml(n, 0xC5); return;
                case "DELETE":
                    if (w1 != null && !w1.Is("FROM")) { n = new List<Node>(n); n.Insert(1, Node.Raw("FROM")); }
                    Dml(n, 0xC4); return;
                // Every SET statement is skipped, so SET NOCOUNT, SET DATEFORMAT and assignments
                // such as SET @n = 1 have no effect, unlike on SQL Server.
                case "SET": return; // IDENTITY_INSERT: SQLite takes explicit keys anyway
                case "CREATE": Create(n); return;
                default: Query(n); return;
            }
        }

        object CallFunction(object[] a)
        {
            var f = Function((string)a[0]);
            using (var c = Cmd("SELECT " + Sql.Render(Sql.Rewrite(f.body, this))))
            {
                for (int i = 0; i < f.Params.Count; i++) c.Parameters.AddWithValue(f.Params[i], i + 1 < a.Length && a[i + 1] != null ? a[i + 1] : DBNull.Value);
                var v = c.ExecuteScalar(); return v is DBNull ? null : v;
            }
        }
        object Scalar(string sql)
        {
            using (var c = Bind(Cmd(sql))) return c.ExecuteScalar();
        }
        SqliteCommand Bind(SqliteCommand c)
        {
            foreach (var v in cur.Vars) c.Parameters.AddWithValue(v.Key, v.Value ?? DBNull.Value);
            return c;
        }

        void Dml(List<Node> n, ushort cmd)
        {
            using (var c = Bind(Cmd(Sql.Render(Sql.Rewrite(n, this)))))
            {
                LastCount = c.ExecuteNonQuery();
                results.Add(new Result { Count = LastCount, Cmd = cmd });
            }
        }

        void Query(List<Node> n)
        {
            var hints = StaticTypes(n);
            using (var c = Bind(Cmd(Sql.Render(Sql.Rewrite(n, this)))))
            using (var r = c.ExecuteReader())
            {
                if (r.FieldCount == 0) { LastCount = r.RecordsAffected; return; }
                if (hints != null && hints.Count != r.FieldCount) hints = null;
                var res = new Result { Cols = new List<Col>(), Rows = new List<object[]>(), Cmd = 0xC1 };
                var decl = new string[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var d = r.GetDataTypeName(i);
                    decl[i] = d == "REAL" || d == "TEXT" || d == "BLOB" || d == "INTEGER" ? null : d;
                }
                while (r.Read()) { var row = new object[r.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i); res.Rows.Add(row); }
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var name = r.GetName(i);
                    if (name.Contains("(") && (hints == null || !hintAliases.Contains(name))) name = "";
                    // Where neither a declared type nor a static hint fits, the type comes from
                    // the returned values, so one expression can report different types on
                    // different runs, whereas SQL Server derives it from the expression alone.
                    res.Cols.Add(new Col { Name = name, Type = decl[i] != null ? SqlType.Parse(decl[i]) : hints?[i] ?? FromValues(res.Rows, i) });
                }
                LastCount = res.Count = res.Rows.Count;
                results.Add(res);
            }
        }

        static SqlType FromValues(List<object[]> rows, int i)
        {
            var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (vals.Count == 0) return SqlType.Parse("nvarchar");
            if (vals.Any(v => v is byte[])) return SqlType.Parse("image");
            if (vals.Any(v => v is string)) return SqlType.Parse("nvarchar");
            if (vals.Any(v => v is double))
            {
                int scale = vals.Max(v => { var s = ((decimal)Convert.ToDouble(v)).ToString(System.Globalization.CultureInfo.InvariantCulture); int p = s.IndexOf('.'); return p < 0 ? 0 : s.Length - p - 1; });
                // For example, rows 1.25 and 3.5 give decimal(38,2), and scales above 10 are cut
                // to 10.
                return SqlType.Parse("decimal(38," + Math.Min(scale, 10) + ")");
            }
            return SqlType.Parse(vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? "int" : "bigint");
        }

        // ---- static result types for select items that are expressions (ISNULL(col,..), CAST, COUNT, GETDATE(), ...) ----
        HashSet<string> hintAliases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        List<SqlType> StaticTypes(List<Node> n)
        {
            hintAliases.Clear();
            if (n.Count < 2 || !n[0].Is("SELECT")) return null;
            int i = 1;
            if (n[i].Is("DISTINCT") || n[i].Is("ALL")) i++;
            if (i < n.Count && n[i].Is("TOP")) { i += 2; if (i < n.Count && n[i].Is("PERCENT")) i++; }
            int from = n.FindIndex(i, x => x.Is("FROM") || x.Is("INTO") || x.Is("UNION")); if (from < 0) from = n.Count;
            var items = Sql.Args(n.Skip(i).Take(from - i).ToList());
            if (items.Any(a => a.Count == 1 && a[0].Kind == K.Ident && a[0].Name == "*" || a.Count == 1 && a[0].IsOp("*"))) return null;
            var aliases = Aliases(n);
            return items.Select(a =>
            {
                if (a.Count >= 3 && a[a.Count - 2].Is("AS")) { hintAliases.Add(a[a.Count - 1].Text); a = a.Take(a.Count - 2).ToList(); }
                else if (a.Count >= 2 && (a[a.Count - 1].Kind == K.Ident || a[a.Count - 1].Kind == K.Str) && a[a.Count - 2].Kind != K.Op) { hintAliases.Add(a[a.Count - 1].Text); a = a.Take(a.Count - 1).ToList(); }
                return Infer(a, aliases);
            }).ToList();
        }
        // ", scale" of a decimal expression (column, ISNULL(column, ..)) of the statement being rewritten, for tsql_convert.
        Dictionary<string, string> stmtAliases = new Dictionary<string, string>();
        public string Scale(List<Node> expr) => Infer(expr, stmtAliases) is SqlType t && t.Kind == TypeKind.Decimal ? ", " + t.Scale : ", NULL";
        Dictionary<string, string> Aliases(List<Node> n)
        {
            var m = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            void Walk(List<Node> l)
            {
                for (int i = 0; i < l.Count; i++)
                {
                    if (l[i].Kind == K.Group) { Walk(l[i].Kids); continue; }
                    if (l[i].Kind != K.Ident || !schema.ContainsKey(l[i].Name)) continue;
                    m[l[i].Name] = l[i].Name;
                    int j = i + 1; if (j < l.Count && l[j].Is("AS")) j++;
                    if (j < l.Count && l[j].Kind == K.Ident && !Sql.IsKeyword(l[j])) m[l[j].Text] = l[i].Name;
                }
            }
            Walk(n);
            return m;
        }
        SqlType Infer(List<Node> a, Dictionary<string, string> aliases)
        {
            if (a.Count == 1)
            {
                var x = a[0];
                if (x.Kind == K.Str) return SqlType.Parse("nvarchar");
                if (x.Kind == K.Var) return cur != null && cur.VarTypes.TryGetValue(x.Text, out var vt) ? vt : null;
                if (x.IsParen) return Infer(x.Kids, aliases);
                if (x.Kind == K.Ident && x.Parts.Count == 2 && aliases.TryGetValue(x.Parts[0], out var tb) && schema[tb].TryGetValue(x.Parts[1], out var ct)) return ct;
                if (x.Kind == K.Ident && x.Parts.Count == 1)
                    foreach (var t in aliases.Values) if (schema[t].TryGetValue(x.Text, out var ct2)) return ct2;
                return null;
            }
            if (a.Count != 2 || a[0].Kind != K.Ident || !a[1].IsParen) return null;
            var args = Sql.Args(a[1].Kids);
            switch (a[0].Name.ToUpperInvariant())
            {
                case "ISNULL": case "MAX": case "MIN": case "SUM":
                    return args.Count > 0 ? Infer(args[0].Where(x => !x.Is("DISTINCT")).ToList(), aliases) : null;
                case "COUNT": case "YEAR": case "MONTH": case "DAY": case "DATEDIFF": case "CHARINDEX":
                    return SqlType.Parse("int");
                case "GETDATE": return SqlType.Parse("datetime");
                case "LTRIM": case "RTRIM": case "REPLACE": case "STR":
                    return SqlType.Parse("nvarchar");
                case "CONVERT": return args.Count > 0 ? SqlType.Parse(Sql.Render(args[0])) : null;
                case "CAST":
                    int asAt = a[1].Kids.FindLastIndex(k => k.Is("AS"));
                    return asAt > 0 ? SqlType.Parse(Sql.Render(a[1].Kids.Skip(asAt + 1).ToList())) : null;
            }
            return Function(a[0].Name) is TsqlFunction f ? SqlType.Parse(f.Returns) : null;
        }

        // ---- DDL ----
        void Create(List<Node> n)
        {
            var w = n[1];
            if (w.Is("FUNCTION"))
            {
                var text = Sql.Render(n); var f = TsqlFunction.Parse(text); functions[f.Name] = f;
                using (var c = Cmd("INSERT OR REPLACE INTO tsql_functions VALUES(@n,@b)")) { c.Parameters.AddWithValue("@n", f.Name); c.Parameters.AddWithValue("@b", text); c.ExecuteNonQuery(); }
                return;
            }
            if (w.Is("TABLE")) { CreateTable(n); return; }
            // CREATE INDEX, VIEW, PROCEDURE, TRIGGER and other CREATE statements that SQL Server
            // accepts fail here.
            throw new SqlError(50000, "CREATE " + w.Text + " is not supported by this stand-in.");
        }
        void CreateTable(List<Node> n)
        {
            var table = n[2]; var defs = Sql.Args(n[3].Kids);
            var cols = new List<string>(); var extra = new List<string>(); var pk = new List<string>(); string identity = null;
            foreach (var d in defs)
            {
                if (d[0].Is("PRIMARY")) { pk.AddRange(Sql.Args(d.First(x => x.IsParen).Kids).Select(a => a[0].Name)); continue; }
                cols.Add(ColumnDef(d, out bool isPk, out bool isIdentity));
                if (isPk) pk.Add(d[0].Name);
                if (isIdentity) identity = d[0].Name;
            }
            if (identity != null)
            {
                int at = cols.FindIndex(c => c.StartsWith(Q(identity) + " "));
                // Any IDENTITY(seed, increment) arguments are dropped, so numbering starts at 1
                // and steps by 1, whereas SQL Server applies the given seed and increment.
                cols[at] = Q(identity) + " INTEGER PRIMARY KEY AUTOINCREMENT"; // IDENTITY(1,1), the only seed the schema uses
            }
            else if (pk.Count > 0) extra.Add("PRIMARY KEY(" + string.Join(",", pk.Select(Q)) + ")");
            var name = table.Name;
            Exec("CREATE TABLE " + Q(name) + " (" + string.Join(", ", cols.Concat(extra)) + ")");
            LoadSchema(name);
            // SQL Server stores dates, bits and numbers whatever text form they are written in: normalise on write
            var norm = schema[name].Where(c => c.Value.Kind != TypeKind.Text && c.Value.Kind != TypeKind.Binary && !c.Key.Equals(identity, StringComparison.OrdinalIgnoreCase)).ToList();
            if (norm.Count == 0) return;
            var set = string.Join(", ", norm.Select(c => Q(c.Key) + " = tsql_norm('" + c.Value + "', NEW." + Q(c.Key) + ")"));
            foreach (var ev in new[] { "INSERT", "UPDATE" })
                Exec("CREATE TRIGGER " + Q("tsql_" + ev.ToLower() + "_" + name) + " AFTER " + ev + " ON " + Q(name) + " BEGIN UPDATE " + Q(name) + " SET " + set + " WHERE rowid = NEW.rowid; END");
        }
        static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
        string ColumnDef(List<Node> d, out bool pk, out bool identity)
        {
            pk = false; identity = false;
            int i = 1; var type = new List<Node> { d[i++] };
            if (i < d.Count && d[i].IsParen) type.Add(d[i++]);
            var ts = Sql.Render(type).Replace(" ", "").Replace("\"", "");
            var sb = new System.Text.StringBuilder(Q(d[0].Name) + " " + SqlType.Encode(ts));
            for (; i < d.Count; i++)
            {
                var x = d[i];
                if (x.Is("IDENTITY")) { identity = true; if (i + 1 < d.Count && d[i + 1].IsParen) i++; }
                else if (x.Is("NOT") && i + 1 < d.Count && d[i + 1].Is("NULL")) { sb.Append(" NOT NULL"); i++; }
                else if (x.Is("PRIMARY")) { pk = true; i++; }
                else if (x.Is("DEFAULT"))
                {
                    var e = new List<Node> { d[++i] };
                    if (d[i].IsOp("-") && i + 1 < d.Count) e.Add(d[++i]);
                    sb.Append(" DEFAULT (" + Sql.Render(Sql.Rewrite(e, this)) + ")");
                }
            }
            // NOCASE folds only ASCII letters and keeps trailing spaces significant, while SQL
            // Server's case-insensitive collations fold other letters too and compare 'a' equal to
            // 'a  '.
            if (SqlType.Parse(ts).Kind == TypeKind.Text) sb.Append(" COLLATE NOCASE");
            return sb.ToString();
        }
    }
}

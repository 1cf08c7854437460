// Stand-in for Microsoft SQL Server for this project's tests/runs: T-SQL tokenizer, statement splitter and
// the rewriting of the T-SQL the project sends into SQLite SQL (functions, TOP, hints, string '+', ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum K { Ident, Str, Num, Var, Op, Raw, Group }

    // A token, or a group: "(" ... ")" or CASE ... END, whose contents are Kids.
    class Node
    {
        public K Kind; public string Text; public bool Quoted; public List<string> Parts; public List<Node> Kids;
        public static Node Raw(string s) => new Node { Kind = K.Raw, Text = s };
        public static Node Str(string s) => new Node { Kind = K.Str, Text = s };
        public bool Is(string kw) => Kind == K.Ident && !Quoted && Parts.Count == 1 && string.Equals(Text, kw, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string o) => Kind == K.Op && Text == o;
        public bool IsParen => Kind == K.Group && Text == "(";
        public string Name => Parts?[Parts.Count - 1]; // last part of a dotted name
        public override string ToString() => Sql.Render(new List<Node> { this });
    }

    // One statement of a batch: a plain statement, IF/ELSE, a BEGIN..END block, or a CREATE FUNCTION.
    class Stmt
    {
        public List<Node> Nodes; public List<Node> Cond; public Stmt Then, Else; public List<Stmt> Block;
    }

    static class Sql
    {
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT","FROM","WHERE","AND","OR","NOT","ON","AS","IS","IN","LIKE","BETWEEN","THEN","ELSE","WHEN","SET","VALUES",
            "BY","ORDER","GROUP","HAVING","UNION","ALL","DISTINCT","TOP","JOIN","INNER","LEFT","RIGHT","OUTER","CROSS","FULL",
            "EXISTS","INTO","INSERT","UPDATE","DELETE","RETURN","ESCAPE","ASC","DESC","LIMIT","IF","BEGIN","END","WITH","CASE" };
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT","INSERT","UPDATE","DELETE","IF","ELSE","BEGIN","END","SET","CREATE","RETURN" };
        /// <summary>
        /// Only NOLOCK is treated as a table hint here, so other hints SQL Server accepts, such as
        /// UPDLOCK or READPAST, are left in the SQL handed to SQLite.
        /// </summary>
        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOLOCK" };

        public static bool IsKeyword(Node n) => n.Kind == K.Ident && !n.Quoted && n.Parts.Count == 1 && Keywords.Contains(n.Text);

        // ---- tokenizer ----
        public static List<Node> Tokenize(string s)
        {
            var t = new List<Node>(); int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    t.Add(Node.Str(sb.ToString())); continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    t.Add(Ident(sb.ToString(), true)); continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    t.Add(new Node { Kind = K.Num, Text = s.Substring(st, i - st) }); continue;
                }
                if (IsIdChar(c) || c == '@')
                {
                    int st = i; i++; while (i < n && (IsIdChar(s[i]) || char.IsDigit(s[i]) || s[i] == '$' || s[i] == '@')) i++;
                    var w = s.Substring(st, i - st);
                    t.Add(c == '@' ? new Node { Kind = K.Var, Text = w.ToLowerInvariant() } : Ident(w, false)); continue;
                }
                if (i + 1 < n && (s.Substring(i, 2) is "<>" or "!=" or ">=" or "<="))
                { t.Add(new Node { Kind = K.Op, Text = s.Substring(i, 2) }); i += 2; continue; }
                t.Add(new Node { Kind = K.Op, Text = c.ToString() }); i++;
            }
            // merge dotted names (a.b, [dbo].[T], t.*), dropping the dbo schema
            var m = new List<Node>();
            for (int k = 0; k < t.Count; k++)
            {
                var x = t[k];
                if (x.Kind == K.Ident && m.Count >= 2 && m[m.Count - 1].IsOp(".") && m[m.Count - 2].Kind == K.Ident
                    || x.IsOp("*") && m.Count >= 2 && m[m.Count - 1].IsOp(".") && m[m.Count - 2].Kind == K.Ident)
                {
                    m.RemoveAt(m.Count - 1); var p = m[m.Count - 1];
                    // The dbo schema is dropped from dotted names, while any other schema prefix
                    // stays as part of the name, unlike SQL Server, which resolves schemas itself.
                    if (p.Parts.Count == 1 && p.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { m[m.Count - 1] = x; continue; }
                    p.Parts.Add(x.Kind == K.Op ? "*" : x.Text); p.Quoted |= x.Quoted; p.Text += "." + (x.Kind == K.Op ? "*" : x.Text); continue;
                }
                m.Add(x);
            }
            return m;
        }
        static bool IsIdChar(char c) => char.IsLetter(c) || c == '_' || c == '#' || c > 127;
        static Node Ident(string w, bool q) => new Node { Kind = K.Ident, Text = w, Quoted = q, Parts = new List<string> { w } };

        // Build groups: ( ... ) and CASE ... END.
        public static List<Node> Tree(List<Node> toks)
        {
            int i = 0; var r = TreeLevel(toks, ref i, null);
            if (i < toks.Count) throw new SqlError(102, "Incorrect syntax near ')'.");
            return r;
        }
        static List<Node> TreeLevel(List<Node> t, ref int i, string close)
        {
            var r = new List<Node>();
            while (i < t.Count)
            {
                var x = t[i];
                if (close == ")" && x.IsOp(")") || close == "END" && x.Is("END")) { i++; return r; }
                if (x.IsOp(")")) return r;
                i++;
                if (x.IsOp("(")) r.Add(new Node { Kind = K.Group, Text = "(", Kids = TreeLevel(t, ref i, ")") });
                else if (x.Is("CASE")) r.Add(new Node { Kind = K.Group, Text = "CASE", Kids = TreeLevel(t, ref i, "END") });
                else r.Add(x);
            }
            if (close != null) throw new SqlError(102, "Incorrect syntax near the end of the batch: missing " + close + ".");
            return r;
        }

        public static string Render(List<Node> l)
        {
            var sb = new StringBuilder();
            foreach (var n in l)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (n.Kind)
                {
                    case K.Str: sb.Append('\'').Append(n.Text.Replace("'", "''")).Append('\''); break;
                    case K.Ident: sb.Append(n.Quoted ? string.Join(".", n.Parts.Select(p => p == "*" ? p : "\"" + p.Replace("\"", "\"\"") + "\"")) : n.Text); break;
                    case K.Group: sb.Append(n.Text).Append(' ').Append(Render(n.Kids)).Append(n.Text == "(" ? " )" : " END"); break;
                    default: sb.Append(n.Text); break;
                }
            }
            return sb.ToString();
        }

        // ---- statements ----
        public static List<Stmt> Parse(List<Node> l)
        {
            var r = new List<Stmt>(); int i = 0;
            while (i < l.Count) { var s = ParseStmt(l, ref i); if (s != null) r.Add(s); }
            return r;
        }
        static Stmt ParseStmt(List<Node> l, ref int i)
        {
            while (i < l.Count && l[i].IsOp(";")) i++;
            if (i >= l.Count) return null;
            var x = l[i];
            if (x.Is("IF"))
            {
                var s = new Stmt { Cond = new List<Node>() }; i++;
                while (i < l.Count && !(l[i].Kind == K.Ident && !l[i].Quoted && Starters.Contains(l[i].Text))) s.Cond.Add(l[i++]);
                s.Then = ParseStmt(l, ref i);
                while (i < l.Count && l[i].IsOp(";")) i++;
                if (i < l.Count && l[i].Is("ELSE")) { i++; s.Else = ParseStmt(l, ref i); }
                return s;
            }
            if (x.Is("BEGIN"))
            {
                var s = new Stmt { Block = new List<Stmt>() }; i++;
                while (i < l.Count && !l[i].Is("END")) { var b = ParseStmt(l, ref i); if (b != null) s.Block.Add(b); }
                i++; return s;
            }
            if (x.Is("END") || x.Is("ELSE")) throw new SqlError(156, "Incorrect syntax near the keyword '" + x.Text + "'.");
            if (x.Is("CREATE") && i + 1 < l.Count && l[i + 1].Is("FUNCTION"))
            { var s = new Stmt { Nodes = l.Skip(i).ToList() }; i = l.Count; return s; }
            var st = new Stmt { Nodes = new List<Node> { x } }; i++;
            bool ins = x.Is("INSERT"), upd = x.Is("UPDATE"), setSeen = false, valuesOrSelect = false;
            while (i < l.Count)
            {
                var y = l[i]; var prev = st.Nodes[st.Nodes.Count - 1];
                if (y.IsOp(";")) break;
                if (y.Kind == K.Ident && !y.Quoted && y.Parts.Count == 1 && Starters.Contains(y.Text))
                {
                    bool cont = false;
                    if (y.Is("SELECT")) cont = prev.Is("UNION") || prev.Is("ALL") || ins && !valuesOrSelect;
                    else if (y.Is("SET")) cont = upd && !setSeen;
                    if (!cont) break;
                    if (y.Is("SET")) setSeen = true;
                    if (y.Is("SELECT")) valuesOrSelect = true;
                }
                if (y.Is("VALUES")) valuesOrSelect = true;
                st.Nodes.Add(y); i++;
            }
            return st;
        }

        // ---- rewriting T-SQL into SQLite SQL ----
        public static List<Node> Rewrite(List<Node> l, Engine e)
        {
            l = new List<Node>(l);
            for (int i = 0; i < l.Count; i++)
                if (l[i].Kind == K.Group) l[i] = new Node { Kind = K.Group, Text = l[i].Text, Kids = Rewrite(l[i].Kids, e) };
            for (int i = 0; i < l.Count; i++)
            {
                var x = l[i]; var next = i + 1 < l.Count ? l[i + 1] : null;
                // table hints: WITH(NOLOCK), alias (nolock)
                if (x.Is("WITH") && next != null && next.IsParen && IsHintList(next.Kids)) { l.RemoveRange(i, 2); i--; continue; }
                if (x.IsParen && IsHintList(x.Kids) && i > 0 && l[i - 1].Kind == K.Ident) { l.RemoveAt(i); i--; continue; }
                if (x.Is("TOP") && next != null && i > 0 && (l[i - 1].Is("SELECT") || l[i - 1].Is("DISTINCT") || l[i - 1].Is("ALL")))
                {
                    // TOP n is removed and LIMIT n is appended after the last node of this list,
                    // so TOP (n) PERCENT or WITH TIES, which SQL Server accepts, are not handled
                    // by this stub.
                    l.RemoveRange(i, 2); l.Add(Node.Raw("LIMIT " + next)); i--; continue;
                }
                // Only @@IDENTITY and @@ROWCOUNT are mapped. Other globals that SQL Server
                // defines, such as @@TRANCOUNT or @@ERROR, raise error 137 in this stub.
                if (x.Kind == K.Var && x.Text.StartsWith("@@"))
                {
                    l[i] = Node.Raw(x.Text switch
                    {
                        "@@identity" => "last_insert_rowid()", "@@rowcount" => e.LastCount.ToString(),
                        _ => throw new SqlError(137, "Must declare the scalar variable \"" + x.Text + "\".")
                    });
                    continue;
                }
                if (x.Kind != K.Ident || x.Quoted || next == null || !next.IsParen) continue;
                var a = Args(next.Kids);
                switch (x.Name.ToUpperInvariant())
                {
                    // SQLite IFNULL does not convert its result to the type of the first argument,
                    // as SQL Server's ISNULL does.
                    case "ISNULL": x = Ident("IFNULL", false); break;
                    case "GETDATE": l[i] = Node.Raw(Now); l.RemoveAt(i + 1); continue;
                    case "DATEDIFF":
                        if (a.Count > 0 && a[0].Count == 1 && a[0][0].Kind == K.Ident) next.Kids[0] = Node.Str(a[0][0].Text);
                        break;
                    case "CONVERT":
                        if (a.Count >= 2) { l[i + 1] = Paren(Node.Str(Render(a[0]).Replace(" ", "")), Node.Raw(","), Paren(a[1]), Node.Raw(","), a.Count > 2 ? Paren(a[2]) : Node.Raw("NULL"), Node.Raw(e.Scale(a[1]))); x = Ident("tsql_convert", false); }
                        break;
                    case "CAST":
                        int asAt = next.Kids.FindLastIndex(k => k.Is("AS"));
                        if (asAt > 0) { l[i + 1] = Paren(Node.Str(Render(next.Kids.Skip(asAt + 1).ToList()).Replace(" ", "")), Node.Raw(","), Paren(next.Kids.Take(asAt).ToList()), Node.Raw(", NULL"), Node.Raw(e.Scale(next.Kids.Take(asAt).ToList()))); x = Ident("tsql_convert", false); }
                        break;
                    default:
                        if (e.Function(x.Name) != null) // scalar UDF: evaluated per call by Engine.CallFunction
                        { l[i + 1] = Paren(Node.Str(x.Name), next.Kids.Count > 0 ? Node.Raw(",") : null, next.Kids); x = Ident("tsql_udf", false); }
                        break;
                }
                l[i] = x;
            }
            Arith(l);
            return l;
        }
        public const string Now = "tsql_convert('datetime', strftime('%Y-%m-%d %H:%M:%f','now','localtime'), NULL, NULL)";
        static bool IsHintList(List<Node> k) => k.Any(n => n.Kind == K.Ident && Hints.Contains(n.Text)) && k.All(n => n.IsOp(",") || n.Kind == K.Ident && Hints.Contains(n.Text));
        public static Node Paren(params object[] parts)
        {
            var k = new List<Node>();
            foreach (var p in parts) if (p is Node n) k.Add(n); else if (p is List<Node> ln) k.AddRange(ln);
            return new Node { Kind = K.Group, Text = "(", Kids = k };
        }
        public static List<List<Node>> Args(List<Node> kids)
        {
            var r = new List<List<Node>> { new List<Node>() };
            foreach (var k in kids) if (k.IsOp(",")) r.Add(new List<Node>()); else r[r.Count - 1].Add(k);
            if (r.Count == 1 && r[0].Count == 0) r.Clear();
            return r;
        }

        // Binary + and - become tsql_add/tsql_sub, which concatenate strings and add numbers/dates like SQL Server does.
        static void Arith(List<Node> l)
        {
            int i = 0;
            while (i < l.Count)
            {
                int j = Term(l, i);
                if (j < 0) { i++; continue; }
                if (j < l.Count && (l[j].IsOp("+") || l[j].IsOp("-")) && Term(l, j + 1) > 0)
                {
                    string expr = Render(l.GetRange(i, j - i)); int k;
                    while (j < l.Count && (l[j].IsOp("+") || l[j].IsOp("-")) && (k = Term(l, j + 1)) > 0)
                    { expr = (l[j].Text == "+" ? "tsql_add(" : "tsql_sub(") + expr + ", " + Render(l.GetRange(j + 1, k - j - 1)) + ")"; j = k; }
                    l.RemoveRange(i, j - i); l.Insert(i, Node.Raw(expr)); i++;
                }
                else i = j;
            }
        }
        static int Factor(List<Node> l, int i)
        {
            while (i < l.Count && (l[i].IsOp("-") || l[i].IsOp("+") || l[i].IsOp("~"))) i++;
            if (i >= l.Count) return -1;
            var n = l[i];
            if (n.Kind == K.Str || n.Kind == K.Num || n.Kind == K.Var || n.Kind == K.Raw || n.Kind == K.Group) return i + 1;
            if (n.Kind == K.Ident && (!IsKeyword(n) || n.Quoted)) return i + 1 < l.Count && l[i + 1].IsParen ? i + 2 : i + 1;
            return -1;
        }
        static int Term(List<Node> l, int i)
        {
            int j = Factor(l, i); if (j < 0) return -1;
            while (j < l.Count && (l[j].IsOp("*") || l[j].IsOp("/") || l[j].IsOp("%"))) { int k = Factor(l, j + 1); if (k < 0) break; j = k; }
            return j;
        }
    }

    class SqlError : Exception
    {
        public int Number; public byte Class;
        public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
    }

    // A scalar T-SQL function (CREATE FUNCTION): the expression its RETURN gives, over its parameters.
    class TsqlFunction
    {
        public string Name; public List<string> Params = new List<string>(); public string Returns; public List<Node> body;
        public static TsqlFunction Parse(string text)
        {
            var l = Sql.Tree(Sql.Tokenize(text)); var f = new TsqlFunction();
            int i = 2; f.Name = l[i++].Name;
            var pl = l[i++];
            foreach (var a in Sql.Args(pl.Kids)) f.Params.Add(a[0].Text);
            // Only scalar functions are accepted, unlike SQL Server, which also creates
            // table-valued functions.
            if (!l[i++].Is("RETURNS")) throw new SqlError(102, "Only scalar functions are supported.");
            var rt = new List<Node>(); while (!l[i].Is("AS")) rt.Add(l[i++]);
            f.Returns = Sql.Render(rt).Replace(" ", "");
            i++;
            // Only the expression of the first RETURN reached through BEGIN blocks is kept. Other
            // statements in the function body are never run, unlike in SQL Server.
            foreach (var s in Sql.Parse(l.Skip(i).ToList())) if (f.Run(s)) break;
            if (f.body == null) throw new SqlError(102, "Function " + f.Name + " has no RETURN.");
            return f;
        }
        bool Run(Stmt s)
        {
            if (s.Block != null) { foreach (var b in s.Block) if (Run(b)) return true; return false; }
            if (s.Nodes != null && s.Nodes[0].Is("RETURN")) { body = s.Nodes.Skip(1).ToList(); return true; }
            return false;
        }
    }
}

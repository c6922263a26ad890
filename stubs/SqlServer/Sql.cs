// A stand-in for SQL Server used on this machine for runs and tests: T-SQL lexer, statement parser
// and translator of T-SQL expressions/statements into SQLite SQL.
using System.Text;
namespace SqlStandIn;

enum K { Id, Var, Str, Num, Sym, Grp, Case, Raw, Bin }

class N
{
	public K k; public string s; public bool q; public List<N> ch; public int pos; public string col;
	public N(K k, string s, int pos = 0) { this.k = k; this.s = s; this.pos = pos; }
	public bool Is(string w) => k == K.Id && !q && string.Equals(s, w, StringComparison.OrdinalIgnoreCase);
	public bool Sy(string w) => k == K.Sym && s == w;
	public string U => s.ToUpperInvariant();
	public bool Kw => k == K.Id && !q;
}

class SqlErr : Exception { public int No; public SqlErr(int no, string m) : base(m) { No = no; } }

static class Lx
{
	public static List<N> Parse(string t) { var f = Lex(t); int i = 0; return Tree(f, ref i, false); }

	static List<N> Lex(string t)
	{
		var r = new List<N>(); int i = 0, n = t.Length;
		while (i < n)
		{
			char c = t[i]; int st = i;
			if (char.IsWhiteSpace(c)) { i++; continue; }
			if (c == '-' && i + 1 < n && t[i + 1] == '-') { while (i < n && t[i] != '\n') i++; continue; }
			if (c == '/' && i + 1 < n && t[i + 1] == '*') { int e = t.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
			if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && t[i + 1] == '\''))
			{ if (c != '\'') i++; r.Add(new N(K.Str, Quoted(t, ref i, '\''), st)); continue; }
			if (c == '[' || c == '"') { var w = Quoted(t, ref i, c == '[' ? ']' : '"'); r.Add(new N(K.Id, w, st) { q = !w.Equals("dbo", StringComparison.OrdinalIgnoreCase) }); continue; }
			if (c == '0' && i + 1 < n && (t[i + 1] == 'x' || t[i + 1] == 'X'))
			{ i += 2; while (i < n && Uri.IsHexDigit(t[i])) i++; r.Add(new N(K.Bin, t.Substring(st + 2, i - st - 2), st)); continue; }
			if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(t[i + 1])))
			{
				while (i < n && (char.IsDigit(t[i]) || t[i] == '.')) i++;
				if (i + 1 < n && (t[i] == 'e' || t[i] == 'E') && (char.IsDigit(t[i + 1]) || (i + 2 < n && (t[i + 1] == '-' || t[i + 1] == '+') && char.IsDigit(t[i + 2]))))
				{ i += 2; while (i < n && char.IsDigit(t[i])) i++; }
				r.Add(new N(K.Num, t.Substring(st, i - st), st)); continue;
			}
			if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
			{
				i++; while (i < n && (char.IsLetterOrDigit(t[i]) || t[i] is '_' or '@' or '#' or '$')) i++;
				var w = t.Substring(st, i - st);
				r.Add(c == '@' ? new N(K.Var, w.ToLowerInvariant(), st) : new N(K.Id, w, st)); continue;
			}
			string two = i + 1 < n ? t.Substring(i, 2) : "";
			if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>") { r.Add(new N(K.Sym, two, st)); i += 2; continue; }
			r.Add(new N(K.Sym, c.ToString(), st)); i++;
		}
		return r;
	}

	static string Quoted(string t, ref int i, char e)
	{
		var sb = new StringBuilder(); i++;
		while (i < t.Length)
		{
			if (t[i] == e) { if (i + 1 < t.Length && t[i + 1] == e) { sb.Append(e); i += 2; } else { i++; return sb.ToString(); } }
			else sb.Append(t[i++]);
		}
		throw new SqlErr(105, "Unclosed quotation mark after the character string '" + sb + "'.");
	}

	static List<N> Tree(List<N> f, ref int i, bool inner)
	{
		var r = new List<N>();
		while (i < f.Count)
		{
			var t = f[i++];
			if (t.Sy("(")) r.Add(new N(K.Grp, "", t.pos) { ch = Tree(f, ref i, true) });
			else if (t.Sy(")")) { if (inner) return r; throw new SqlErr(102, "Incorrect syntax near ')'."); }
			else r.Add(t);
		}
		if (inner) throw new SqlErr(102, "Incorrect syntax near '('.");
		return r;
	}

	public static List<List<N>> Split(List<N> l, string sep = ",")
	{
		var r = new List<List<N>> { new() };
		foreach (var n in l) if (n.Sy(sep)) r.Add(new()); else r[^1].Add(n);
		if (r.Count == 1 && r[0].Count == 0) r.Clear();
		return r;
	}

	public static string Emit(IEnumerable<N> l) => string.Join(" ", l.Select(E));
	public static string E(N n) => n.k switch
	{
		K.Id => n.q ? "\"" + n.s.Replace("\"", "\"\"") + "\"" : n.s,
		K.Str => "'" + n.s.Replace("'", "''") + "'",
		K.Grp => "(" + Emit(n.ch) + ")",
		K.Case => "CASE " + Emit(n.ch) + " END",
		K.Bin => "X'" + (n.s.Length % 2 == 1 ? "0" : "") + n.s + "'",
		_ => n.s
	};
	public static N Raw(string s, string col = null) => new(K.Raw, s) { col = col };
	// A type written as tokens, e.g. [nvarchar](50) or dbo.TDBSTOKKOD, as one string like NVARCHAR(50).
	public static string TypeStr(List<N> t)
	{
		var sb = new StringBuilder();
		foreach (var n in t) { if (n.Is("dbo") || n.Sy(".")) continue; sb.Append(n.k == K.Grp ? "(" + string.Join(",", n.ch.Where(x => !x.Sy(",")).Select(x => x.s)) + ")" : n.s); }
		return sb.ToString().ToUpperInvariant();
	}
}

// Translates one statement (or expression) at a time; collects the variables it uses.
class Tx
{
	public HashSet<string> Vars = new();
	readonly HashSet<string> dc; readonly Db db;
	public Tx(Db d, List<N> stmt) { db = d; dc = d.DateCols(stmt); }

	static readonly HashSet<string> KW = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IS", "IN", "LIKE",
		"BETWEEN", "EXISTS", "CASE", "WHEN", "THEN", "ELSE", "END", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "GROUP",
		"BY", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "TOP", "ASC", "DESC", "INTO", "VALUES", "SET", "UPDATE", "DELETE", "INSERT", "ESCAPE",
		"LIMIT", "OFFSET", "WITH", "DEFAULT", "EXCEPT", "INTERSECT", "ANY", "SOME", "OVER", "PARTITION", "PERCENT", "TABLE", "PRIMARY", "KEY",
		"CONSTRAINT", "REFERENCES", "IDENTITY", "COLLATE" };
	static readonly HashSet<string> EndSel = new(StringComparer.OrdinalIgnoreCase) { "FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP", "HAVING", "EXCEPT", "INTERSECT", "OPTION" };
	static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "NOLOCK", "ROWLOCK", "UPDLOCK", "READPAST", "HOLDLOCK", "NOWAIT", "READUNCOMMITTED", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD" };
	static readonly Dictionary<string, string> Ren = new(StringComparer.OrdinalIgnoreCase) {
		["ISNULL"] = "ifnull", ["LEN"] = "tlen", ["SUBSTRING"] = "substr", ["LEFT"] = "tleft", ["RIGHT"] = "tright", ["ASCII"] = "unicode",
		["NCHAR"] = "char", ["REVERSE"] = "treverse", ["YEAR"] = "tyear", ["MONTH"] = "tmonth", ["DAY"] = "tday", ["FLOOR"] = "tfloor",
		["CEILING"] = "tceiling", ["COUNT_BIG"] = "count", ["NEWID"] = "tnewid", ["ISNUMERIC"] = "tisnumeric",
		["DB_NAME"] = "tdbname", ["DATALENGTH"] = "tdatalength",
		["CHARINDEX"] = "tcharindex", ["UPPER"] = "tupper", ["LOWER"] = "tlower" };

	public string Sql(List<N> l) => Lx.Emit(Rw(l));

	List<N> Rw(List<N> l)
	{
		var o = new List<N>();
		for (int i = 0; i < l.Count; i++)
		{
			var n = l[i]; var nx = i + 1 < l.Count ? l[i + 1] : null;
			if (n.Kw)
			{
				var u = n.U;
				// Table hints such as WITH (NOLOCK) are dropped in this stub, whereas SQL Server
				// applies them as locking hints.
				if (u == "WITH" && nx?.k == K.Grp && nx.ch.All(x => x.Sy(",") || Hints.Contains(x.s))) { i++; continue; }
				// A COLLATE clause is dropped together with its collation name, so comparisons
				// ignore it in this stub; SQL Server compares under the named collation.
				if (u == "COLLATE" && nx != null) { i++; continue; }
				if (u == "CASE")
				{
					int d = 1, j = i + 1;
					for (; j < l.Count; j++) { if (l[j].Is("CASE")) d++; else if (l[j].Is("END") && --d == 0) break; }
					if (j >= l.Count) throw new SqlErr(102, "Incorrect syntax near 'CASE'.");
					o.Add(new N(K.Case, "") { ch = Rw(l.GetRange(i + 1, j - i - 1)) }); i = j; continue;
				}
				if (nx != null && nx.Sy("."))
				{
					var n2 = i + 2 < l.Count ? l[i + 2] : null;
					if (u == "DBO" && n2?.k == K.Id) { i++; continue; }
					if (n2 != null && n2.Sy(".")) { i += 2; continue; }
					if (n2 != null && n2.Is("dbo") && i + 3 < l.Count && l[i + 3].Sy(".")) { i += 3; continue; }
					if ((u == "SYS" || u == "INFORMATION_SCHEMA") && n2?.k == K.Id) { o.Add(new N(K.Id, n.s + "_" + n2.s)); i += 2; continue; }
				}
				if (u == "CURRENT_TIMESTAMP") { o.Add(Lx.Raw("datetime('now','localtime')")); continue; }
				if (nx?.k == K.Grp) { var f = Func(u, nx.ch); if (f != null) { o.Add(f); i++; continue; } }
			}
			if (n.k == K.Grp)
			{
				if (n.ch.Count > 0 && n.ch.All(x => x.Sy(",") || Hints.Contains(x.s)) && o.Count > 0 && o[^1].k == K.Id) continue;
				o.Add(new N(K.Grp, "") { ch = Rw(n.ch) }); continue;
			}
			if (n.k == K.Var) { o.Add(VarNode(n.s)); continue; }
			o.Add(n);
		}
		return Cmp(Runs(Sel(o)));
	}

	N VarNode(string v)
	{
		if (v.StartsWith("@@"))
		{
			// @@TRANCOUNT always reads 0 in this stub, whereas SQL Server returns the number of
			// open transactions.
			if (v == "@@trancount") return Lx.Raw("0");
			v = "@__" + v.Substring(2);
		}
		Vars.Add(v); return Lx.Raw(v);
	}

	N Func(string u, List<N> g)
	{
		var a = Lx.Split(g);
		string All(int from) => string.Join(",", a.Skip(from).Select(Sql));
		switch (u)
		{
			case "CONVERT": return Lx.Raw($"tconvert('{Lx.TypeStr(a[0])}',{All(1)})");
			case "TRY_CONVERT": return Lx.Raw($"tconvert('{Lx.TypeStr(a[0])}',{All(1)})");
			case "CAST": case "TRY_CAST":
				{
					int k = g.FindLastIndex(x => x.Is("AS"));
					if (k < 0) throw new SqlErr(102, "Incorrect syntax near 'CAST'.");
					return Lx.Raw($"tconvert('{Lx.TypeStr(g.GetRange(k + 1, g.Count - k - 1))}',{Sql(g.GetRange(0, k))})");
				}
			case "DATEADD": case "DATEDIFF": case "DATEPART":
				return Lx.Raw($"t{u.ToLowerInvariant()}('{a[0][0].s}',{All(1)})");
			case "GETDATE": case "SYSDATETIME": return Lx.Raw("datetime('now','localtime')");
			case "GETUTCDATE": return Lx.Raw("datetime('now')");
			// IDENT_CURRENT's table argument is ignored here, and it gives the same value as
			// SCOPE_IDENTITY; SQL Server returns the last identity generated for the named table.
			case "SCOPE_IDENTITY": case "IDENT_CURRENT": return VarNode("@__identity");
		}
		return Ren.TryGetValue(u, out var m) ? Lx.Raw(m + "(" + All(0) + ")") : null;
	}

	// SELECT lists: TOP n becomes LIMIT n; "alias = expr" becomes "expr AS alias".
	static List<N> Sel(List<N> o)
	{
		string lim = null;
		for (int i = 0; i < o.Count; i++)
		{
			if (!o[i].Is("SELECT")) continue;
			int j = i + 1;
			if (j < o.Count && (o[j].Is("DISTINCT") || o[j].Is("ALL"))) j++;
			if (j + 1 < o.Count && o[j].Is("TOP"))
			{
				lim = Lx.E(o[j + 1]); o.RemoveRange(j, 2);
				// TOP n PERCENT becomes LIMIT n rows in this stub, whereas SQL Server returns n
				// percent of the rows.
				if (j < o.Count && o[j].Is("PERCENT")) o.RemoveAt(j);
			}
			for (int s = j, k = j; k <= o.Count; k++)
			{
				bool end = k == o.Count || (o[k].Kw && EndSel.Contains(o[k].s));
				if (!end && !o[k].Sy(",")) continue;
				if (k - s >= 3 && (o[s].k == K.Id || o[s].k == K.Str) && o[s + 1].Sy("="))
				{
					var item = o.GetRange(s + 2, k - s - 2);
					item.Add(new N(K.Id, "AS")); item.Add(new N(K.Id, o[s].s) { q = true });
					o.RemoveRange(s, k - s); o.InsertRange(s, item); k = s + item.Count;
				}
				s = k + 1;
				if (end) break;
			}
		}
		if (lim != null) o.Add(Lx.Raw("LIMIT " + lim));
		return o;
	}

	static bool Atom(N n) => n.k is K.Str or K.Num or K.Var or K.Raw or K.Grp or K.Case or K.Bin || (n.k == K.Id && (n.q || !KW.Contains(n.s)));
	static bool Sign(N n) => n.Sy("-") || n.Sy("+") || n.Sy("~");
	static bool Factor(List<N> o, int i) => i < o.Count && (Atom(o[i]) || (Sign(o[i]) && Factor(o, i + 1)));

	// Collapses each arithmetic run into one node; + and - become tadd/tsub so that the operand
	// types decide between string concatenation, date arithmetic and numeric addition.
	static List<N> Runs(List<N> o)
	{
		var r = new List<N>();
		for (int i = 0; i < o.Count;)
		{
			if (!Factor(o, i)) { r.Add(o[i++]); continue; }
			string acc = null, op = null, col = null; int atoms = 0, start = i;
			while (true)
			{
				var sb = new StringBuilder();
				while (true)
				{
					while (Sign(o[i])) { sb.Append(o[i].s); i++; }
					var n = o[i++]; atoms++;
					if (n.k == K.Id)
					{
						var nm = new StringBuilder(Lx.E(n)); col = n.s;
						while (i + 1 < o.Count && o[i].Sy(".") && (o[i + 1].k == K.Id || o[i + 1].Sy("*"))) { nm.Append('.').Append(Lx.E(o[i + 1])); col = o[i + 1].s; i += 2; }
						if (i < o.Count && o[i].k == K.Grp) { nm.Append(Lx.E(o[i++])); col = null; }
						sb.Append(nm);
					}
					else { sb.Append(Lx.E(n)); col = n.k == K.Raw ? n.col : null; }
					if (i < o.Count && (o[i].Sy("*") || o[i].Sy("/") || o[i].Sy("%")) && Factor(o, i + 1)) { sb.Append(o[i].s); i++; atoms++; continue; }
					break;
				}
				var term = sb.ToString();
				acc = acc == null ? term : (op == "+" ? "tadd(" : "tsub(") + acc + "," + term + ")";
				if (i < o.Count && (o[i].Sy("+") || o[i].Sy("-")) && Factor(o, i + 1)) { op = o[i].s; i++; atoms++; continue; }
				break;
			}
			r.Add(Lx.Raw(acc, atoms == 1 && !Sign(o[start]) ? col : null));
		}
		return r;
	}

	static readonly HashSet<string> CmpOps = new() { "=", "<>", "!=", "<", ">", "<=", ">=", "!<", "!>" };
	bool Dt(N n) => n.col != null && dc.Contains(n.col);
	static N Wrap(N n) => n.col == null && n.s.StartsWith("tdate(") ? n : Lx.Raw("tdate(" + n.s + ")");

	// Comparisons: a bare column keeps SQLite's affinity rules (with date strings normalised when
	// the column is a datetime); two computed operands are compared as SQL Server would (tcmp).
	List<N> Cmp(List<N> o)
	{
		var r = new List<N>();
		for (int i = 0; i < o.Count; i++)
		{
			var n = o[i];
			if (n.k == K.Sym && CmpOps.Contains(n.s) && r.Count > 0 && r[^1].k == K.Raw && i + 1 < o.Count && o[i + 1].k == K.Raw)
			{
				var L = r[^1]; var R = o[++i];
				if (L.col != null || R.col != null)
				{
					if (L.col == null || R.col == null) { if (Dt(L)) R = Wrap(R); else if (Dt(R)) r[^1] = Wrap(L); }
					r.Add(n); r.Add(R); continue;
				}
				r[^1] = Lx.Raw($"tcmp({L.s},'{n.s}',{R.s})"); continue;
			}
			if (n.Is("BETWEEN") && r.Count > 0 && Dt(r[^1]) && i + 3 < o.Count && o[i + 2].Is("AND"))
			{ r.Add(n); r.Add(Wrap(o[i + 1])); r.Add(o[i + 2]); r.Add(Wrap(o[i + 3])); i += 3; continue; }
			r.Add(n);
		}
		return r;
	}
}

// A parsed T-SQL statement for the interpreter.
class St
{
	public string k; public List<N> t; public St a, b; public List<St> body; public string v;
	public List<(string v, string ty, List<N> e)> decl;
}

class Ps
{
	List<N> L; int i;
	static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE",
		"IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE", "PRINT", "TRUNCATE", "GO", "BREAK",
		"CONTINUE", "COMMIT", "ROLLBACK", "USE", "RAISERROR" };

	public static List<St> Parse(List<N> l, int from = 0)
	{
		var p = new Ps { L = l, i = from }; var r = new List<St>();
		while (p.i < l.Count) { var s = p.One(); if (s != null) r.Add(s); }
		return r;
	}
	bool Start(int j) => j < L.Count && L[j].Kw && Starts.Contains(L[j].s);
	bool Nx(int d, string w) => i + d < L.Count && L[i + d].Is(w);
	SqlErr Syn(N n) => new(102, "Incorrect syntax near '" + (n.k == K.Grp ? "(" : n.s) + "'.");

	// Tokens of one statement from i, up to the start of the next statement.
	List<N> Scan(string kind, bool first = true)
	{
		int st = i, cs = 0; bool sel = false, set = false;
		for (; i < L.Count; i++)
		{
			var n = L[i];
			if (n.Sy(";")) break;
			if (!n.Kw) continue;
			var u = n.U;
			if (u == "CASE") { cs++; continue; }
			if (u == "END" && cs > 0) { cs--; continue; }
			if (u == "ELSE" && cs > 0) continue;
			if (u == "VALUES") sel = true;
			if (!Starts.Contains(u) || (i == st && first)) continue;
			if (u == "SELECT")
			{
				var pv = L[i - 1];
				if (pv.Is("UNION") || pv.Is("ALL") || pv.Is("EXCEPT") || pv.Is("INTERSECT")) continue;
				if (kind == "INSERT" && !sel) { sel = true; continue; }
			}
			if (u == "SET" && kind == "UPDATE" && !set) { set = true; continue; }
			break;
		}
		var r = L.GetRange(st, i - st);
		if (i < L.Count && L[i].Sy(";")) i++;
		return r;
	}

	St Req() { while (i < L.Count && L[i].Sy(";")) i++; if (i >= L.Count) throw new SqlErr(102, "Incorrect syntax near the end of the batch."); return One() ?? new St { k = "NOP" }; }

	St One()
	{
		var n = L[i];
		if (n.Sy(";")) { i++; return null; }
		if (!n.Kw) throw Syn(n);
		var u = n.U;
		switch (u)
		{
			case "BEGIN":
				// BEGIN TRAN produces no statement in this stub, so no transaction is opened,
				// unlike SQL Server.
				if (Nx(1, "TRAN") || Nx(1, "TRANSACTION")) { i += 2; if (i < L.Count && L[i].k == K.Id && !Start(i)) i++; return null; }
				bool cat = Nx(1, "CATCH");
				if (Nx(1, "TRY") || cat) i++;
				i++;
				var b = new List<St>();
				while (i < L.Count && !L[i].Is("END")) { var s = One(); if (s != null) b.Add(s); }
				if (i >= L.Count) throw new SqlErr(102, "Incorrect syntax near 'BEGIN'.");
				i++; if (Nx(0, "TRY") || Nx(0, "CATCH")) i++;
				// A CATCH block is parsed and then discarded in this stub, so its body never runs;
				// SQL Server runs it when the TRY block raises an error.
				return cat ? null : new St { k = "BLOCK", body = b };
			case "IF": case "WHILE":
				{
					i++; var s = new St { k = u, t = Scan("COND", false) }; s.a = Req();
					if (u == "IF") { while (i < L.Count && L[i].Sy(";")) i++; if (Nx(0, "ELSE")) { i++; s.b = Req(); } }
					return s;
				}
			case "DECLARE":
				{
					i++; var s = new St { k = u, decl = new() };
					while (i < L.Count && L[i].k == K.Var)
					{
						var v = L[i++].s; if (Nx(0, "AS")) i++;
						int ts = i; i++; if (i < L.Count && L[i].Sy(".")) i += 2; if (i < L.Count && L[i].k == K.Grp) i++;
						var ty = Lx.TypeStr(L.GetRange(ts, i - ts)); List<N> e = null;
						if (i < L.Count && L[i].Sy("=")) { i++; int es = i; while (i < L.Count && !L[i].Sy(",") && !L[i].Sy(";") && !Start(i)) i++; e = L.GetRange(es, i - es); }
						if (ty is "CHAR" or "VARCHAR" or "NCHAR" or "NVARCHAR") ty += "(1)";
						s.decl.Add((v, ty, e));
						if (i < L.Count && L[i].Sy(",")) i++; else break;
					}
					if (i < L.Count && L[i].Sy(";")) i++;
					return s;
				}
			case "SET":
				if (i + 2 < L.Count && L[i + 1].k == K.Var && L[i + 2].Sy("="))
				{ var v = L[i + 1].s; i += 3; return new St { k = "SET", v = v, t = Scan("EXPR", false) }; }
				i++; var opt = Scan("OPT", false);
				// Only SET NOCOUNT yields a statement in this stub, and other SET options are
				// skipped, whereas SQL Server applies them.
				return opt.Count >= 2 && opt[0].Is("NOCOUNT") ? new St { k = "NOCOUNT", v = opt[1].U } : null;
			case "RETURN":
				i++;
				return new St { k = "RETURN", t = i < L.Count && !Start(i) && !L[i].Sy(";") ? Scan("EXPR", false) : null };
			case "ELSE": throw Syn(n);
			case "END": throw Syn(n);
			case "CREATE": case "ALTER":
				{
					int j = i + 1; if (j + 1 < L.Count && L[j].Is("OR") && L[j + 1].Is("ALTER")) j += 2;
					if (j < L.Count && L[j].Kw && L[j].U is "FUNCTION" or "PROCEDURE" or "PROC" or "VIEW" or "TRIGGER")
					{ var s = new St { k = "OBJ", t = L.GetRange(i, L.Count - i), v = L[j].U }; i = L.Count; return s; }
					return new St { k = u, t = Scan(u) };
				}
			// PRINT, COMMIT and ROLLBACK are skipped in this stub, so ROLLBACK undoes nothing and
			// PRINT sends no message, unlike SQL Server.
			case "PRINT": case "GO": case "COMMIT": case "ROLLBACK": Scan(u); return null;
			case "BREAK": case "CONTINUE": i++; return new St { k = u };
			case "USE": i++; return new St { k = u, v = L[i++].s };
			case "RAISERROR": return new St { k = u, t = Scan(u) };
			case "EXEC": case "EXECUTE": return new St { k = "EXEC", t = Scan(u) };
			case "SELECT":
				{
					var t = Scan(u); int j = 1;
					if (j < t.Count && t[j].Is("DISTINCT")) j++;
					if (j < t.Count && t[j].Is("TOP")) j += 2;
					bool asg = j + 1 < t.Count && t[j].k == K.Var && t[j + 1].Sy("=");
					return new St { k = asg ? "SELA" : "SQL", t = t, v = u };
				}
			case "INSERT": case "UPDATE": case "DELETE": case "TRUNCATE": case "DROP": case "WITH":
				return new St { k = u == "DROP" ? "DROP" : "SQL", t = Scan(u), v = u };
		}
		throw Syn(n);
	}
}

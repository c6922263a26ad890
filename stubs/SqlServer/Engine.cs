// A stand-in for SQL Server used on this machine for runs and tests: databases (one SQLite file
// each), the T-SQL interpreter (batches, procedures, scalar functions) and DDL translation.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
namespace SqlStandIn;

class Res { public List<(string n, char t, byte l)> Cols = new(); public List<object[]> Rows = new(); }
class Done { public long N; public ushort Cmd; public bool C; }
class Vr { public string Ty; public object V; }
class Def { public string Name, Kind, Ret; public List<(string n, string ty, List<N> d)> Ps = new(); public List<St> Body; }
class Session { public Db Db; public bool NoCount; public long Ident; }
class Ctx { public Db Db; public Session S; public Dictionary<string, Vr> V = new(); public List<object> Out; public bool Func; public object Ret; public long Rows; public string Src; }

class Db
{
	static readonly Dictionary<string, Db> All = new(StringComparer.OrdinalIgnoreCase);
	public static string Folder, Seed = "";
	public readonly object L = new();
	public SqliteConnection C; public string Name;
	public Dictionary<string, Def> Defs = new(StringComparer.OrdinalIgnoreCase);
	Dictionary<string, HashSet<string>> dates = new(StringComparer.OrdinalIgnoreCase);
	[ThreadStatic] static int depth;

	const string Catalog = @"CREATE TABLE __obj(name TEXT COLLATE TCI PRIMARY KEY, type TEXT, src TEXT);
CREATE VIEW sys_objects AS SELECT name COLLATE TCI AS name, 'U' COLLATE TCI AS type, rowid AS object_id, 'USER_TABLE' AS type_desc, 1 AS schema_id
 FROM sqlite_master WHERE type='table' AND substr(name,1,2)<>'__' AND substr(name,1,7)<>'sqlite_'
 UNION ALL SELECT name, type, 1000000+rowid, CASE type WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_SCALAR_FUNCTION' END, 1 FROM __obj;
CREATE VIEW sysobjects AS SELECT name, type AS xtype, type, object_id AS id, 1 AS uid, 0 AS parent_obj FROM sys_objects;
CREATE VIEW sys_tables AS SELECT name, object_id, type, schema_id FROM sys_objects WHERE type='U';
CREATE VIEW sys_procedures AS SELECT name, object_id, type FROM sys_objects WHERE type='P';
CREATE VIEW sys_columns AS SELECT p.name COLLATE TCI AS name, m.rowid AS object_id, p.cid+1 AS column_id FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table';
CREATE VIEW syscolumns AS SELECT name, object_id AS id, column_id AS colid FROM sys_columns;
CREATE VIEW INFORMATION_SCHEMA_TABLES AS SELECT 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM sys_tables;
CREATE VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT 'dbo' AS TABLE_SCHEMA, m.name COLLATE TCI AS TABLE_NAME, p.name COLLATE TCI AS COLUMN_NAME,
 p.cid+1 AS ORDINAL_POSITION, lower(CASE WHEN instr(p.type,'(')>0 THEN substr(p.type,1,instr(p.type,'(')-1) ELSE p.type END) AS DATA_TYPE,
 CASE p.""notnull"" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table' AND substr(m.name,1,2)<>'__';
CREATE VIEW INFORMATION_SCHEMA_ROUTINES AS SELECT name AS ROUTINE_NAME, CASE type WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE FROM __obj;";

	public static Db Get(string name) { lock (All) { if (!All.TryGetValue(name, out var d)) All[name] = d = new Db(name); return d; } }

	Db(string name)
	{
		Name = name;
		C = new SqliteConnection("Data Source=" + Path.Combine(Folder, name.ToUpperInvariant() + ".sqlite")); C.Open();
		Fn.Register(this); NonQ("PRAGMA synchronous=NORMAL; PRAGMA journal_mode=WAL");
		if (Scalar("SELECT 1 FROM sqlite_master WHERE name='__obj'") == null)
		{
			NonQ("BEGIN;" + Catalog); Refresh();
			var c = new Ctx { Db = this, S = new Session { Db = this }, Out = new(), Src = Seed };
			foreach (var st in Ps.Parse(Lx.Parse(Seed)))
				try { In.Run(new() { st }, c); } catch (Exception e) { Console.Error.WriteLine("seed: " + Fn.Err(e).Message); }
			NonQ("COMMIT");
		}
		using (var r = Cmd("SELECT src FROM __obj").ExecuteReader()) while (r.Read()) Register(Parse(r.GetString(0)));
		Refresh();
	}

	public int NonQ(string sql) { using var c = Cmd(sql); return c.ExecuteNonQuery(); }
	public SqliteCommand Cmd(string sql, params object[] ps)
	{
		var c = C.CreateCommand(); c.CommandText = sql;
		for (int i = 0; i < ps.Length; i++) c.Parameters.AddWithValue("$" + (i + 1), ps[i] ?? DBNull.Value);
		return c;
	}
	public object Scalar(string sql, params object[] ps) { using var c = Cmd(sql, ps); var v = c.ExecuteScalar(); return v is DBNull ? null : v; }

	public void Refresh()
	{
		dates.Clear();
		using var r = Cmd("SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table'").ExecuteReader();
		while (r.Read())
		{
			if (!dates.TryGetValue(r.GetString(0), out var h)) dates[r.GetString(0)] = h = new(StringComparer.OrdinalIgnoreCase);
			if (IsDate(r.GetString(2))) h.Add(r.GetString(1));
		}
	}
	public bool HasTable(string t) => dates.ContainsKey(t);
	static bool IsDate(string ty) { var u = ty.ToUpperInvariant(); return u.Contains("DATE") || u == "TIME"; }

	public HashSet<string> DateCols(List<N> l)
	{
		var r = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		void W(List<N> x) { foreach (var n in x) { if (n.ch != null) W(n.ch); else if (n.k == K.Id && dates.TryGetValue(n.s, out var h)) r.UnionWith(h); } }
		W(l); return r;
	}

	// Datetime columns are kept as 'yyyy-MM-dd HH:mm:ss' text whatever form the value came in.
	public void Triggers(string t)
	{
		Refresh();
		var q = "\"" + t + "\""; var cols = dates.TryGetValue(t, out var h) ? h.ToList() : new();
		NonQ($"DROP TRIGGER IF EXISTS \"__di_{t}\"; DROP TRIGGER IF EXISTS \"__du_{t}\";");
		if (cols.Count == 0) return;
		var set = string.Join(",", cols.Select(c => $"\"{c}\"=tdate(\"{c}\")"));
		NonQ($"CREATE TRIGGER \"__di_{t}\" AFTER INSERT ON {q} BEGIN UPDATE {q} SET {set} WHERE rowid=NEW.rowid; END;" +
			 $"CREATE TRIGGER \"__du_{t}\" AFTER UPDATE OF {string.Join(",", cols.Select(c => "\"" + c + "\""))} ON {q} BEGIN UPDATE {q} SET {set} WHERE rowid=NEW.rowid; END;");
	}

	public Def Parse(string src)
	{
		var l = Lx.Parse(src); int i = 1;
		if (l[i].Is("OR")) i += 2;
		var kind = l[i++].U;
		if (l[i].Is("dbo") && l[i + 1].Sy(".")) i += 2;
		var d = new Def { Name = l[i++].s, Kind = kind == "FUNCTION" ? "FN" : "P" };
		List<N> ps;
		if (i < l.Count && l[i].k == K.Grp) ps = l[i++].ch;
		else { int s = i; while (i < l.Count && !((l[i].Is("AS") && l[i - 1].k != K.Var) || l[i].Is("WITH"))) i++; ps = l.GetRange(s, i - s); }
		foreach (var p in Lx.Split(ps))
		{
			int k = 1; if (p[k].Is("AS")) k++;
			int e = k; while (e < p.Count && !p[e].Sy("=") && !p[e].Is("OUTPUT") && !p[e].Is("OUT") && !p[e].Is("READONLY")) e++;
			List<N> dv = null;
			if (e < p.Count && p[e].Sy("=")) { int f = e + 1; while (f < p.Count && !p[f].Is("OUTPUT") && !p[f].Is("OUT")) f++; dv = p.GetRange(e + 1, f - e - 1); }
			d.Ps.Add((p[0].s, Lx.TypeStr(p.GetRange(k, e - k)), dv));
		}
		if (d.Kind == "FN")
		{
			if (!l[i].Is("RETURNS")) throw new SqlErr(102, "Incorrect syntax near '" + l[i].s + "'.");
			int s = ++i; i++; if (i < l.Count && l[i].k == K.Grp) i++; d.Ret = Lx.TypeStr(l.GetRange(s, i - s));
		}
		while (i < l.Count && !l[i].Is("AS") && !l[i].Is("BEGIN")) i++;
		if (i < l.Count && l[i].Is("AS")) i++;
		d.Body = Ps.Parse(l, i);
		return d;
	}
	void Register(Def d) { Defs[d.Name] = d; if (d.Kind == "FN") { var nm = d.Name; C.CreateFunction<object>(nm, a => CallFn(nm, a)); } }

	object CallFn(string name, object[] a)
	{
		if (!Defs.TryGetValue(name, out var d) || d.Kind != "FN")
			throw new SqlErr(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{name}\", or the name is ambiguous.");
		if (a.Length != d.Ps.Count) throw new SqlErr(313, $"An insufficient number of arguments were supplied for the procedure or function dbo.{name}.");
		if (depth > 32) throw new SqlErr(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
		var c = new Ctx { Db = this, S = new Session { Db = this }, Func = true };
		for (int k = 0; k < a.Length; k++) c.V[d.Ps[k].n] = new Vr { Ty = d.Ps[k].ty, V = Fn.Conv(d.Ps[k].ty, Fn.Nul(a[k])) };
		depth++;
		try { In.Run(d.Body, c); } finally { depth--; }
		return Fn.Conv(d.Ret, c.Ret);
	}

	// T-SQL type -> the declared type kept in SQLite (also what results are typed by).
	public static string MapType(string ts)
	{
		var u = ts.ToUpperInvariant().Replace("(MAX)", "(1073741823)"); var b = u.Split('(')[0]; var args = u.Substring(b.Length);
		switch (b)
		{
			case "INT": case "INTEGER": return "INT";
			case "BIGINT": case "SMALLINT": case "TINYINT": case "BIT": case "FLOAT": case "DATETIME": case "SMALLDATETIME":
			case "DATE": case "DATETIME2": case "DATETIMEOFFSET": return b;
			// This stub keeps TIME as NVARCHAR(16) text and UNIQUEIDENTIFIER as NCHAR(36) text,
			// unlike SQL Server, which has its own time and uniqueidentifier types.
			case "TIME": return "NVARCHAR(16)";
			case "REAL": return "FLOAT4";
			case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return "DECIMAL" + args;
			case "CHAR": case "NCHAR": case "VARCHAR": case "NVARCHAR": case "VARBINARY": case "BINARY": return b + args;
			case "TEXT": case "NTEXT": case "XML": case "SYSNAME": return "NVARCHAR(1073741823)";
			case "UNIQUEIDENTIFIER": return "NCHAR(36)";
			case "IMAGE": case "TIMESTAMP": case "ROWVERSION": return "IMAGE";
		}
		if (b.StartsWith("TDB"))
		{
			if (b.Contains("SMALLINT")) return "SMALLINT";
			if (b.Contains("BYTE")) return "TINYINT";
			if (b.Contains("INT")) return "INT";
			if (b.Contains("FLOAT") || b.Contains("DOUBLE") || b.Contains("CURR") || b.Contains("TUTAR")) return "FLOAT";
			if (b.Contains("DATE") || b.Contains("TARIH")) return "DATETIME";
			if (b.Contains("CHAR1") || b.EndsWith("KOD1")) return "CHAR(1)";
			return "VARCHAR(35)";
		}
		return "NVARCHAR(1073741823)";
	}
	static bool IsText(string decl) => decl.Contains("CHAR");

	// One column definition of CREATE TABLE / ALTER TABLE ADD; returns the SQLite text.
	string ColDef(List<N> it, bool alter, ref string ident, ref List<string> pk)
	{
		var cn = it[0].s; int k = 1, ts = 1;
		if (k < it.Count && it[k].k == K.Id) { k++; if (k + 1 < it.Count && it[k].Sy(".")) k += 2; if (k < it.Count && it[k].k == K.Grp) k++; }
		var decl = MapType(k > ts ? Lx.TypeStr(it.GetRange(ts, k - ts)) : "SQL_VARIANT");
		bool notNull = false, id = false; string dflt = null;
		for (; k < it.Count; k++)
		{
			var n = it[k];
			// IDENTITY(seed, increment) arguments are skipped, so keys start at 1 and rise by 1
			// whatever the arguments say, unlike SQL Server, which honours both.
			if (n.Is("IDENTITY")) { id = true; if (k + 1 < it.Count && it[k + 1].k == K.Grp) k++; }
			else if (n.Is("NOT") && k + 1 < it.Count && it[k + 1].Is("NULL")) { notNull = true; k++; }
			else if (n.Is("DEFAULT") && k + 1 < it.Count)
			{
				var e = new List<N> { it[++k] }; if (k + 1 < it.Count && it[k + 1].k == K.Grp && it[k].k == K.Id) e.Add(it[++k]);
				dflt = new Tx(this, e).Sql(e);
			}
			else if (n.Is("CONSTRAINT") || n.Is("COLLATE")) k++;
			else if (n.Is("PRIMARY")) { pk = new() { cn }; k++; if (k + 1 < it.Count && (it[k + 1].Is("CLUSTERED") || it[k + 1].Is("NONCLUSTERED"))) k++; }
		}
		var q = "\"" + cn + "\"";
		if (id && !alter) { ident = cn; return q + " INTEGER PRIMARY KEY AUTOINCREMENT"; }
		// A column added by ALTER loses any default that is not a plain number or quoted string,
		// such as GETDATE(). With no default it also loses NOT NULL, whereas SQL Server keeps
		// both.
		if (alter && dflt != null && dflt.Contains('(') && !Regex.IsMatch(dflt, @"^[(\s]*('[^']*'|-?[\d.]+)[)\s]*$")) dflt = null;
		if (alter && dflt == null) notNull = false;
		return q + " " + decl + (notNull ? " NOT NULL" : "") + (dflt != null ? " DEFAULT (" + dflt + ")" : "") + (IsText(decl) ? " COLLATE TCI" : "");
	}

	static string TName(List<N> t, ref int i) { if (t[i].Is("dbo") && i + 1 < t.Count && t[i + 1].Sy(".")) i += 2; else if (i + 2 < t.Count && t[i + 1].Sy(".") && t[i + 2].Sy(".")) i += 3; return t[i++].s; }

	public void CreateTable(List<N> t)
	{
		int i = 2; var name = TName(t, ref i);
		if (i >= t.Count || t[i].k != K.Grp) throw new SqlErr(102, "Incorrect syntax near '" + name + "'.");
		string ident = null; List<string> pk = null; var cols = new List<string>(); var uq = new List<List<string>>();
		foreach (var it0 in Lx.Split(t[i].ch))
		{
			var it = it0; if (it.Count == 0) continue;
			if (it[0].Is("CONSTRAINT")) it = it.Skip(2).ToList();
			if (it[0].Is("PRIMARY") || it[0].Is("UNIQUE"))
			{
				var g = it.First(x => x.k == K.Grp);
				var names = g.ch.Where(x => x.k == K.Id && !x.Is("ASC") && !x.Is("DESC")).Select(x => x.s).ToList();
				if (it[0].Is("PRIMARY")) pk = names; else uq.Add(names);
				continue;
			}
			// FOREIGN KEY and CHECK constraints are dropped, so this stub never enforces them,
			// unlike SQL Server.
			if (it[0].Is("FOREIGN") || it[0].Is("CHECK")) continue;
			cols.Add(ColDef(it, false, ref ident, ref pk));
		}
		if (pk != null && !(pk.Count == 1 && pk[0].Equals(ident, StringComparison.OrdinalIgnoreCase)))
		{ if (ident != null) uq.Add(pk); else cols.Add("PRIMARY KEY(" + string.Join(",", pk.Select(x => "\"" + x + "\"")) + ")"); }
		foreach (var u in uq) cols.Add("UNIQUE(" + string.Join(",", u.Select(x => "\"" + x + "\"")) + ")");
		NonQ($"CREATE TABLE \"{name}\" ({string.Join(", ", cols)})");
		Triggers(name);
	}

	public void AlterTable(List<N> t)
	{
		int i = 2; var name = TName(t, ref i);
		if (!HasTable(name)) throw new SqlErr(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
		var op = t[i++].U;
		if (op == "ADD" && !(t[i].Is("CONSTRAINT") || t[i].Is("PRIMARY") || t[i].Is("UNIQUE") || t[i].Is("FOREIGN") || t[i].Is("CHECK")))
		{
			string id = null; List<string> pk = null;
			if (t[i].Is("COLUMN")) i++;
			foreach (var it in Lx.Split(t.GetRange(i, t.Count - i)))
			{
				if (Scalar("SELECT 1 FROM pragma_table_info($1) WHERE name=$2 COLLATE NOCASE", name, it[0].s) != null)
					throw new SqlErr(2705, $"Column names in each table must be unique. Column name '{it[0].s}' in table '{name}' is specified more than once.");
				NonQ($"ALTER TABLE \"{name}\" ADD COLUMN " + ColDef(it, true, ref id, ref pk));
			}
		}
		else if (op == "DROP" && t[i].Is("COLUMN"))
			foreach (var it in Lx.Split(t.GetRange(i + 1, t.Count - i - 1))) NonQ($"ALTER TABLE \"{name}\" DROP COLUMN \"{it[0].s}\"");
		Triggers(name);
	}

	public void CreateOther(List<N> t)
	{
		int i = 1; bool uniq = false;
		while (i < t.Count && (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED"))) { uniq |= t[i].Is("UNIQUE"); i++; }
		if (!t[i].Is("INDEX")) throw new SqlErr(102, "Incorrect syntax near '" + t[i].s + "'.");
		var ix = t[i + 1].s; i += 3; var tb = TName(t, ref i);
		var cols = Lx.Emit(t[i].ch.Where(x => !x.Is("COLLATE")));
		NonQ($"CREATE {(uniq ? "UNIQUE " : "")}INDEX \"{tb}_{ix}\" ON \"{tb}\" ({cols})");
	}

	public void Drop(List<N> t)
	{
		var what = t[1].U; int i = 2; bool ifx = false;
		if (t[i].Is("IF") && t[i + 1].Is("EXISTS")) { ifx = true; i += 2; }
		foreach (var it in Lx.Split(t.GetRange(i, t.Count - i)))
		{
			int j = 0; var nm = TName(it, ref j);
			if (what == "TABLE" || what == "VIEW")
			{
				if (what == "TABLE" && !HasTable(nm)) { if (ifx) continue; throw new SqlErr(3701, $"Cannot drop the table '{nm}', because it does not exist or you do not have permission."); }
				NonQ($"DROP {what} {(ifx ? "IF EXISTS " : "")}\"{nm}\"");
			}
			else if (what is "FUNCTION" or "PROCEDURE" or "PROC")
			{
				if (NonQ($"DELETE FROM __obj WHERE name='{nm.Replace("'", "''")}'") == 0 && !ifx)
					throw new SqlErr(3701, $"Cannot drop the {what.ToLowerInvariant()} '{nm}', because it does not exist or you do not have permission.");
				Defs.Remove(nm);
			}
			else if (what == "INDEX")
			{
				var tb = j < it.Count && it[j].Is("ON") ? it[j + 1].s : (it.Count > 2 ? nm : null);
				var ix = j < it.Count && it[j].Is("ON") ? nm : it[^1].s;
				// IF EXISTS is always added, so dropping a missing index passes silently, where
				// SQL Server raises an error.
				NonQ($"DROP INDEX IF EXISTS \"{tb}_{ix}\"");
			}
		}
		Refresh();
	}

	public void CreateObj(St s, Ctx c)
	{
		var t = s.t; bool alter = t[0].Is("ALTER") || t[1].Is("OR");
		// A trigger definition is accepted and discarded here, so no trigger ever fires, unlike
		// SQL Server.
		if (s.v == "TRIGGER") return;
		if (s.v == "VIEW")
		{
			int i = 2; if (t[1].Is("OR")) i = 4; var nm = TName(t, ref i);
			while (!t[i].Is("AS")) i++;
			var body = t.GetRange(i + 1, t.Count - i - 1);
			if (alter) NonQ($"DROP VIEW IF EXISTS \"{nm}\"");
			NonQ($"CREATE VIEW \"{nm}\" AS " + new Tx(this, body).Sql(body)); Refresh(); return;
		}
		var src = c.Src.Substring(t[0].pos);
		var d = Parse(src);
		bool exists = Scalar("SELECT 1 FROM __obj WHERE name=$1", d.Name) != null;
		if ((exists && !alter) || (!exists && HasTable(d.Name))) throw new SqlErr(2714, $"There is already an object named '{d.Name}' in the database.");
		NonQ("DELETE FROM __obj WHERE name='" + d.Name.Replace("'", "''") + "'");
		using var cmd = Cmd("INSERT INTO __obj(name,type,src) VALUES($1,$2,$3)", d.Name, d.Kind, src); cmd.ExecuteNonQuery();
		Register(d);
	}
}

// The interpreter: runs parsed statements against a database.
static class In
{
	public static List<object> RunBatch(Session s, string sql, Dictionary<string, Vr> vars)
	{
		var outp = new List<object>();
		var db = s.Db;
		try { lock (db.L) Batch(sql, vars, s, outp); }
		catch (Exception e) { outp.Add(Fn.Err(e)); }
		return outp;
	}

	public static void Batch(string sql, Dictionary<string, Vr> vars, Session s, List<object> outp)
	{
		var c = new Ctx { Db = s.Db, S = s, Out = outp, Src = sql };
		if (vars != null) c.V = vars;
		Run(Ps.Parse(Lx.Parse(sql)), c);
	}

	public static int Run(List<St> b, Ctx c)
	{
		foreach (var s in b) { int f = Exec(s, c); if (f != 0) return f; }
		return 0;
	}

	static int Exec(St s, Ctx c)
	{
		switch (s.k)
		{
			case "BLOCK": return Run(s.body, c);
			case "IF": if (Cond(s.t, c)) return Exec(s.a, c); return s.b != null ? Exec(s.b, c) : 0;
			case "WHILE":
				while (Cond(s.t, c)) { int f = Exec(s.a, c); if (f == 1) break; if (f == 3) return f; }
				return 0;
			case "BREAK": return 1;
			case "CONTINUE": return 2;
			case "RETURN": c.Ret = s.t != null ? Eval(s.t, c) : null; return 3;
			case "DECLARE":
				foreach (var (v, ty, e) in s.decl) c.V[v] = new Vr { Ty = ty, V = e != null ? Fn.Conv(ty, Eval(e, c)) : null };
				return 0;
			case "SET":
				{
					if (!c.V.TryGetValue(s.v, out var vr)) throw new SqlErr(137, $"Must declare the scalar variable \"{s.v}\".");
					vr.V = Fn.Conv(vr.Ty, Eval(s.t, c)); return 0;
				}
			case "NOCOUNT": c.S.NoCount = s.v == "ON"; return 0;
			case "USE": c.S.Db = c.Db = Db.Get(s.v); return 0;
			// RAISERROR always throws error 50000 with the first argument as its text, ignoring
			// severity and state and filling in no format arguments. SQL Server treats severity 10
			// or below as an informational message and substitutes the arguments.
			case "RAISERROR": throw new SqlErr(50000, Fn.Str(Eval(Lx.Split(s.t[1].ch)[0], c)));
			case "SELA": SelAssign(s.t, c); return 0;
			case "SQL": Sql(s, c); return 0;
			case "CREATE": if (s.t[1].Is("TABLE")) c.Db.CreateTable(s.t); else c.Db.CreateOther(s.t); return 0;
			case "ALTER": if (!s.t[1].Is("TABLE")) throw new SqlErr(102, "Incorrect syntax near 'ALTER'."); c.Db.AlterTable(s.t); return 0;
			case "DROP": c.Db.Drop(s.t); return 0;
			case "OBJ": c.Db.CreateObj(s, c); return 0;
			case "EXEC": Exec(s.t, c); return 0;
		}
		return 0;
	}

	static SqliteCommand Bind(Db db, string sql, Tx tx, Ctx c)
	{
		var cmd = db.Cmd(sql);
		foreach (var v in tx.Vars)
		{
			object val;
			// The session id is fixed at 51, the version is a constant string, and any @__ name
			// other than these four reads 0, whereas SQL Server reports the live session and
			// server.
			if (v.StartsWith("@__")) val = v switch { "@__identity" => c.S.Ident == 0 ? null : c.S.Ident, "@__rowcount" => c.Rows, "@__spid" => 51L, "@__version" => "Microsoft SQL Server 2019 (stand-in on SQLite)", _ => 0L };
			else if (c.V.TryGetValue(v, out var vr)) val = vr.V;
			else throw new SqlErr(137, $"Must declare the scalar variable \"{v}\".");
			cmd.Parameters.AddWithValue(v, val ?? DBNull.Value);
		}
		return cmd;
	}

	public static Res Query(List<N> t, Ctx c)
	{
		var tx = new Tx(c.Db, t);
		using var cmd = Bind(c.Db, tx.Sql(t), tx, c);
		using var r = cmd.ExecuteReader();
		var res = new Res(); int n = r.FieldCount; var decl = new string[n];
		for (int i = 0; i < n; i++) { try { decl[i] = r.GetDataTypeName(i).ToUpperInvariant(); } catch { decl[i] = "BLOB"; } }
		while (r.Read()) { var row = new object[n]; for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i); res.Rows.Add(row); }
		for (int i = 0; i < n; i++) { var (ty, l) = Fn.Infer(decl[i], res.Rows, i); var nm = r.GetName(i); res.Cols.Add((Regex.IsMatch(nm, @"^[\p{L}_#@$][\p{L}\d_#@$]*$") ? nm : "", ty, (byte)l)); }
		c.Rows = res.Rows.Count;
		return res;
	}

	static void Sql(St s, Ctx c)
	{
		var t = s.t; var u = s.v;
		if (u == "DELETE" && !(t.Count > 1 && t[1].Is("FROM"))) { t = new List<N>(t); t.Insert(1, new N(K.Id, "FROM")); }
		if (u == "INSERT" && !(t.Count > 1 && t[1].Is("INTO"))) { t = new List<N>(t); t.Insert(1, new N(K.Id, "INTO")); }
		// TRUNCATE runs as a plain DELETE, so AUTOINCREMENT keeps counting from the old highest
		// key, unlike SQL Server, which reseeds the identity.
		if (u == "TRUNCATE") { t = new List<N> { new(K.Id, "DELETE"), new(K.Id, "FROM"), t[^1] }; u = "DELETE"; }
		if (u is "SELECT" or "WITH")
		{
			var res = Query(t, c);
			if (!c.Func) { c.Out.Add(res); c.Out.Add(new Done { N = res.Rows.Count, Cmd = 0xC1, C = !c.S.NoCount }); }
			return;
		}
		var tx = new Tx(c.Db, t);
		using var cmd = Bind(c.Db, tx.Sql(t), tx, c);
		c.Rows = cmd.ExecuteNonQuery();
		// The session identity comes from last_insert_rowid after every INSERT, even into tables
		// without an IDENTITY column, where SQL Server leaves it unchanged.
		if (u == "INSERT") c.S.Ident = (long)c.Db.Scalar("SELECT last_insert_rowid()");
		c.Out?.Add(new Done { N = c.Rows, Cmd = (ushort)(u == "INSERT" ? 0xC3 : u == "DELETE" ? 0xC4 : 0xC5), C = !c.S.NoCount });
	}

	static object Eval(List<N> e, Ctx c)
	{
		var t = new List<N> { new(K.Id, "SELECT") }; t.AddRange(e);
		var r = Query(t, c);
		return r.Rows.Count > 0 ? r.Rows[0][0] : null;
	}

	static bool Cond(List<N> e, Ctx c)
	{
		var t = new List<N> { new(K.Id, "CASE"), new(K.Id, "WHEN") }; t.AddRange(e);
		t.AddRange(new N[] { new(K.Id, "THEN"), new(K.Num, "1"), new(K.Id, "ELSE"), new(K.Num, "0"), new(K.Id, "END") });
		return Eval(t, c) is long l && l == 1;
	}

	// SELECT @a = x, @b = y FROM ... : the last row's values are assigned.
	static void SelAssign(List<N> t, Ctx c)
	{
		int j = 1; var q = new List<N> { t[0] };
		if (t[j].Is("DISTINCT")) q.Add(t[j++]);
		if (t[j].Is("TOP")) { q.Add(t[j++]); q.Add(t[j++]); }
		var vs = new List<string>(); int k = j;
		while (k < t.Count)
		{
			var v = t[k].s; k += 2; int st = k;
			while (k < t.Count && !t[k].Sy(",") && !(t[k].Kw && t[k].U is "FROM" or "WHERE" or "ORDER" or "GROUP" or "HAVING" or "UNION")) k++;
			if (vs.Count > 0) q.Add(new N(K.Sym, ","));
			q.AddRange(t.GetRange(st, k - st)); vs.Add(v);
			if (k < t.Count && t[k].Sy(",")) k++; else break;
		}
		q.AddRange(t.GetRange(k, t.Count - k));
		var r = Query(q, c);
		if (r.Rows.Count == 0) return;
		for (int i = 0; i < vs.Count; i++)
		{
			if (!c.V.TryGetValue(vs[i], out var vr)) throw new SqlErr(137, $"Must declare the scalar variable \"{vs[i]}\".");
			vr.V = Fn.Conv(vr.Ty, r.Rows[^1][i]);
		}
	}

	static void Exec(List<N> t, Ctx c)
	{
		int i = 1;
		// A return-status target such as @r = is skipped and the variable keeps its value, unlike
		// SQL Server, which stores the procedure's return code there.
		if (t[i].k == K.Var && t[i + 1].Sy("=")) i += 2;
		if (t[i].k == K.Str) throw new SqlErr(102, "EXEC of a string is not supported by the stand-in.");
		var name = TNameOf(t, ref i);
		var args = new List<(string n, object v)>();
		foreach (var a0 in Lx.Split(t.GetRange(i, t.Count - i)))
		{
			// OUTPUT marks are dropped and the argument is only evaluated, so the caller's
			// variable never receives the procedure's value, unlike SQL Server.
			var a = a0.Where(x => !x.Is("OUTPUT") && !x.Is("OUT")).ToList();
			if (a.Count > 1 && a[0].k == K.Var && a[1].Sy("=")) args.Add((a[0].s, a[2].Is("DEFAULT") ? null : Eval(a.Skip(2).ToList(), c)));
			else args.Add((null, Eval(a, c)));
		}
		Call(name, args, c.S, c.Out);
	}
	static string TNameOf(List<N> t, ref int i) { while (i + 1 < t.Count && t[i + 1].Sy(".")) i += 2; if (t[i].Sy(".")) i++; return t[i++].s; }

	public static void Call(string name, List<(string n, object v)> args, Session s, List<object> outp)
	{
		var db = s.Db;
		if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
		{
			var vars = new Dictionary<string, Vr>();
			foreach (var (n, v) in args.Skip(2)) if (n != null) vars[n] = new Vr { V = v };
			Batch(Fn.Str(args[0].v), vars, s, outp); return;
		}
		if (name.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase)) return;
		if (!db.Defs.TryGetValue(name, out var d) || d.Kind != "P") throw new SqlErr(2812, $"Could not find stored procedure '{name}'.");
		var c = new Ctx { Db = db, S = s, Out = outp };
		for (int k = 0; k < d.Ps.Count; k++)
		{
			var (pn, ty, dv) = d.Ps[k];
			int ai = args.FindIndex(a => pn.Equals(a.n, StringComparison.OrdinalIgnoreCase));
			// Named arguments that match no parameter and extra positional arguments are ignored
			// here, whereas SQL Server rejects the call.
			if (ai < 0 && k < args.Count && args[k].n == null) ai = k;
			object v;
			if (ai >= 0) v = args[ai].v;
			else if (dv != null) v = Eval(dv, c);
			else throw new SqlErr(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
			c.V[pn] = new Vr { Ty = ty, V = Fn.Conv(ty, v) };
		}
		Run(d.Body, c);
	}
}

// A stand-in for SQL Server used on this machine for runs and tests: T-SQL semantics computed in
// SQLite user functions (conversion, dates, + on strings, comparisons, LIKE, catalog functions).
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
namespace SqlStandIn;

static class Fn
{
	static readonly CultureInfo IC = CultureInfo.InvariantCulture;
	static readonly DateTime D0 = new(1900, 1, 1);
	public static object Nul(object x) => x is DBNull ? null : x;
	static bool Num(object x) => x is long or double or int or decimal or bool;
	static double D(object x) => x switch { long l => l, double d => d, bool b => b ? 1 : 0, _ => Convert.ToDouble(x, IC) };

	public static void Register(Db d)
	{
		var c = d.C;
		c.CreateCollation("TCI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
		void F(string n, Func<object[], object> f) => c.CreateFunction<object>(n, a => f(a.Select(Nul).ToArray()));
		F("tdate", a => ToDate(a[0]));
		F("tconvert", a => Conv((string)a[0], a[1], a.Length > 2 && a[2] != null ? (int)D(a[2]) : -1));
		F("tadd", a => Add(a[0], a[1], false));
		F("tsub", a => Add(a[0], a[1], true));
		F("tcmp", a => Cmp(a[0], (string)a[1], a[2]));
		F("tlen", a => a[0] == null ? null : (long)Str(a[0]).TrimEnd(' ').Length);
		F("tleft", a => a[0] == null || a[1] == null ? null : Str(a[0]) is var s ? s.Substring(0, Math.Clamp((int)D(a[1]), 0, s.Length)) : null);
		F("tright", a => a[0] == null || a[1] == null ? null : Str(a[0]) is var s ? s.Substring(s.Length - Math.Clamp((int)D(a[1]), 0, s.Length)) : null);
		F("treverse", a => a[0] == null ? null : new string(Str(a[0]).Reverse().ToArray()));
		F("tupper", a => a[0] == null ? null : Str(a[0]).ToUpperInvariant());
		F("tlower", a => a[0] == null ? null : Str(a[0]).ToLowerInvariant());
		F("tcharindex", a => a[0] == null || a[1] == null ? null : (long)(Str(a[1]).IndexOf(Str(a[0]), Math.Max(0, a.Length > 2 ? (int)D(a[2]) - 1 : 0), StringComparison.OrdinalIgnoreCase) + 1));
		F("tyear", a => DP("year", a[0])); F("tmonth", a => DP("month", a[0])); F("tday", a => DP("day", a[0]));
		F("tdatepart", a => DP((string)a[0], a[1]));
		F("tdateadd", a => DateAdd((string)a[0], a[1], a[2]));
		F("tdatediff", a => DateDiff((string)a[0], a[1], a[2]));
		F("tfloor", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Floor(D(a[0])));
		F("tceiling", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Ceiling(D(a[0])));
		F("tnewid", a => Guid.NewGuid().ToString().ToUpperInvariant());
		F("tisnumeric", a => a[0] != null && (Num(a[0]) || double.TryParse(Str(a[0]), NumberStyles.Float, IC, out _)) ? 1L : 0L);
		// Any value that is neither text nor bytes counts as 8 bytes in this stub, unlike SQL
		// Server, where DATALENGTH gives the size of the value's actual type, such as 4 for an
		// int.
		F("tdatalength", a => a[0] switch { null => null, byte[] b => (long)b.Length, string s => (long)s.Length * 2, _ => 8L });
		F("tdbname", a => d.Name);
		F("like", a => Like(a[0], a[1], a.Length > 2 ? Str(a[2]) : null));
		F("object_id", a => a[0] == null ? null : d.Scalar("SELECT object_id FROM sys_objects WHERE name=$1", ObjName(Str(a[0]))));
		F("object_name", a => a[0] == null ? null : d.Scalar("SELECT name FROM sys_objects WHERE object_id=$1", a[0]));
		F("col_length", a => a[0] == null || a[1] == null ? null : d.Scalar("SELECT type FROM pragma_table_info($1) WHERE name=$2 COLLATE NOCASE", ObjName(Str(a[0])), Str(a[1])) is string ty ? ColLen(ty) : null);
	}

	static string ObjName(string s)
	{
		s = s.Replace("[", "").Replace("]", "");
		if (s.StartsWith("#") || s.StartsWith("tempdb", StringComparison.OrdinalIgnoreCase)) return null;
		int i = s.LastIndexOf('.'); return i >= 0 ? s.Substring(i + 1) : s;
	}
	static long ColLen(string ty)
	{
		var m = Regex.Match(ty.ToUpperInvariant(), @"^(\w+)(?:\((\w+))?");
		var b = m.Groups[1].Value; var a = m.Groups[2].Value;
		long n = a == "" ? 0 : a == "MAX" ? -1 : long.Parse(a);
		if (n == -1 || n >= 1073741823) return -1;
		return b switch
		{
			"NVARCHAR" or "NCHAR" => n * 2, "VARCHAR" or "CHAR" or "VARBINARY" or "BINARY" => n, "INT" => 4, "BIGINT" or "FLOAT" or "DATETIME" => 8,
			"SMALLINT" => 2, "TINYINT" or "BIT" => 1, "SMALLDATETIME" or "FLOAT4" => 4, "DATE" => 3, "DECIMAL" => 9, "INTEGER" => 4, _ => 16
		};
	}

	public static SqlErr Err(Exception e)
	{
		if (e is SqlErr s) return s;
		var m = e.Message;
		if (e is SqliteException)
		{
			var mm = Regex.Match(m, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline); if (mm.Success) m = mm.Groups[1].Value;
			(string re, int no, string fmt)[] map = {
				(@"^no such table: (?:main\.)?(.+)$", 208, "Invalid object name '{0}'."),
				(@"^no such column: (.+)$", 207, "Invalid column name '{0}'."),
				(@"^UNIQUE constraint failed: (\w+)\.", 2627, "Violation of PRIMARY KEY constraint 'PK_{0}'. Cannot insert duplicate key in object 'dbo.{0}'."),
				(@"^NOT NULL constraint failed: (\w+)\.(\w+)", 515, "Cannot insert the value NULL into column '{1}', table '{0}'; column does not allow nulls. INSERT fails."),
				(@"^(?:table|index|view) ""?([^"" ]+)""? already exists", 2714, "There is already an object named '{0}' in the database."),
				(@"^no such function: (.+)$", 195, "'{0}' is not a recognized built-in function name."),
				(@"^near ""(.*)"": syntax error", 102, "Incorrect syntax near '{0}'."),
				(@"^(.*)$", 50000, "{0}") };
			// Every SQLite UNIQUE failure becomes error 2627 with a primary key message here,
			// unlike SQL Server, which reports a duplicate in a unique index as error 2601.
			foreach (var (re, no, fmt) in map)
			{
				var x = Regex.Match(m, re, RegexOptions.Singleline);
				if (x.Success) return new SqlErr(no, string.Format(fmt, x.Groups[1].Value.Trim('"'), x.Groups.Count > 2 ? x.Groups[2].Value : ""));
			}
		}
		return new SqlErr(50000, m);
	}

	// ---- dates ----
	static readonly Regex RD = new(@"^\s*(?:(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})|(\d{1,2})([/.-])(\d{1,2})\5(\d{2,4})|(\d{4})(\d{2})(\d{2}))(?:(?:\s+|T)(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.,:](\d+))?)?\s*([AaPp][Mm])?)?\s*$");
	public static DateTime? PD(string s, int style = -1)
	{
		var m = RD.Match(s); if (!m.Success) return null;
		int G(int i) => m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0;
		int y, mo, d;
		if (m.Groups[1].Success) (y, mo, d) = (G(1), G(2), G(3));
		else if (m.Groups[4].Success)
		{
			int a = G(4), b = G(6); y = G(7); if (y < 100) y += y < 50 ? 2000 : 1900;
			bool dmy = m.Groups[5].Value == "." || style is 103 or 104 or 105 or 3 or 4 or 5 || (style < 0 && a > 12);
			(d, mo) = dmy ? (a, b) : (b, a);
		}
		else (y, mo, d) = (G(8), G(9), G(10));
		int h = G(11);
		if (m.Groups[15].Success) { bool pm = char.ToUpperInvariant(m.Groups[15].Value[0]) == 'P'; if (pm && h < 12) h += 12; if (!pm && h == 12) h = 0; }
		try { return new DateTime(y, mo, d, h, G(12), G(13)); } catch { return null; }
	}
	public static string Iso(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", IC);
	static object ToDate(object x) => x switch
	{
		null => null,
		string s when s.Trim() == "" => Iso(D0),
		string s => PD(s) is DateTime t ? Iso(t) : s,
		_ when Num(x) => Iso(D0.AddDays(D(x))),
		_ => x
	};
	static DateTime? AsDate(object x) => x is string s ? PD(s) : Num(x) ? D0.AddDays(D(x)) : null;

	static string Part(string p) => p.ToLowerInvariant() switch
	{
		"yy" or "yyyy" or "year" => "year", "mm" or "m" or "month" => "month", "dd" or "d" or "day" => "day", "hh" or "hour" => "hour",
		"mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second", "wk" or "ww" or "week" => "week",
		"dy" or "y" or "dayofyear" => "dayofyear", "dw" or "weekday" => "weekday", "qq" or "q" or "quarter" => "quarter", var o => o
	};
	static object DP(string p, object x)
	{
		if (AsDate(x) is not DateTime t) return null;
		return (long)(Part(p) switch
		{
			"year" => t.Year, "month" => t.Month, "day" => t.Day, "hour" => t.Hour, "minute" => t.Minute, "second" => t.Second,
			"dayofyear" => t.DayOfYear, "weekday" => (int)t.DayOfWeek + 1, "quarter" => (t.Month + 2) / 3,
			"week" => (t.DayOfYear + (int)new DateTime(t.Year, 1, 1).DayOfWeek - 1) / 7 + 1, _ => throw new SqlErr(155, $"'{p}' is not a recognized datepart option.")
		});
	}
	static object DateAdd(string p, object n, object x)
	{
		if (n == null || AsDate(x) is not DateTime t) return null;
		double v = D(n); int i = (int)v;
		return Iso(Part(p) switch
		{
			"year" => t.AddYears(i), "month" => t.AddMonths(i), "quarter" => t.AddMonths(3 * i), "day" or "dayofyear" or "weekday" => t.AddDays(i),
			"week" => t.AddDays(7 * i), "hour" => t.AddHours(i), "minute" => t.AddMinutes(i), "second" => t.AddSeconds(i),
			_ => throw new SqlErr(155, $"'{p}' is not a recognized dateadd option.")
		});
	}
	static object DateDiff(string p, object a, object b)
	{
		if (AsDate(a) is not DateTime x || AsDate(b) is not DateTime y) return null;
		// Weeks are whole seven-day spans between the dates in this stub, unlike SQL Server, which
		// counts the Sunday boundaries crossed: from a Saturday to the next day, Sunday, gives 0
		// here and 1 there.
		return Part(p) switch
		{
			"year" => (long)(y.Year - x.Year), "month" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month), "quarter" => (long)((y.Year - x.Year) * 4 + (y.Month + 2) / 3 - (x.Month + 2) / 3),
			"day" or "dayofyear" or "weekday" => (long)(y.Date - x.Date).TotalDays, "week" => (long)Math.Floor((y.Date - x.Date).TotalDays / 7),
			"hour" => (long)(Trunc(y, 36e9) - Trunc(x, 36e9)), "minute" => (long)(Trunc(y, 6e8) - Trunc(x, 6e8)), "second" => (long)(Trunc(y, 1e7) - Trunc(x, 1e7)),
			_ => throw new SqlErr(155, $"'{p}' is not a recognized datediff option.")
		};
	}
	static double Trunc(DateTime t, double ticks) => Math.Floor(t.Ticks / ticks);

	// ---- conversion ----
	public static string Str(object v) => v switch
	{
		null => null, string s => s, long l => l.ToString(IC), double d => FmtD(d), byte[] b => Encoding.UTF8.GetString(b), _ => Convert.ToString(v, IC)
	};
	static string FmtD(double d)
	{
		if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return ((long)d).ToString(IC);
		var s = d.ToString("G6", IC);
		var m = Regex.Match(s, @"^(.*)E([+-])(\d+)$");
		return m.Success ? m.Groups[1].Value + "e" + m.Groups[2].Value + m.Groups[3].Value.PadLeft(3, '0') : s;
	}
	static long ToL(object v)
	{
		if (v is string s)
		{
			s = s.Trim(); if (s == "") return 0;
			if (long.TryParse(s, NumberStyles.Integer, IC, out var l)) return l;
			// A string such as '1.5' is truncated to 1 here, unlike SQL Server, which fails when
			// it converts a decimal string to int.
			if (double.TryParse(s, NumberStyles.Float, IC, out var d)) return (long)Math.Truncate(d);
			throw new SqlErr(245, $"Conversion failed when converting the nvarchar value '{s}' to data type int.");
		}
		return v is long x ? x : (long)Math.Truncate(D(v));
	}
	static double ToDbl(object v)
	{
		if (v is string s)
		{
			s = s.Trim(); if (s == "") return 0;
			if (double.TryParse(s, NumberStyles.Float, IC, out var d)) return d;
			throw new SqlErr(8114, "Error converting data type nvarchar to float.");
		}
		return D(v);
	}
	static string Style(DateTime t, int st) => st switch
	{
		1 => t.ToString("MM/dd/yy", IC), 101 => t.ToString("MM/dd/yyyy", IC), 3 => t.ToString("dd/MM/yy", IC), 103 => t.ToString("dd/MM/yyyy", IC),
		4 => t.ToString("dd.MM.yy", IC), 104 => t.ToString("dd.MM.yyyy", IC), 5 => t.ToString("dd-MM-yy", IC), 105 => t.ToString("dd-MM-yyyy", IC),
		102 => t.ToString("yyyy.MM.dd", IC), 111 => t.ToString("yyyy/MM/dd", IC), 112 => t.ToString("yyyyMMdd", IC), 23 => t.ToString("yyyy-MM-dd", IC),
		8 or 108 => t.ToString("HH:mm:ss", IC), 114 => t.ToString("HH:mm:ss:fff", IC), 120 or 20 => Iso(t), 121 or 21 or 126 => t.ToString("yyyy-MM-dd HH:mm:ss.fff", IC),
		_ => t.ToString("MMM d yyyy h:mmtt", IC)
	};

	public static object Conv(string ty, object v, int style = -1)
	{
		v = Nul(v);
		if (v == null || ty == null) return v;
		var u = ty.ToUpperInvariant(); var b = u.Split('(')[0].Trim();
		var m = Regex.Match(u, @"\(\s*(\w+)(?:\s*,\s*(\d+))?"); int len = !m.Success ? -1 : m.Groups[1].Value == "MAX" ? int.MaxValue : int.Parse(m.Groups[1].Value);
		if (b.StartsWith("TDB")) return Conv(Db.MapType(b), v, style);
		switch (b)
		{
			// All integer targets share one path with no range check, so converting 300 to TINYINT
			// gives 300 here, unlike SQL Server, which raises an arithmetic overflow.
			case "INT": case "INTEGER": case "BIGINT": case "SMALLINT": case "TINYINT": return ToL(v);
			case "BIT": return v is string bs && bs.Trim().ToLowerInvariant() is "true" or "false" ? (bs.Trim().ToLowerInvariant() == "true" ? 1L : 0L) : ToL(v) != 0 ? 1L : 0L;
			case "FLOAT": case "REAL": case "FLOAT4": case "MONEY": case "SMALLMONEY": return ToDbl(v);
			// Decimal results stay doubles, and a bare DECIMAL without parentheses keeps its
			// fraction here, unlike SQL Server, whose default scale of 0 rounds 1.5 to 2.
			case "DECIMAL": case "NUMERIC": { var d = ToDbl(v); return m.Groups[2].Success ? Math.Round(d, int.Parse(m.Groups[2].Value), MidpointRounding.AwayFromZero) : len >= 0 ? Math.Round(d) : d; }
			case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2": case "DATETIMEOFFSET":
				{
					DateTime? t = v is string s ? (s.Trim() == "" ? D0 : PD(s, style)) : AsDate(v);
					if (t == null) throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.");
					return Iso(b == "DATE" ? t.Value.Date : b == "SMALLDATETIME" ? t.Value.AddSeconds(-t.Value.Second + (t.Value.Second >= 30 ? 60 : 0)) : t.Value);
				}
			case "CHAR": case "VARCHAR": case "NCHAR": case "NVARCHAR": case "TEXT": case "NTEXT": case "SYSNAME":
				{
					var s = style >= 0 && v is string ds && PD(ds) is DateTime t ? Style(t, style) : Str(v);
					if (len < 0) len = 30;
					return s.Length > len ? s.Substring(0, len) : s;
				}
			case "VARBINARY": case "BINARY": case "IMAGE": return v is byte[] ? v : Encoding.UTF8.GetBytes(Str(v));
			case "UNIQUEIDENTIFIER": return Str(v);
		}
		return v;
	}

	// ---- operators ----
	static object Add(object a, object b, bool sub)
	{
		if (a == null || b == null) return null;
		if (Num(a) && Num(b)) return a is long x && b is long y ? (object)(sub ? x - y : x + y) : sub ? D(a) - D(b) : D(a) + D(b);
		if (a is byte[] ba && b is byte[] bb && !sub) return ba.Concat(bb).ToArray();
		if (a is string sa && b is string sb && !sub) return sa + sb;
		double n;
		if (a is string s1 && Num(b))
		{
			if (double.TryParse(s1.Trim(), NumberStyles.Float, IC, out n)) return Add(s1.Contains('.') || s1.Contains('E') ? n : (object)(long)n, b, sub);
			// A date string plus a number adds days in this stub, unlike SQL Server, where varchar
			// plus int converts the text to int and fails for a date string.
			if (PD(s1) is DateTime t) return Iso(t.AddDays(sub ? -D(b) : D(b)));
		}
		if (Num(a) && b is string s2)
		{
			if (double.TryParse(s2.Trim(), NumberStyles.Float, IC, out n)) return Add(a, s2.Contains('.') || s2.Contains('E') ? n : (object)(long)n, sub);
			if (!sub && PD(s2) is DateTime t) return Iso(t.AddDays(D(a)));
		}
		if (sub && a is string x1 && b is string x2)
		{
			if (PD(x1) is DateTime t1 && PD(x2) is DateTime t2) return Iso(D0 + (t1 - t2));
			return ToDbl(x1) - ToDbl(x2);
		}
		if (sub) throw new SqlErr(8117, "Operand data type is invalid for subtract operator.");
		return Str(a) + Str(b);
	}

	public static int? Compare(object a, object b)
	{
		if (a == null || b == null) return null;
		if (Num(a) && Num(b)) return D(a).CompareTo(D(b));
		if (Num(a) || Num(b))
		{
			var s = Str(Num(a) ? b : a);
			if (double.TryParse(s.Trim(), NumberStyles.Float, IC, out var x)) return Num(a) ? D(a).CompareTo(x) : x.CompareTo(D(b));
			if (s.Trim() == "") return Num(a) ? D(a).CompareTo(0.0) : 0.0.CompareTo(D(b));
		}
		if (a is byte[] p && b is byte[] q) return ((ReadOnlySpan<byte>)p).SequenceCompareTo(q);
		string sa = Str(a), sb = Str(b);
		if (PD(sa) is DateTime da && PD(sb) is DateTime db) return da.CompareTo(db);
		return string.Compare(sa.TrimEnd(' '), sb.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
	}
	static object Cmp(object a, string op, object b)
	{
		if (Compare(a, b) is not int x) return null;
		return op switch { "=" => x == 0, "<>" or "!=" => x != 0, "<" => x < 0, ">" => x > 0, "<=" or "!>" => x <= 0, _ => x >= 0 } ? 1L : 0L;
	}

	static readonly ConcurrentDictionary<string, Regex> Rx = new();
	static object Like(object pat, object val, string esc)
	{
		if (pat == null || val == null) return null;
		var p = Str(pat); char e = string.IsNullOrEmpty(esc) ? '\uffff' : esc[0];
		var rx = Rx.GetOrAdd(p + "\u0001" + e, _ =>
		{
			var sb = new StringBuilder("^");
			for (int i = 0; i < p.Length; i++)
			{
				char ch = p[i];
				if (ch == e && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
				else if (ch == '%') sb.Append(".*");
				else if (ch == '_') sb.Append('.');
				else if (ch == '[' && p.IndexOf(']', i + 1) is int j && j > i)
				{
					var inner = p.Substring(i + 1, j - i - 1).Replace("\\", "\\\\").Replace("[", "\\[");
					sb.Append('[').Append(inner).Append(']'); i = j;
				}
				else sb.Append(Regex.Escape(ch.ToString()));
			}
			return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
		});
		return rx.IsMatch(Str(val)) ? 1L : 0L;
	}

	// ---- result typing: I int, F float, B bit, D datetime, S nvarchar(max), X varbinary(max) ----
	static readonly Regex IsoRx = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$");
	public static (char, int) Infer(string decl, List<object[]> rows, int i)
	{
		switch (decl)
		{
			case "BIGINT": return ('I', 8);
			case "INT": return ('I', 4);
			case "SMALLINT": return ('I', 2);
			case "TINYINT": return ('I', 1);
			case "BIT": return ('B', 1);
			case "FLOAT4": return ('F', 4);
			case "FLOAT": case "DECIMAL": case "NUMERIC": case "MONEY": return ('F', 8);
			case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2": case "DATETIMEOFFSET": return ('D', 8);
			case "VARBINARY": case "BINARY": case "IMAGE": return ('X', 0);
		}
		if (decl.Contains("CHAR")) return ('S', 0);
		bool l = false, d = false, s = false, x = false, iso = true, big = false;
		foreach (var r in rows)
			switch (r[i])
			{
				case long v: l = true; big |= v > int.MaxValue || v < int.MinValue; break;
				case double: d = true; break;
				case string v: s = true; iso &= IsoRx.IsMatch(v); break;
				case byte[]: x = true; break;
			}
		if (s) return iso ? ('D', 8) : ('S', 0);
		if (x) return ('X', 0);
		if (d) return ('F', 8);
		if (l) return ('I', big ? 8 : 4);
		return decl == "INTEGER" ? ('I', 4) : ('S', 0);
	}
}

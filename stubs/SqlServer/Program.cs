// A stand-in for SQL Server used on this machine for runs and tests: entry point and the TDS 7.x
// protocol (PRELOGIN, LOGIN7, SQL batch, RPC, attention) served on 127.0.0.1.
// Usage: dotnet SqlServer.dll <port> <dataFolder>
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
namespace SqlStandIn;

static class Program
{
	static void Main(string[] a)
	{
		int port = a.Length > 0 ? int.Parse(a[0]) : 1433;
		Db.Folder = Path.GetFullPath(a.Length > 1 ? a[1] : "data"); Directory.CreateDirectory(Db.Folder);
		var seed = Path.Combine(AppContext.BaseDirectory, "seed.sql");
		if (File.Exists(seed)) Db.Seed = File.ReadAllText(seed);
		var l = new TcpListener(IPAddress.Loopback, port); l.Start();
		Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port} (data: {Db.Folder})");
		while (true) { var c = l.AcceptTcpClient(); new Thread(() => new Conn(c).Run()) { IsBackground = true }.Start(); }
	}
}

class W
{
	public MemoryStream M = new();
	public W B(int b) { M.WriteByte((byte)b); return this; }
	public W U16(int v) { B(v); return B(v >> 8); }
	public W I32(long v) { for (int i = 0; i < 4; i++) B((int)(v >> (8 * i))); return this; }
	public W I64(long v) { for (int i = 0; i < 8; i++) B((int)(v >> (8 * i))); return this; }
	public W Bytes(byte[] b) { M.Write(b); return this; }
	public W BVar(string s) { B(s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
	public W USVar(string s) { U16(s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
	public W Tok(int t, W body) { B(t); U16((int)body.M.Length); return Bytes(body.M.ToArray()); }
	public W Plp(byte[] b) { if (b == null) return I64(-1); I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } return I32(0); }
}

class Conn
{
	readonly TcpClient tc; NetworkStream ns; readonly Session s = new(); int pk = 4096; byte pid; Db login;
	static readonly byte[] Coll = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	public Conn(TcpClient c) { tc = c; }

	public void Run()
	{
		try
		{
			using (tc)
			{
				tc.NoDelay = true; ns = tc.GetStream();
				while (true)
				{
					var (type, d) = Read(); if (d == null) return;
					switch (type)
					{
						case 0x12: Prelogin(); break;
						case 0x10: Login(d); break;
						case 0x01: { int o = Hdr(d); Send(Tokens(In.RunBatch(s, Encoding.Unicode.GetString(d, o, d.Length - o), null), false)); break; }
						case 0x03: Rpc(d); break;
						// The attention reply is a DONE token with the attention flag 0x20.
						case 0x06: Send(new W().B(0xFD).U16(0x20).U16(0).I64(0)); break;
						// A transaction manager request gets a bare DONE and changes no state
						// here, unlike SQL Server, which carries out the begin, commit or rollback
						// and answers a begin with an ENVCHANGE that holds the transaction
						// descriptor.
						case 0x0E: Send(new W().B(0xFD).U16(0).U16(0).I64(0)); break;
						default: return;
					}
				}
			}
		}
		catch (IOException) { }
		catch (Exception e) { Console.Error.WriteLine(e); }
	}

	(int, byte[]) Read()
	{
		var ms = new MemoryStream(); int type;
		while (true)
		{
			var h = ReadN(8); if (h == null) return (0, null);
			type = h[0]; var b = ReadN((h[2] << 8 | h[3]) - 8); if (b == null) return (0, null);
			if ((h[1] & 0x18) != 0 && ms.Length == 0 && login != null) { s.NoCount = false; s.Db = login; }
			ms.Write(b); if ((h[1] & 1) != 0) return (type, ms.ToArray());
		}
	}
	byte[] ReadN(int n)
	{
		var b = new byte[n]; int o = 0;
		while (o < n) { int r = ns.Read(b, o, n - o); if (r <= 0) return null; o += r; }
		return b;
	}
	void Send(W w)
	{
		var d = w.M.ToArray(); int max = pk - 8, o = 0; var outp = new MemoryStream();
		do
		{
			int n = Math.Min(max, d.Length - o);
			outp.Write(new byte[] { 4, (byte)(o + n >= d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, ++pid, 0 });
			outp.Write(d, o, n); o += n;
		} while (o < d.Length);
		ns.Write(outp.ToArray());
	}
	static int U16(byte[] d, int o) => d[o] | d[o + 1] << 8;
	static int Hdr(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is int t && t >= 4 && t <= d.Length ? t : 0;

	void Prelogin()
	{
		// VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS (off)
		var w = new W();
		int o = 4 * 5 + 1;
		w.B(0).B(0).B(o).B(0).B(6); w.B(1).B(0).B(o + 6).B(0).B(1); w.B(2).B(0).B(o + 7).B(0).B(1); w.B(4).B(0).B(o + 8).B(0).B(1); w.B(0xFF);
		w.B(16).B(0).B(0x03).B(0xE8).B(0).B(0); w.B(2); w.B(0); w.B(0);
		Send(w);
	}

	/// <summary>
	/// The login name and password in LOGIN7 are never read, so any login whose database opens
	/// succeeds, unlike SQL Server, which rejects bad credentials with error 18456.
	/// </summary>
	void Login(byte[] d)
	{
		pk = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
		string F(int off) => Encoding.Unicode.GetString(d, U16(d, off), U16(d, off + 2) * 2);
		var dbn = F(68); if (dbn == "") dbn = "master";
		var w = new W();
		try { s.Db = login = Db.Get(dbn); }
		catch (Exception e) { Error(w, new SqlErr(4060, $"Cannot open database \"{dbn}\" requested by the login. {e.Message}")); w.B(0xFD).U16(2).U16(0).I64(0); Send(w); return; }
		w.Tok(0xE3, new W().B(1).BVar(dbn).BVar("master"));
		w.Tok(0xE3, new W().B(7).B(5).Bytes(Coll).B(0));
		w.Tok(0xAD, new W().B(1).B(0x74).B(0).B(0).B(4).BVar("Microsoft SQL Server").B(16).B(0).B(0x03).B(0xE8));
		w.Tok(0xE3, new W().B(4).BVar(pk.ToString()).BVar("4096"));
		w.B(0xFD).U16(0).U16(0).I64(0);
		Send(w);
	}

	void Rpc(byte[] d)
	{
		int o = Hdr(d); string name;
		int nl = U16(d, o); o += 2;
		if (nl == 0xFFFF) { int id = U16(d, o); o += 2; name = id == 10 ? "sp_executesql" : "sp_proc" + id; }
		else { name = Encoding.Unicode.GetString(d, o, nl * 2); o += nl * 2; }
		o += 2;
		var ps = new List<(string n, object v)>();
		List<object> ev;
		try
		{
			while (o < d.Length && d[o] != 0x80 && d[o] != 0xFF)
			{
				int l = d[o++]; var pn = Encoding.Unicode.GetString(d, o, l * 2).ToLowerInvariant(); o += l * 2 + 1;
				ps.Add((pn == "" ? null : pn, Val(d, ref o)));
			}
			if (name == "sp_executesql") { ps[0] = (null, ps[0].v); if (ps.Count > 1) ps[1] = (null, ps[1].v); }
			ev = new List<object>();
			lock (s.Db.L) { try { In.Call(name, ps, s, ev); } catch (Exception e) { ev.Add(Fn.Err(e)); } }
		}
		catch (Exception e) { ev = new List<object> { Fn.Err(e) }; }
		Send(Tokens(ev, true));
	}

	static byte[] Plp(byte[] d, ref int o)
	{
		if (BitConverter.ToInt64(d, o) == -1) { o += 8; return null; }
		o += 8; var ms = new MemoryStream();
		while (true) { int n = BitConverter.ToInt32(d, o); o += 4; if (n == 0) return ms.ToArray(); ms.Write(d, o, n); o += n; }
	}

	// One RPC parameter value: TYPE_INFO then the value, as long/double/string/byte[]/null.
	static object Val(byte[] d, ref int o)
	{
		int t = d[o++];
		byte[] Take(int n, ref int o) { var b = d.AsSpan(o, n).ToArray(); o += n; return b; }
		long LE(byte[] b) { long v = 0; for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i]; return v; }
		DateTime Dt(byte[] b, int scale, int tl)
		{
			long tm = 0; for (int i = tl - 1; i >= 0; i--) tm = tm << 8 | b[i];
			int days = b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16;
			return new DateTime(1, 1, 1).AddDays(days).AddTicks(tm * (long)Math.Pow(10, 7 - scale));
		}
		switch (t)
		{
			case 0x1F: return null;
			case 0x30: return (long)Take(1, ref o)[0];
			case 0x32: return (long)Take(1, ref o)[0];
			case 0x34: return (long)BitConverter.ToInt16(Take(2, ref o));
			case 0x38: return (long)BitConverter.ToInt32(Take(4, ref o));
			case 0x7F: return BitConverter.ToInt64(Take(8, ref o));
			case 0x3B: return (double)BitConverter.ToSingle(Take(4, ref o));
			case 0x3E: return BitConverter.ToDouble(Take(8, ref o));
			case 0x3C: case 0x7A: case 0x3D: case 0x3A: return Fixed(t, Take(t is 0x3C or 0x3D ? 8 : 4, ref o));
			case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
				{
					o++; int l = d[o++]; if (l == 0) return null; var b = Take(l, ref o);
					return t switch
					{
						0x26 => l switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
						0x68 => (long)b[0], 0x6D => l == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
						0x24 => new Guid(b).ToString().ToUpperInvariant(), _ => Fixed(t == 0x6E ? (l == 8 ? 0x3C : 0x7A) : (l == 8 ? 0x3D : 0x3A), b)
					};
				}
			case 0x6A: case 0x6C:
				{
					o += 2; int sc = d[o++]; int l = d[o++]; if (l == 0) return null; var b = Take(l, ref o);
					// Decimal and numeric parameters become doubles, so digits beyond double
					// precision are lost, unlike SQL Server, which keeps the exact value.
					var v = (double)new BigInteger(b.AsSpan(1), true) / Math.Pow(10, sc); return b[0] == 1 ? v : -v;
				}
			case 0x28: { int l = d[o++]; if (l == 0) return null; var b = Take(3, ref o); return Fn.Iso(new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16)); }
			case 0x29: case 0x2A: case 0x2B:
				{
					int sc = d[o++]; int l = d[o++]; if (l == 0) return null; var b = Take(l, ref o);
					int tl = sc <= 2 ? 3 : sc <= 4 ? 4 : 5;
					// Time parameters become hh:mm:ss text, so fractional seconds are dropped,
					// unlike SQL Server, which keeps them up to the declared scale.
					if (t == 0x29) { long tm = LE(b); return new TimeSpan(tm * (long)Math.Pow(10, 7 - sc)).ToString(@"hh\:mm\:ss"); }
					return Fn.Iso(Dt(b, sc, tl));
				}
			case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
				{
					int ml = U16(d, o); o += 2; bool chr = t is 0xE7 or 0xEF or 0xA7 or 0xAF; if (chr) o += 5;
					byte[] b;
					if (ml == 0xFFFF) b = Plp(d, ref o);
					else { int l = U16(d, o); o += 2; b = l == 0xFFFF ? null : Take(l, ref o); }
					if (b == null) return null;
					return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : chr ? Encoding.Latin1.GetString(b) : b;
				}
			case 0x23: case 0x63: case 0x22:
				{
					o += 4; if (t != 0x22) o += 5;
					int l = BitConverter.ToInt32(d, o); o += 4; if (l == -1) return null; var b = Take(l, ref o);
					return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Encoding.Latin1.GetString(b) : b;
				}
		}
		throw new SqlErr(8016, $"The incoming parameter has a data type (0x{t:X2}) the stand-in does not support.");
	}
	static object Fixed(int t, byte[] b) => t switch
	{
		0x3C => (double)((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000,
		0x7A => BitConverter.ToInt32(b) / 10000.0,
		0x3D => Fn.Iso(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3)),
		_ => Fn.Iso(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)))
	};

	static void Error(W w, SqlErr e) =>
		w.Tok(0xAA, new W().I32(e.No).B(1).B(16).USVar(e.Message).BVar("STANDIN").BVar("").I32(1));

	// Results as TDS tokens: COLMETADATA/ROW, DONE (DONEINPROC in RPC) with counts, ERROR.
	W Tokens(List<object> ev, bool rpc)
	{
		var w = new W(); bool err = false;
		foreach (var e in ev)
		{
			if (e is Res r)
			{
				w.B(0x81).U16(r.Cols.Count);
				foreach (var (n, t, l) in r.Cols)
				{
					w.I32(0).U16(1);
					switch (t)
					{
						case 'I': w.B(0x26).B(l); break;
						case 'F': w.B(0x6D).B(l); break;
						case 'B': w.B(0x68).B(1); break;
						// Date results are always described as 8-byte DATETIME here, so a DATE
						// column reaches the client as datetime, unlike SQL Server, which sends
						// the date type.
						case 'D': w.B(0x6F).B(8); break;
						case 'S': w.B(0xE7).U16(0xFFFF).Bytes(Coll); break;
						default: w.B(0xA5).U16(0xFFFF); break;
					}
					w.BVar(n);
				}
				foreach (var row in r.Rows) { w.B(0xD1); for (int i = 0; i < row.Length; i++) Cell(w, r.Cols[i].t, r.Cols[i].l, row[i]); }
			}
			else if (e is Done d) w.B(rpc ? 0xFF : 0xFD).U16(1 | (d.C ? 0x10 : 0)).U16(d.Cmd).I64(d.N);
			else if (e is SqlErr x) { Error(w, x); err = true; }
		}
		if (rpc) { w.B(0x79).I32(err ? -6 : 0); w.B(0xFE).U16(err ? 2 : 0).U16(0xE0).I64(0); }
		else w.B(0xFD).U16(err ? 2 : 0).U16(0).I64(0);
		return w;
	}

	static void Cell(W w, char t, byte l, object v)
	{
		try
		{
			if (v == null) { if (t is 'S' or 'X') w.I64(-1); else w.B(0); return; }
			switch (t)
			{
				case 'I':
					long x = v is string s0 && s0.Trim() == "" ? 0 : Convert.ToInt64(v is double dd ? Math.Truncate(dd) : v, System.Globalization.CultureInfo.InvariantCulture);
					w.B(l); for (int i = 0; i < l; i++) w.B((int)(x >> (8 * i))); return;
				case 'F':
					double f = v is string s1 && s1.Trim() == "" ? 0 : Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture);
					w.B(l); w.Bytes(l == 4 ? BitConverter.GetBytes((float)f) : BitConverter.GetBytes(f)); return;
				case 'B': { int b = Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture) != 0 ? 1 : 0; w.B(1).B(b); return; }
				case 'D':
					if (Fn.PD(Fn.Str(v)) is not DateTime dt) { w.B(0); return; }
					w.B(8).I32((dt.Date - new DateTime(1900, 1, 1)).Days).I32((long)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3)); return;
				case 'S': w.Plp(Encoding.Unicode.GetBytes(Fn.Str(v))); return;
				default: w.Plp(v as byte[] ?? Encoding.UTF8.GetBytes(Fn.Str(v))); return;
			}
		}
		catch (FormatException) { w.B(0); }
		catch (InvalidCastException) { w.B(0); }
	}
}

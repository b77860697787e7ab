// Stand-in for SQL Server (a TDS server that hands statements to MariaDB): one client connection,
// with its own MariaDB connection (so USE and session state last as long as the TDS connection).
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

class Param
{
    public string Name;
    public int Status;            // 1 = output
    public TdsType Type;
    public object Value;
    public bool Output => (Status & 1) != 0;
}

class Session
{
    const int Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";
    // Procedure parameters (name, mode) per database and procedure name.
    static readonly Dictionary<string, List<(string Name, string Mode)>> procs = new Dictionary<string, List<(string, string)>>();

    readonly TcpClient tcp;
    readonly TdsIO io;
    readonly string mariaCs;
    MySqlConnection db;
    string loginDb = "", currentDb = "";

    public Session(TcpClient tcp, string mariaCs)
    {
        this.tcp = tcp; this.mariaCs = mariaCs;
        io = new TdsIO(tcp.GetStream());
    }

    public void Run()
    {
        try
        {
            while (io.Read(out var type, out var status, out var data))
            {
                if ((status & 0x08) != 0) Reset();                   // RESETCONNECTION of a pooled connection
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(data)) return; break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x06: io.Done(Done, Attn, 0, 0); io.Flush(true); break;   // cancel after the answer was sent
                    default: io.Message(true, 50000, "Unsupported request type " + type); io.Done(Done, Error, 0, 0); io.Flush(true); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.WriteLine("session: " + e); }
        finally { db?.Dispose(); tcp.Close(); }
    }

    // PRELOGIN: version, no encryption, no instance, no MARS.
    void PreLogin()
    {
        byte[] opts = { 0, 0, 0x1A, 0, 6, 1, 0, 0x20, 0, 1, 2, 0, 0x21, 0, 1, 3, 0, 0x22, 0, 0, 4, 0, 0x22, 0, 1, 0xFF };
        io.Bytes(opts);
        io.Bytes(new byte[] { 9, 0, 0x05, 0x77, 0, 0 });              // version 9.0.1399
        io.U8(2);                                                     // ENCRYPT_NOT_SUP
        io.U8(0);                                                     // instance: default
        io.U8(0);                                                     // MARS off
        io.Flush(true);
    }

    bool Login(byte[] d)
    {
        uint ver = BitConverter.ToUInt32(d, 4);
        io.Version = (int)(ver >> 24);
        int size = (int)BitConverter.ToUInt32(d, 8);
        string Field(int k) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 36 + 4 * k), 2 * BitConverter.ToUInt16(d, 38 + 4 * k));
        loginDb = Field(8);
        Log($"login tds {io.Version:x} user '{Field(1)}' app '{Field(3)}' db '{loginDb}' packet {size}");
        // Unlike SQL Server, this stub checks no login name or password, so a login fails only
        // when the MariaDB connection cannot be opened, and every cause other than an unknown
        // database is then reported as 18456.
        try { Open(); }
        catch (MySqlException e)
        {
            io.Message(true, e.Number == 1049 ? 4060 : 18456, e.Number == 1049
                ? $"Cannot open database \"{loginDb}\" requested by the login. The login failed." : e.Message);
            io.Done(Done, Error, 0, 0); io.Flush(true);
            return false;
        }
        io.EnvChange(1, loginDb == "" ? "master" : loginDb, "master");
        io.Message(false, 5701, $"Changed database context to '{(loginDb == "" ? "master" : loginDb)}'.");
        if (io.Version >= 0x71) io.CollationChange();
        io.EnvChange(2, "us_english", "");
        if (size >= 512 && size <= 32767) { io.EnvChange(4, size.ToString(), "4096"); }
        const string prog = "Microsoft SQL Server";
        io.U8(0xAD); io.U16(1 + 4 + 1 + 2 * prog.Length + 4); io.U8(1);
        if (io.Version == 0x70) io.Bytes(new byte[] { 7, 0, 0, 0 });
        else io.Bytes(BitConverter.GetBytes(ver).Reverse().ToArray());
        io.BVarChar(prog);
        io.Bytes(io.Version == 0x70 ? new byte[] { 7, 0, 2, 0x6F } : new byte[] { 9, 0, 0x05, 0x77 });
        io.Done(Done, 0, 0, 0);
        io.Flush(true);
        if (size >= 512 && size <= 32767) io.PacketSize = size;
        return true;
    }

    // (Re)opens the MariaDB connection on the login database.
    void Open()
    {
        db?.Dispose();
        var cs = new MySqlConnectionStringBuilder(mariaCs)
        {
            AllowUserVariables = true, ConvertZeroDateTime = true, GuidFormat = MySqlGuidFormat.None,
            Pooling = false, DefaultCommandTimeout = 0, Database = loginDb, NoBackslashEscapes = true
        };
        db = new MySqlConnection(cs.ConnectionString);
        db.Open();
        // T-SQL semantics: backslash is no escape character (for MySqlConnector too), no strict type checks.
        new MySqlCommand("SET SESSION sql_mode = 'NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES'", db).ExecuteNonQuery();
        currentDb = loginDb;
    }

    // A pooled connection handed out again: back on the login database.
    void Reset()
    {
        if (db == null) return;
        // SQL Server's reset clears all session state, such as temporary tables, SET options and
        // open transactions; this stub reopens the MariaDB connection only when the database has
        // changed or the connection is closed, so in every other case session state carries over.
        if (!currentDb.Equals(loginDb, StringComparison.OrdinalIgnoreCase) || db.State != System.Data.ConnectionState.Open) Open();
    }

    void Batch(byte[] d)
    {
        int p = io.Version >= 0x72 ? (int)BitConverter.ToUInt32(d, 0) : 0;
        string sql = Encoding.Unicode.GetString(d, p, d.Length - p);
        Log("batch: " + sql);
        if (Regex.IsMatch(sql, @"^\s*(exec(ute)?\s+)?sp_reset_connection\s*;?\s*$", RegexOptions.IgnoreCase))
        {
            Reset(); io.Done(Done, 0, 0, 0); io.Flush(true); return;
        }
        try
        {
            long? n = Stream(Command(sql, null), Done);
            if (n == null) io.Done(Done, Attn, 0, 0);
            else io.Done(Done, n >= 0 ? Count : 0, 0, Math.Max(n.Value, 0));
        }
        catch (Exception e) { Fail(e, Done, 0, ""); }
        finally { AfterDdl(sql); }
        io.Flush(true);
    }

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d, io.Version >= 0x72 ? (int)BitConverter.ToUInt32(d, 0) : 0);
        while (true)
        {
            int len = r.U16();
            // Of the numbered system procedures, this stub serves only id 10 (sp_executesql); any
            // other id becomes a name no procedure normally has, so the call fails with error 2812
            // where SQL Server would run it.
            string name = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "unsupported") : r.Ucs(len);
            r.U16();                                                  // option flags
            var ps = new List<Param>();
            while (r.More && r.Peek != 0x80 && r.Peek != 0xFF)
            {
                var p = new Param { Name = r.BVarChar(), Status = r.U8() };
                p.Type = r.TypeInfo(io.Version);
                p.Value = r.Value(p.Type);
                ps.Add(p);
            }
            bool more = r.More;
            if (more) r.U8();
            Call(name, ps, more ? More : 0);
            if (!more) break;
        }
        io.Flush(true);
    }

    void Call(string name, List<Param> ps, int more)
    {
        string n = name.Replace("[", "").Replace("]", "");
        n = n.Substring(n.LastIndexOf('.') + 1);
        Log("rpc " + n + "(" + string.Join(", ", ps.Select(p => p.Name + (p.Output ? " out" : "") + "=" + Show(p.Value))) + ")");
        try
        {
            if (n.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase))
            {
                Reset(); io.Done(DoneProc, more, 0, 0); return;
            }
            long? aff;
            var outs = new List<(int Ordinal, Param P, object Value)>();
            if (n.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string stmt = ps.Count > 0 ? ps[0].Value as string ?? "" : "";
                aff = Stream(Command(stmt, ps.Skip(2)), DoneInProc);
                AfterDdl(stmt);
            }
            else aff = Procedure(n, ps, outs);
            if (aff == null) { io.Done(DoneProc, Attn, 0, 0); return; }
            // The affected-row count goes in DONEINPROC only (the client adds up every count it gets).
            if (aff >= 0) io.Done(DoneInProc, More | Count, 0, aff.Value);
            // SQL Server sends the procedure's RETURN value here; MariaDB procedures cannot return
            // one, so this stub always sends 0.
            io.U8(0x79); io.U32(0);                                   // RETURNSTATUS 0
            foreach (var o in outs) ReturnValue(o.Ordinal, o.P, o.Value);
            io.Done(DoneProc, more, 0, 0);
        }
        catch (Exception e) { Fail(e, DoneProc, more, n); }
    }

    // CALL of a MariaDB procedure: the caller's @Name is parameter p_Name (or Name); missing inputs are
    // NULL; OUT/INOUT parameters go through user variables and come back as output parameters.
    long? Procedure(string name, List<Param> ps, List<(int, Param, object)> outs)
    {
        var meta = ProcParams(name) ?? throw new ToolException(2812, $"Could not find stored procedure '{name}'.");
        var cmd = Command(null, null);
        var args = new List<string>(); var sets = new List<string>(); var vars = new List<(Param, string)>();
        var used = new HashSet<Param>();
        for (int i = 0; i < meta.Count; i++)
        {
            string m = meta[i].Name;
            // This stub binds parameters by name only; an unnamed parameter, which SQL Server
            // binds by its position, matches nothing here and ends in error 8145.
            var p = ps.FirstOrDefault(x => !used.Contains(x) && Matches(x.Name, m));
            if (p != null) used.Add(p);
            cmd.Parameters.AddWithValue("@__p" + i, p?.Value ?? DBNull.Value);
            if (meta[i].Mode == "IN") { args.Add("@__p" + i); continue; }
            sets.Add($"SET @__o{i} = @__p{i};");
            args.Add("@__o" + i);
            if (p != null && p.Output) vars.Add((p, "@__o" + i));
        }
        var extra = ps.FirstOrDefault(x => !used.Contains(x));
        if (extra != null) throw new ToolException(8145, $"{extra.Name} is not a parameter for procedure {name}.");
        cmd.CommandText = string.Join(" ", sets) + $"CALL `{name}`({string.Join(", ", args)})";
        long? aff = Stream(cmd, DoneInProc);
        if (aff == null) return null;
        var values = new Dictionary<string, object>();
        if (vars.Count > 0)
        {
            using var rd = Command("SELECT " + string.Join(", ", vars.Select(v => v.Item2)), null).ExecuteReader();
            rd.Read();
            for (int i = 0; i < vars.Count; i++) values[vars[i].Item2] = rd.GetValue(i);
        }
        for (int i = 0; i < ps.Count; i++)
            if (ps[i].Output)
            {
                var v = vars.FirstOrDefault(x => x.Item1 == ps[i]);
                outs.Add((i, ps[i], v.Item2 != null ? values[v.Item2] : ps[i].Value));
            }
        return aff;
    }

    static bool Matches(string caller, string param)
    {
        string c = caller.TrimStart('@');
        return param.Equals("p_" + c, StringComparison.OrdinalIgnoreCase) || param.Equals(c, StringComparison.OrdinalIgnoreCase);
    }

    List<(string Name, string Mode)> ProcParams(string name)
    {
        string key = currentDb.ToLowerInvariant() + "\n" + name.ToLowerInvariant();
        lock (procs) if (procs.TryGetValue(key, out var hit)) return hit;
        var cmd = Command("SELECT p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
            "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ORDINAL_POSITION > 0 " +
            "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_TYPE = 'PROCEDURE' AND r.ROUTINE_NAME = @n ORDER BY p.ORDINAL_POSITION", null);
        cmd.Parameters.AddWithValue("@n", name);
        List<(string, string)> list = null;
        using (var rd = cmd.ExecuteReader())
            while (rd.Read())
            {
                list ??= new List<(string, string)>();
                if (!rd.IsDBNull(0)) list.Add((rd.GetString(0), rd.GetString(1)));
            }
        if (list != null) lock (procs) procs[key] = list;
        return list;
    }

    // After DDL or USE: forget cached procedure parameters, note the current database.
    void AfterDdl(string sql)
    {
        if (sql.IndexOf("procedure", StringComparison.OrdinalIgnoreCase) >= 0) lock (procs) procs.Clear();
        if (Regex.IsMatch(sql, @"\buse\b", RegexOptions.IgnoreCase) && db.State == System.Data.ConnectionState.Open)
            try { currentDb = new MySqlCommand("SELECT IFNULL(DATABASE(), '')", db).ExecuteScalar() as string ?? ""; } catch (MySqlException) { }
    }

    // INSERT INTO t VALUES (...) without a column list: SQL Server leaves out the identity column, MariaDB
    // doesn't, so the list of t's other columns is written in.
    string IdentityColumns(string sql)
    {
        var m = Regex.Match(sql, @"^\s*INSERT\s+INTO\s+`?(\w+)`?\s+VALUES\s*\(", RegexOptions.IgnoreCase);
        if (!m.Success) return sql;
        var q = new MySqlCommand("SELECT GROUP_CONCAT(CONCAT('`', COLUMN_NAME, '`') ORDER BY ORDINAL_POSITION) FROM information_schema.COLUMNS " +
            "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t AND EXTRA NOT LIKE '%auto_increment%'", db);
        q.Parameters.AddWithValue("@t", m.Groups[1].Value);
        return q.ExecuteScalar() is string cols ? sql.Insert(m.Groups[1].Index + m.Groups[1].Length + (sql[m.Groups[1].Index + m.Groups[1].Length] == '`' ? 1 : 0), " (" + cols + ")") : sql;
    }

    MySqlCommand Command(string sql, IEnumerable<Param> ps)
    {
        if (db.State != System.Data.ConnectionState.Open) Open();
        var cmd = new MySqlCommand(sql == null ? null : IdentityColumns(Translate.Sql(sql)), db);
        if (sql != null && Trace && cmd.CommandText != sql) Log("  as: " + cmd.CommandText);
        foreach (var p in ps ?? Enumerable.Empty<Param>()) cmd.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
        return cmd;
    }

    // Sends every result set of the command (COLMETADATA, ROWs, DONE per set) and returns MariaDB's
    // affected-row count (-1: none), or null when the client cancelled.
    long? Stream(MySqlCommand cmd, int doneToken)
    {
        using var rd = cmd.ExecuteReader();
        do
        {
            if (rd.FieldCount == 0) continue;
            var cols = rd.GetColumnSchema().Cast<MySqlDbColumn>().ToArray();
            var types = cols.Select(c => Map(c, io.Version)).ToArray();
            io.U8(0x81); io.U16(cols.Length);
            for (int i = 0; i < cols.Length; i++)
            {
                if (io.Version >= 0x72) io.U32(0); else io.U16(0);
                io.U16(1);                                            // nullable: Mono reads N types of NOT NULL columns as fixed
                io.TypeInfo(types[i], true);
                string cn = cols[i].ColumnName ?? "";
                io.BVarChar(cn.Length > 128 ? cn.Substring(0, 128) : cn);
            }
            long rows = 0;
            while (rd.Read())
            {
                io.U8(0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    object v;
                    try { v = rd.IsDBNull(i) ? null : rd.GetValue(i); } catch (Exception) { v = null; }
                    io.Value(types[i], v);
                }
                rows++;
                if (io.Pending > io.PacketSize)
                {
                    io.Flush(false);
                    if (io.AttentionWaiting()) { try { cmd.Cancel(); } catch (Exception) { } return null; }
                }
            }
            io.Done(doneToken, More | Count, 0xC1, rows);
        } while (rd.NextResult());
        return rd.RecordsAffected;
    }

    // MariaDB column type → a TDS type that Mono's reader turns into the .NET type SQL Server would give.
    static TdsType Map(MySqlDbColumn c, int version)
    {
        int size = c.ColumnSize ?? 0;
        switch (c.ProviderType)
        {
            case MySqlDbType.Bool: return TdsType.Of(TdsType.BitN, 1);
            case MySqlDbType.Bit: return size <= 1 ? TdsType.Of(TdsType.BitN, 1) : TdsType.Of(TdsType.IntN, 8);
            case MySqlDbType.Byte: case MySqlDbType.UByte: case MySqlDbType.Int16: case MySqlDbType.UInt16:
            case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year:
                return TdsType.Of(TdsType.IntN, 4);
            case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64:
                // COUNT(*) (a computed BIGINT of width 21) is an int in SQL Server.
                return string.IsNullOrEmpty(c.BaseTableName) && size == 21 ? TdsType.Of(TdsType.IntN, 4) : TdsType.Of(TdsType.IntN, 8);
            case MySqlDbType.Float: case MySqlDbType.Double: return TdsType.Of(TdsType.FltN, 8);
            case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                byte prec = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                return TdsType.Of(TdsType.DecimalN, 17, prec, (byte)Math.Min(c.NumericScale ?? 0, prec));
            case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Date: case MySqlDbType.Newdate:
                return TdsType.Of(TdsType.DateTimeN, 8);
            case MySqlDbType.Time: return version >= 0x73 ? TdsType.Of(TdsType.Time, 5) : TdsType.Of(TdsType.NVarChar, 32);
            case MySqlDbType.Binary: case MySqlDbType.VarBinary:
                return size > 0 && size <= 8000 ? TdsType.Of(TdsType.BigVarBin, size) : TdsType.Of(TdsType.Image, 0);
            case MySqlDbType.Blob: case MySqlDbType.TinyBlob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                return TdsType.Of(TdsType.Image, 0);
            case MySqlDbType.Null: return TdsType.Of(TdsType.NVarChar, 2);
            default:
                return size > 0 && size <= 4000 ? TdsType.Of(TdsType.NVarChar, size * 2) : TdsType.Of(TdsType.NText, 0);
        }
    }

    // An output parameter in the caller's type (character and long types as nvarchar/varbinary).
    void ReturnValue(int ordinal, Param p, object v)
    {
        var t = p.Type;
        t = t.Id switch
        {
            0x30 => TdsType.Of(TdsType.IntN, 1), 0x34 => TdsType.Of(TdsType.IntN, 2), 0x38 => TdsType.Of(TdsType.IntN, 4),
            0x7F => TdsType.Of(TdsType.IntN, 8), 0x32 => TdsType.Of(TdsType.BitN, 1), 0x3B => TdsType.Of(TdsType.FltN, 4),
            0x3E => TdsType.Of(TdsType.FltN, 8), 0x3C => TdsType.Of(TdsType.MoneyN, 8), 0x7A => TdsType.Of(TdsType.MoneyN, 4),
            0x3A or 0x3D => TdsType.Of(TdsType.DateTimeN, 8),
            TdsType.IntN or TdsType.BitN or TdsType.FltN or TdsType.MoneyN or TdsType.Guid => t,
            TdsType.DateTimeN or TdsType.Date or TdsType.DateTime2 or TdsType.DateTimeOffset => TdsType.Of(TdsType.DateTimeN, 8),
            TdsType.Time => TdsType.Of(TdsType.Time, 5),
            TdsType.DecimalN or TdsType.NumericN => TdsType.Of(t.Id, 17, Math.Max(t.Prec, (byte)1), t.Scale),
            TdsType.BigVarBin or TdsType.BigBinary or TdsType.Image => TdsType.Of(TdsType.BigVarBin, 8000),
            _ => TdsType.Of(TdsType.NVarChar, 8000)
        };
        object value;
        try { value = ConvertTo(v, t); } catch (Exception) { value = null; }
        io.U8(0xAC); io.U16(ordinal); io.BVarChar(p.Name); io.U8(1);
        if (io.Version >= 0x72) io.U32(0); else io.U16(0);
        io.U16(1); io.TypeInfo(t, false); io.Value(t, value);
    }

    static object ConvertTo(object v, TdsType t)
    {
        if (v == null || v is DBNull) return null;
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        switch (t.Id)
        {
            case TdsType.IntN: return v is string s ? long.Parse(s, inv) : Convert.ToInt64(v);
            case TdsType.BitN: return v is string b ? b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v);
            case TdsType.FltN: return Convert.ToDouble(v, inv);
            case TdsType.MoneyN: case TdsType.DecimalN: case TdsType.NumericN: return Convert.ToDecimal(v, inv);
            case TdsType.DateTimeN: return v is DateTime ? v : DateTime.Parse(Convert.ToString(v, inv), inv);
            case TdsType.Guid: return v is Guid ? v : Guid.Parse(v.ToString());
            case TdsType.Time: return v is TimeSpan ? v : TimeSpan.Parse(Convert.ToString(v, inv), inv);
            default: return v is byte[] ? v : TdsIO.Str(v);
        }
    }

    // An error for the client (SqlException), ending the request.
    void Fail(Exception e, int token, int more, string proc)
    {
        // Any MariaDB error without an entry in this table, and any other exception, reaches the
        // client as 50000 rather than as the number SQL Server would raise.
        int number = e is ToolException te ? te.Number : e is MySqlException me ? me.Number switch
        {
            1062 => 2627, 1146 => 208, 1054 => 207, 1064 => 102, 1049 => 911, 1305 => 2812, _ => 50000
        } : 50000;
        Console.WriteLine($"error {number}: {e.Message}" + (e is MySqlException || e is ToolException ? "" : "\n" + e));
        io.Message(true, number, e.Message, proc);
        io.Done(token, Error | more, 0, 0);
    }

    static string Show(object v) => v == null || v is DBNull ? "NULL" : v is byte[] b ? $"<{b.Length} bytes>" : TdsIO.Str(v);

    void Log(string s) { if (Trace) Console.WriteLine(s); }
}

class ToolException : Exception
{
    public readonly int Number;
    public ToolException(int number, string message) : base(message) { Number = number; }
}

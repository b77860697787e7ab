// Stand-in for SQL Server (a TDS server that hands statements to MariaDB): TDS packets, tokens and
// the data types written to and read from Mono's SqlClient.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

// One column or parameter type as TDS describes it.
class TdsType
{
    public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, DecimalN = 0x6A,
        NumericN = 0x6C, Guid = 0x24, BigVarBin = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF,
        NVarChar = 0xE7, NChar = 0xEF, Text = 0x23, NText = 0x63, Image = 0x22, Date = 0x28, Time = 0x29, DateTime2 = 0x2A, DateTimeOffset = 0x2B;
    public byte Id;
    public int Len;            // byte length (fixed/N types) or maximum length
    public byte Prec, Scale;
    public bool Plp;           // (max) type sent in partial-length chunks (TDS 7.2+)

    public static TdsType Of(byte id, int len, byte prec = 0, byte scale = 0) => new TdsType { Id = id, Len = len, Prec = prec, Scale = scale };
    public bool IsLong => Id == Text || Id == NText || Id == Image;
    public bool IsShortLen => Id == BigVarBin || Id == BigVarChar || Id == BigBinary || Id == BigChar || Id == NVarChar || Id == NChar;
    public bool HasCollation => Id == BigVarChar || Id == BigChar || Id == NVarChar || Id == NChar || Id == Text || Id == NText;
}

// Reads a client message.
class TdsReader
{
    readonly byte[] d;
    public int P;
    public TdsReader(byte[] data, int pos = 0) { d = data; P = pos; }
    public bool More => P < d.Length;
    public byte Peek => d[P];
    public int U8() => d[P++];
    public int U16() { int v = d[P] | d[P + 1] << 8; P += 2; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(d, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(d, P); P += 8; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, P, b, 0, n); P += n; return b; }
    public string Ucs(int chars) { var s = Encoding.Unicode.GetString(d, P, chars * 2); P += chars * 2; return s; }
    public string BVarChar() => Ucs(U8());

    public TdsType TypeInfo(int version)
    {
        var t = new TdsType { Id = (byte)U8() };
        switch (t.Id)
        {
            case 0x1F: t.Len = 0; break;                                      // NULL
            case 0x30: case 0x32: t.Len = 1; break;                           // tinyint, bit
            case 0x34: t.Len = 2; break;                                      // smallint
            case 0x38: case 0x3A: case 0x3B: case 0x7A: t.Len = 4; break;     // int, smalldatetime, real, smallmoney
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.Len = 8; break;     // money, datetime, float, bigint
            case TdsType.DecimalN: case TdsType.NumericN: t.Len = U8(); t.Prec = (byte)U8(); t.Scale = (byte)U8(); break;
            case TdsType.Date: t.Len = 3; break;
            case TdsType.Time: case TdsType.DateTime2: case TdsType.DateTimeOffset: t.Scale = (byte)U8(); break;
            case TdsType.Text: case TdsType.NText: case TdsType.Image:
                t.Len = (int)U32(); if (t.HasCollation && version >= 0x71) P += 5; break;
            default:
                if (t.IsShortLen)
                {
                    t.Len = U16(); t.Plp = t.Len == 0xFFFF;
                    if (t.HasCollation && version >= 0x71) P += 5;
                }
                else t.Len = U8();                                            // the other N types and old (var)char/binary
                break;
        }
        return t;
    }

    // A parameter value as the .NET value handed on to MySqlConnector (DBNull for NULL).
    public object Value(TdsType t)
    {
        int n;
        switch (t.Id)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x7A: case 0x3C: case 0x3D: case 0x3E: case 0x7F:
                n = t.Len; break;
            default:
                if (t.Plp) return Plp(t);
                n = t.IsLong ? (int)U32() : t.IsShortLen ? U16() : U8();
                if (t.IsLong ? n == -1 : t.IsShortLen ? n == 0xFFFF : n == 0 && !IsOldString(t.Id)) return DBNull.Value;
                break;
        }
        var b = Bytes(n);
        switch (t.Id)
        {
            case 0x30: return (int)b[0];
            case 0x32: case TdsType.BitN: return b[0] != 0;
            case 0x34: case 0x38: case 0x7F: case TdsType.IntN:
                return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : (object)BitConverter.ToInt64(b);
            case 0x3B: case 0x3E: case TdsType.FltN: return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x3C: case 0x7A: case TdsType.MoneyN:
                return n == 4 ? BitConverter.ToInt32(b) / 10000m : ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
            case 0x3A: case 0x3D: case TdsType.DateTimeN:
                if (n == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
            case TdsType.DecimalN: case TdsType.NumericN:
                var m = new BigInteger(b.AsSpan(1), isUnsigned: true);
                var v = (decimal)m / (decimal)BigInteger.Pow(10, t.Scale);
                return b[0] == 1 ? v : -v;
            case TdsType.Guid: return new Guid(b);
            case TdsType.Date: return DateOf(b, 0);
            case TdsType.Time: return TimeOf(b, n, t.Scale);
            case TdsType.DateTime2: case TdsType.DateTimeOffset:
                int tl = t.Id == TdsType.DateTime2 ? n - 3 : n - 5;
                var dt2 = DateOf(b, tl).Add(TimeOf(b, tl, t.Scale));
                return t.Id == TdsType.DateTime2 ? dt2 : dt2.AddMinutes(BitConverter.ToInt16(b, n - 2));
            case TdsType.NVarChar: case TdsType.NChar: case TdsType.NText: return Encoding.Unicode.GetString(b);
            case TdsType.BigVarChar: case TdsType.BigChar: case TdsType.Text: case 0x27: case 0x2F: return Encoding.Latin1.GetString(b);
            default: return b;                                                // binary types
        }
    }

    static DateTime DateOf(byte[] b, int o) => new DateTime(1, 1, 1).AddDays(b[o] | b[o + 1] << 8 | b[o + 2] << 16);
    static TimeSpan TimeOf(byte[] b, int n, int scale)
    {
        long units = 0;
        for (int i = n - 1; i >= 0; i--) units = units << 8 | b[i];
        for (int i = scale; i < 7; i++) units *= 10;
        return new TimeSpan(units);
    }

    static bool IsOldString(byte id) => id == 0x27 || id == 0x2F || id == 0x25 || id == 0x2D;

    object Plp(TdsType t)
    {
        ulong total = (ulong)I64();
        if (total == ulong.MaxValue) return DBNull.Value;
        var ms = new MemoryStream();
        for (int n; (n = (int)U32()) != 0;) ms.Write(Bytes(n));
        var b = ms.ToArray();
        return t.Id == TdsType.NVarChar ? Encoding.Unicode.GetString(b) : t.Id == TdsType.BigVarChar ? Encoding.Latin1.GetString(b) : b;
    }
}

// Reads client messages and writes server messages (packet type 4) on one connection.
class TdsIO
{
    readonly NetworkStream s;
    readonly MemoryStream buf = new MemoryStream();
    public int PacketSize = 4096, Version = 0x71;
    byte packetId;
    // Latin1 / case-insensitive collation sent with character types.
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public TdsIO(NetworkStream s) { this.s = s; }

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        for (int o = 0, r; o < n; o += r) if ((r = s.Read(b, o, n - o)) == 0) return null;
        return b;
    }

    // One whole message (all packets up to end-of-message); false when the client has gone.
    public bool Read(out byte type, out byte status, out byte[] data)
    {
        var ms = new MemoryStream(); type = 0; status = 0; data = null;
        for (bool first = true; ; first = false)
        {
            var h = ReadExact(8);
            if (h == null) return false;
            type = h[0]; if (first) status = h[1];
            var body = ReadExact((h[2] << 8 | h[3]) - 8);
            if (body == null) return false;
            ms.Write(body);
            if ((h[1] & 1) != 0) break;
        }
        data = ms.ToArray();
        return true;
    }

    // True when the client has sent an attention (cancel) while a result is being written.
    public bool AttentionWaiting()
    {
        if (!s.DataAvailable) return false;
        return Read(out var type, out _, out _) && type == 6;
    }

    public void U8(int v) => buf.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
    public void U64(long v) { U32(v); U32(v >> 32); }
    public void Bytes(byte[] b) => buf.Write(b);
    public void Ucs(string v) => Bytes(Encoding.Unicode.GetBytes(v));
    public void BVarChar(string v) { U8(v.Length); Ucs(v); }
    public void USVarChar(string v) { U16(v.Length); Ucs(v); }
    public long Pending => buf.Length;

    // Sends every full packet; with eom also the rest as the last packet of the message.
    public void Flush(bool eom)
    {
        var d = buf.GetBuffer(); int n = (int)buf.Length, max = PacketSize - 8, off = 0;
        while (n - off > max || eom)
        {
            int len = Math.Min(max, n - off); bool last = eom && off + len == n;
            s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((len + 8) >> 8), (byte)(len + 8), 0, 51, packetId++, 0 });
            s.Write(d, off, len); off += len;
            if (last) break;
        }
        var rest = d.AsSpan(off, n - off).ToArray();
        buf.SetLength(0); buf.Write(rest);
    }

    public void Done(int token, int status, int curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd);
        if (Version >= 0x72) U64(count); else U32(count);
    }

    public void EnvChange(int type, string now, string old)
    {
        U8(0xE3); U16(3 + 2 * (now.Length + old.Length)); U8(type); BVarChar(now); BVarChar(old);
    }

    public void CollationChange()
    {
        U8(0xE3); U16(8); U8(7); U8(5); Bytes(Collation); U8(0);
    }

    public void Message(bool error, int number, string text, string proc = "")
    {
        text = text.Length > 4000 ? text.Substring(0, 4000) : text;
        const string server = "CRMSQL";
        U8(error ? 0xAA : 0xAB);
        // The line number and state are always sent as 1, the error class is only 16 or 0, and the
        // server name is fixed. SQL Server reports the actual state, class and batch line of each
        // message.
        U16(4 + 1 + 1 + 2 + 2 * text.Length + 1 + 2 * server.Length + 1 + 2 * proc.Length + (Version >= 0x72 ? 4 : 2));
        U32(number); U8(1); U8(error ? 16 : 0); USVarChar(text); BVarChar(server); BVarChar(proc);
        if (Version >= 0x72) U32(1); else U16(1);
    }

    public void TypeInfo(TdsType t, bool column)
    {
        U8(t.Id);
        // Decimal and numeric are always declared with length 17, and time with scale 7, whatever
        // precision or scale the type holds. SQL Server declares 5, 9, 13 or 17 bytes according to
        // precision, and gives the column's own time scale.
        if (t.Id == TdsType.DecimalN || t.Id == TdsType.NumericN) { U8(17); U8(t.Prec); U8(t.Scale); }
        else if (t.Id == TdsType.Time) U8(7);
        else if (t.IsLong) { U32(0x7FFFFFFF); if (t.HasCollation && Version >= 0x71) Bytes(Collation); }
        else if (t.IsShortLen) { U16(t.Len); if (t.HasCollation && Version >= 0x71) Bytes(Collation); }
        else U8(t.Len);
        if (t.IsLong && column) { if (Version >= 0x72) U8(0); else U16(0); }   // table name: none
    }

    public void Value(TdsType t, object v)
    {
        if (v == null || v is DBNull)
        {
            if (t.IsLong) U8(0); else if (t.IsShortLen) U16(0xFFFF); else U8(0);
            return;
        }
        switch (t.Id)
        {
            case TdsType.IntN:
                U8(t.Len);
                long l = Convert.ToInt64(v);
                if (t.Len == 8) U64(l); else if (t.Len == 4) U32(l); else if (t.Len == 2) U16((int)l); else U8((int)l);
                return;
            case TdsType.BitN: U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); return;
            case TdsType.FltN:
                if (t.Len == 4) { U8(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
                else { U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                return;
            case TdsType.MoneyN:
                long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                if (t.Len == 4) { U8(4); U32(m); } else { U8(8); U32(m >> 32); U32(m); }
                return;
            case TdsType.DateTimeN:
                var dt = v is DateTime x ? x : v is DateOnly dd ? dd.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v);
                int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                long ticks = (long)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
                if (ticks >= 25920000) ticks = 25919999;
                U8(8); U32(days); U32(ticks);
                return;
            case TdsType.DecimalN: case TdsType.NumericN:
                var dec = Convert.ToDecimal(v);
                var bits = decimal.GetBits(dec); int sc = (bits[3] >> 16) & 0xFF;
                var scaled = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                if (sc < t.Scale) scaled *= BigInteger.Pow(10, t.Scale - sc);
                else if (sc > t.Scale) scaled = (scaled + 5 * BigInteger.Pow(10, sc - t.Scale - 1)) / BigInteger.Pow(10, sc - t.Scale);
                U8(17); U8(dec < 0 ? 0 : 1);
                var mb = new byte[16]; scaled.TryWriteBytes(mb, out _, isUnsigned: true); Bytes(mb);
                return;
            case TdsType.Guid: U8(16); Bytes(((Guid)v).ToByteArray()); return;
            case TdsType.Time:                                            // scale 7: 100 ns units in 5 bytes
                long units = (v is TimeSpan span ? span : TimeSpan.Parse(Str(v))).Ticks % TimeSpan.TicksPerDay;
                if (units < 0) units += TimeSpan.TicksPerDay;
                U8(5); U32(units); U8((int)(units >> 32));
                return;
        }
        byte[] b = v is byte[] raw ? raw
            : t.Id == TdsType.BigVarChar || t.Id == TdsType.BigChar || t.Id == TdsType.Text ? Encoding.Latin1.GetBytes(Str(v))
            : t.Id == TdsType.BigVarBin || t.Id == TdsType.BigBinary || t.Id == TdsType.Image ? Encoding.UTF8.GetBytes(Str(v))
            : Encoding.Unicode.GetBytes(Str(v));
        if (t.IsLong) { U8(16); Bytes(new byte[16]); Bytes(new byte[8]); U32(b.Length); }
        else U16(b.Length);
        Bytes(b);
    }

    // Text form of a value for character columns (dates as SQL Server writes them).
    public static string Str(object v) => v switch
    {
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        TimeSpan ts => ts.ToString(@"hh\:mm\:ss"),
        bool bo => bo ? "1" : "0",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString()
    };
}

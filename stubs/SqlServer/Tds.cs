// One client connection speaking TDS 7.4 (the part Mono's System.Data.SqlClient uses).
using System.Buffers.Binary;
using System.Numerics;
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

sealed class Tds(TcpClient client, Db db)
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly byte[] PreloginReply = {
        0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF,
        0x0F, 0x00, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 };
    const int PacketSize = 4096;
    readonly MemoryStream buf = new();
    BinaryWriter w = null!;
    NetworkStream s = null!;
    byte packetId;
    bool fmtOnly;

    public void Run()
    {
        using (client)
        {
            s = client.GetStream();
            w = new BinaryWriter(buf, Encoding.Unicode);
            try
            {
                while (Receive(out byte type, out byte[] msg)) Handle(type, msg);
            }
            catch (Exception e) when (e is IOException or EndOfStreamException or ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection ended: " + e.Message); }
        }
    }

    // Joins the packets of one message.
    bool Receive(out byte type, out byte[] msg)
    {
        var all = new MemoryStream();
        var h = new byte[8];
        type = 0;
        while (true)
        {
            int got = 0;
            while (got < 8) { int k = s.Read(h, got, 8 - got); if (k == 0) { msg = Array.Empty<byte>(); return false; } got += k; }
            type = h[0];
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8];
            s.ReadExactly(body);
            all.Write(body);
            if ((h[1] & 1) != 0) break;
        }
        msg = all.ToArray();
        return true;
    }

    void Handle(byte type, byte[] msg)
    {
        buf.SetLength(0);
        switch (type)
        {
            case 0x12: w.Write(PreloginReply); break;
            case 0x10:
                // The login message is not read, so any user name and password are accepted,
                // unlike SQL Server, which authenticates the login.
                w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
                w.Write((byte)0xAD); w.Write((ushort)(10 + 1 + 2 * "SqlServer".Length));
                w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar("SqlServer"); w.Write(new byte[] { 15, 0, 7, 0xD0 });
                Done(0, 0, 0, true);
                break;
            case 0x01:
                int hl = BitConverter.ToInt32(msg, 0);
                Run(Encoding.Unicode.GetString(msg, hl, msg.Length - hl), new());
                break;
            case 0x03: Rpc(msg); break;
            // An attention is only acknowledged, because the previous batch has already run to its
            // end before the next message is read, so there is nothing left to cancel.
            case 0x06: Done(0x20, 0, 0, true); break;
            default: Error($"request type {type} is not supported"); Done(0x02, 0, 0, true); break;
        }
        Send(buf.ToArray());
    }

    void Send(byte[] data)
    {
        int pos = 0;
        do
        {
            int n = Math.Min(PacketSize - 8, data.Length - pos);
            var p = new byte[n + 8];
            p[0] = 0x04;
            p[1] = (byte)(pos + n == data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            p[6] = ++packetId;
            Array.Copy(data, pos, p, 8, n);
            s.Write(p);
            pos += n;
        } while (pos < data.Length);
    }

    // sp_executesql: @stmt, the declarations, then the named parameters.
    void Rpc(byte[] m)
    {
        int p = BitConverter.ToInt32(m, 0);
        int nameLen = BitConverter.ToUInt16(m, p); p += 2;
        string proc = nameLen == 0xFFFF ? BitConverter.ToUInt16(m, p).ToString() : Encoding.Unicode.GetString(m, p, nameLen * 2);
        p += nameLen == 0xFFFF ? 2 : nameLen * 2;
        p += 2;
        var positional = new List<object?>();
        var named = new List<(string, object?)>();
        try
        {
            while (p < m.Length)
            {
                int nl = m[p++];
                string name = Encoding.Unicode.GetString(m, p, nl * 2);
                p += nl * 2 + 1;
                object? v = Value(m, ref p);
                if (name == "") positional.Add(v); else named.Add((name, v));
            }
            // Only sp_executesql, by name or by its numeric id, is run; SQL Server also executes
            // other system and user stored procedures.
            if (!(proc == "10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) || positional.Count == 0 || positional[0] is not string sql)
                throw new NotSupportedException("only sp_executesql is supported, not " + proc);
            Run(sql, named);
        }
        catch (NotSupportedException e) { Error(e.Message); Done(0x02, 0, 0, true); }
    }

    // Reads one parameter's TYPE_INFO and value; dates become 'yyyy-MM-dd HH:mm:ss', bit 0/1, decimal double.
    static object? Value(byte[] m, ref int p)
    {
        byte t = m[p++];
        if (t is 0xE7 or 0xA7 or 0xEF or 0xAF or 0x63 or 0x23)
        {
            bool big = t is 0x63 or 0x23, uni = t is 0xE7 or 0xEF or 0x63;
            int max = big ? BitConverter.ToInt32(m, p) : BitConverter.ToUInt16(m, p);
            p += (big ? 4 : 2) + 5;
            byte[] data;
            if (max == 0xFFFF && !big)
            {
                ulong total = BitConverter.ToUInt64(m, p); p += 8;
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (int n; (n = BitConverter.ToInt32(m, p)) != 0; p += n) { p += 4; ms.Write(m, p, n); }
                p += 4;
                data = ms.ToArray();
            }
            else
            {
                int n = big ? BitConverter.ToInt32(m, p) : BitConverter.ToUInt16(m, p);
                p += big ? 4 : 2;
                if (n == -1 || (!big && n == 0xFFFF)) return null;
                data = m[p..(p + n)]; p += n;
            }
            return uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
        }
        // Parameters of other types, such as binary, guid or the newer date types, raise an error
        // here, while SQL Server accepts them.
        if (t is not (0x26 or 0x6D or 0x68 or 0x6F or 0x6C or 0x6A)) throw new NotSupportedException($"parameter type 0x{t:X2} is not supported");
        p++;
        int scale = 0;
        if (t is 0x6C or 0x6A) { scale = m[p + 1]; p += 2; }
        int len = m[p++];
        if (len == 0) return null;
        object v = t switch
        {
            0x26 => len switch { 1 => (long)m[p], 2 => BitConverter.ToInt16(m, p), 4 => BitConverter.ToInt32(m, p), _ => BitConverter.ToInt64(m, p) },
            0x6D => len == 4 ? BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p),
            0x68 => m[p] != 0 ? 1L : 0L,
            0x6F => TSql.Fmt(len == 4
                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2))
                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p)).AddTicks(BitConverter.ToUInt32(m, p + 4) * 100000L / 3)),
            _ => (m[p] == 0 ? -1 : 1) * (double)new BigInteger(m.AsSpan(p + 1, len - 1), isUnsigned: true) / Math.Pow(10, scale),
        };
        p += len;
        return v;
    }

    // Runs each statement of a batch; an error ends the batch and the client raises SqlException.
    void Run(string sql, List<(string, object?)> ps)
    {
        var stmts = TSql.Split(TSql.Tokenize(sql));
        if (stmts.Count == 0) Done(0, 0, 0, true);
        for (int i = 0; i < stmts.Count; i++)
        {
            bool last = i == stmts.Count - 1;
            long start = buf.Length;
            try
            {
                var st = stmts[i];
                // With FMTONLY on, SELECT statements still run and their rows are dropped, and
                // other statements are skipped; SQL Server returns only metadata without running
                // anything.
                if (TSql.W(st, 0, "set") && TSql.W(st, 1, "fmtonly")) fmtOnly = TSql.W(st, 2, "on");
                var r = fmtOnly && !TSql.W(st, 0, "select") ? null : db.Execute(st, ps);
                if (r == null) Done(0, 0, 0, last);
                else if (r.Names == null) Done(r.Affected < 0 ? 0 : 0x10, 0xC3, Math.Max(r.Affected, 0), last);
                else
                {
                    ColMetadata(r);
                    if (!fmtOnly) foreach (var row in r.Rows) Row(r.Types, row);
                    Done(0x10, 0xC1, fmtOnly ? 0 : r.Rows.Count, last);
                }
            }
            catch (Exception e)
            {
                buf.SetLength(start);
                Error(e.Message);
                Done(0x02, 0, 0, true);
                return;
            }
        }
    }

    void ColMetadata(Result r)
    {
        w.Write((byte)0x81); w.Write((ushort)r.Names!.Length);
        for (int i = 0; i < r.Names.Length; i++)
        {
            w.Write(0u); w.Write((ushort)1);
            switch (r.Types[i])
            {
                case Col.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case Col.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case Col.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                case Col.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                case Col.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                default:
                    // Text columns are described as nvarchar(4000) unless some value is longer
                    // than 4000 characters, and then as nvarchar(max), not with the declared
                    // length of the source column as SQL Server reports it.
                    bool plp = r.Rows.Any(x => Text(x[i])?.Length > 4000);
                    if (plp) r.Types[i] = Col.NVarCharMax;
                    w.Write((byte)0xE7); w.Write((ushort)(plp ? 0xFFFF : 8000)); w.Write(Collation);
                    break;
            }
            BVar(r.Names[i].Length > 128 ? r.Names[i][..128] : r.Names[i]);
        }
    }

    static string? Text(object? v) => v switch
    {
        null => null,
        double d => d.ToString("R", System.Globalization.CultureInfo.InvariantCulture),
        byte[] b => Convert.ToHexString(b),
        _ => v.ToString(),
    };

    void Row(Col[] types, object?[] row)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < row.Length; i++)
        {
            object? v = row[i];
            switch (types[i])
            {
                case Col.Int: case Col.BigInt: case Col.Bit: case Col.Float:
                    if (v == null) { w.Write((byte)0); break; }
                    if (types[i] == Col.Int) { w.Write((byte)4); w.Write((int)(long)v); }
                    else if (types[i] == Col.BigInt) { w.Write((byte)8); w.Write((long)v); }
                    else if (types[i] == Col.Bit) { w.Write((byte)1); w.Write((byte)(long)v); }
                    else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                    break;
                case Col.DateTime:
                    if (!TSql.TryDate(v, out var d)) { w.Write((byte)0); break; }
                    w.Write((byte)8); w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0));
                    break;
                case Col.NVarChar:
                    string? s = Text(v);
                    if (s == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)(s.Length * 2)); w.Write(Encoding.Unicode.GetBytes(s)); }
                    break;
                case Col.NVarCharMax:
                    string? l = Text(v);
                    if (l == null) { w.Write(ulong.MaxValue); break; }
                    w.Write((ulong)l.Length * 2);
                    if (l.Length > 0) { w.Write(l.Length * 2); w.Write(Encoding.Unicode.GetBytes(l)); }
                    w.Write(0);
                    break;
            }
        }
    }

    void Done(int status, int cmd, long count, bool last)
    {
        w.Write((byte)0xFD); w.Write((ushort)(status | (last ? 0 : 1))); w.Write((ushort)cmd); w.Write(count);
    }

    void Error(string message)
    {
        string server = "SqlServer";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error carries number 50000, state 1 and severity 16, whereas SQL Server sends the
        // number and severity of the actual error.
        w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
        BVar(server); w.Write((byte)0); w.Write(1);
    }

    void BVar(string v) { w.Write((byte)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }
}

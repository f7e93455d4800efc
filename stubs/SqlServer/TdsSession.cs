// Stand-in for SQL Server (not the real thing), used by the example and the tests.
// One client connection: the TDS 7.4 messages System.Data.SqlClient sends (see shared TDS notes),
// answered from the engine.
using System.Globalization;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class TdsSession
{
    static readonly Encoding Latin;
    static readonly DateTime Day0 = new(1, 1, 1), Day1900 = new(1900, 1, 1);
    static long lastTransaction;

    static TdsSession()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Latin = Encoding.GetEncoding(1252);
    }

    readonly Stream stream;
    readonly Database db;
    SqliteConnection connection;
    int packetSize = 4096;
    byte packetId;
    long transaction; // id of the open transaction, 0 if none

    public TdsSession(Stream stream, Database db) { this.stream = stream; this.db = db; }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if ((status & 0x08) != 0 && (status & 0x10) == 0) EndTransaction(false); // reset connection
                var w = new TdsWriter();
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(payload, w); break;
                        case 0x03: Rpc(new BinaryReader(new MemoryStream(payload)), w); break;
                        case 0x0E: TransactionRequest(new BinaryReader(new MemoryStream(payload)), w); break;
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention
                        default: throw new NotSupportedException($"The SQL Server stand-in does not take TDS message type 0x{type:X2}; call stored procedures.");
                    }
                }
                catch (Exception e)
                {
                    w.Error(e is KeyNotFoundException ? 2812 : 50000, e.Message);
                    w.Done(type == 0x03 ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
                }
                Send(w.ToArray());
                if (type == 0x10) packetSize = Math.Clamp(BitConverter.ToInt32(payload, 8), 512, 32767);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            try { EndTransaction(false); } catch (SqliteException) { }
            connection?.Dispose();
        }
    }

    (byte Type, byte Status, byte[] Payload) ReadMessage()
    {
        var payload = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            stream.ReadExactly(header);
            if (first) { type = header[0]; status = header[1]; }
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            payload.Write(body);
            if ((header[1] & 0x01) != 0) return (type, status, payload.ToArray());
        }
    }

    void Send(byte[] data)
    {
        int offset = 0;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[5] = 51; // spid
            packet[6] = ++packetId;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    static void PreLogin(TdsWriter w) => w.Write(new byte[]
    {
        0, 0, 26, 0, 6,  1, 0, 32, 0, 1,  2, 0, 33, 0, 1,  3, 0, 34, 0, 0,  4, 0, 34, 0, 1,  0xFF,
        0x10, 0x00, 0x07, 0xD0, 0, 0, // version
        0x02, // encryption not supported
        0x00, // instance
        0x00, // MARS off
    });

    void Login(byte[] login, TdsWriter w)
    {
        // No credential in the login record is checked, so any user and password connect, unlike
        // SQL Server, which authenticates the login.
        connection ??= db.Open();
        // The database is always reported as Portal, whatever the login record names, unlike SQL
        // Server, which switches to the requested database.
        w.EnvChange(1, "Portal", "master");
        w.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        w.EnvChange(4, Math.Clamp(BitConverter.ToInt32(login, 8), 512, 32767).ToString(CultureInfo.InvariantCulture), "4096");
        const string program = "Microsoft SQL Server";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        w.BVarChar(program);
        w.Write(new byte[] { 16, 0, 0x07, 0xD0 });
        w.Done(0xFD, 0, 0, 0);
    }

    void TransactionRequest(BinaryReader r, TdsWriter w)
    {
        SkipAllHeaders(r);
        ushort request = r.ReadUInt16();
        if (request == 5) Begin(w);
        else if (request is 7 or 8)
        {
            w.EnvChange(request == 7 ? (byte)9 : (byte)10, Array.Empty<byte>(), BitConverter.GetBytes(transaction));
            EndTransaction(request == 7);
            r.ReadBytes(r.ReadByte() * 2); // transaction name
            if (r.BaseStream.Position < r.BaseStream.Length && r.ReadByte() != 0) Begin(w); // fBeginXact
        }
        else throw new NotSupportedException($"Transaction request {request} is not supported by the SQL Server stand-in.");
        w.Done(0xFD, 0, 0, 0);
    }

    void Begin(TdsWriter w)
    {
        Database.Run(connection, "BEGIN;", null, _ => { });
        transaction = Interlocked.Increment(ref lastTransaction);
        w.EnvChange(8, BitConverter.GetBytes(transaction), Array.Empty<byte>());
    }

    void EndTransaction(bool commit)
    {
        transaction = 0;
        if (connection != null && raw.sqlite3_get_autocommit(connection.Handle) == 0)
            Database.Run(connection, commit ? "COMMIT;" : "ROLLBACK;", null, _ => { });
    }

    static void SkipAllHeaders(BinaryReader r)
    {
        long length = r.ReadUInt32(); // includes these 4 bytes
        r.BaseStream.Position += length - 4;
    }

    void Rpc(BinaryReader r, TdsWriter w)
    {
        SkipAllHeaders(r);
        int nameLength = r.ReadUInt16();
        string name = nameLength == 0xFFFF ? "procedure id " + r.ReadUInt16() : Utf16(r, nameLength);
        r.ReadUInt16(); // option flags
        var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string parameter = Utf16(r, r.ReadByte());
            // The status byte is ignored and no output values are sent back, so output parameters
            // stay unset, unlike SQL Server, which returns them after the call.
            r.ReadByte(); // status
            args[parameter.StartsWith('@') ? parameter : "@" + parameter] = ReadValue(r);
        }
        name = name.Replace("[", "").Replace("]", "");
        if (!db.TryGetProcedure(name, out var body)) throw new KeyNotFoundException($"Could not find stored procedure '{name}'.");
        Database.Run(connection, body, args, w.Result);
        // The return status is always 0, whatever the procedure body does, unlike SQL Server,
        // which sends the procedure's RETURN value.
        w.Write((byte)0x79); // RETURNSTATUS
        w.Write(0);
        w.Done(0xFE, 0, 0xE0, 0);
    }

    static string Utf16(BinaryReader r, int chars) => Encoding.Unicode.GetString(r.ReadBytes(chars * 2));

    static long LittleEndian(byte[] b, int offset, int count)
    {
        long v = 0;
        for (int i = count - 1; i >= 0; i--) v = v << 8 | b[offset + i];
        return v;
    }

    // A parameter's TYPE_INFO and value, as the engine binds it: long, double, string, byte[] or null.
    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
            {
                r.ReadByte();
                var b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0) return null;
                return type switch
                {
                    0x26 => b.Length == 1 ? b[0] : LittleEndian(b, 0, b.Length) << (64 - 8 * b.Length) >> (64 - 8 * b.Length),
                    0x68 => b[0] != 0 ? 1L : 0L,
                    0x6D => b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6F => (b.Length == 4
                        ? Day1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : Day1900.AddDays(BitConverter.ToInt32(b)).AddTicks(BitConverter.ToUInt32(b, 4) * 100_000L / 3))
                        .ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                    0x6E => (b.Length == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0,
                    _ => new Guid(b).ToString(),
                };
            }
            case 0x28: // DATE
            {
                var b = r.ReadBytes(r.ReadByte());
                return b.Length == 0 ? null : Day0.AddDays(LittleEndian(b, 0, 3)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            case 0x29: case 0x2A: case 0x2B: // TIME DATETIME2 DATETIMEOFFSET
            {
                int scale = r.ReadByte();
                var b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0) return null;
                int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long ticks = LittleEndian(b, 0, timeLength) * (long)Math.Pow(10, 7 - scale);
                if (type == 0x29) return new TimeSpan(ticks).ToString("hh\\:mm\\:ss\\.fffffff", CultureInfo.InvariantCulture);
                var time = Day0.AddDays(LittleEndian(b, timeLength, 3)).AddTicks(ticks);
                if (type == 0x2A) return time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(b, timeLength + 3));
                return new DateTimeOffset(time + offset, offset).ToString("yyyy-MM-dd HH:mm:ss.fffffffzzz", CultureInfo.InvariantCulture);
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                r.ReadByte(); r.ReadByte();
                int scale = r.ReadByte();
                var b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0) return null;
                // Decimal parameters become double, so digits beyond double precision are lost,
                // unlike SQL Server, which keeps the exact decimal value.
                double v = (double)new BigInteger(b.AsSpan(1), isUnsigned: true) / Math.Pow(10, scale);
                return b[0] == 1 ? v : -v;
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
            {
                int max = r.ReadUInt16();
                bool text = type is not (0xA5 or 0xAD);
                if (text) r.ReadBytes(5); // collation
                byte[] b;
                if (max == 0xFFFF) b = ReadPlp(r);
                else { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
                if (b == null || !text) return b;
                return (type is 0xE7 or 0xEF ? Encoding.Unicode : Latin).GetString(b);
            }
            default:
                throw new NotSupportedException($"The SQL Server stand-in does not take parameters of TDS type 0x{type:X2}.");
        }
    }

    static byte[] ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var value = new MemoryStream();
        for (uint n; (n = r.ReadUInt32()) != 0;) value.Write(r.ReadBytes((int)n));
        return value.ToArray();
    }
}

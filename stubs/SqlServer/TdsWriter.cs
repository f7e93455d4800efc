// Stand-in for SQL Server (not the real thing), used by the example and the tests.
// Builds the tokens of one TDS reply (little-endian); the session cuts it into packets.
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Serializes TDS reply tokens into an in-memory buffer that ToArray returns, whereas SQL Server
/// reports each column's real nullability, type and precision; here every column is marked
/// nullable, text is always nvarchar(max) with one fixed collation, and decimals always carry
/// precision 38.
/// </summary>
sealed class TdsWriter : BinaryWriter
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS, code page 1252
    static readonly DateTime Day0 = new(1, 1, 1);

    public TdsWriter() : base(new MemoryStream()) { }

    public byte[] ToArray() { Flush(); return ((MemoryStream)BaseStream).ToArray(); }

    public void BVarChar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    void LittleEndian(long v, int count) { for (int i = 0; i < count; i++, v >>= 8) Write((byte)v); }

    // token DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF)
    public void Done(byte token, ushort status, ushort command, long count)
    {
        Write(token); Write(status); Write(command); Write(count);
    }

    public void EnvChange(byte type, string value, string old)
    {
        Write((byte)0xE3); Write((ushort)(3 + 2 * (value.Length + old.Length)));
        Write(type); BVarChar(value); BVarChar(old);
    }

    public void EnvChange(byte type, byte[] value, byte[] old)
    {
        Write((byte)0xE3); Write((ushort)(3 + value.Length + old.Length));
        Write(type); Write((byte)value.Length); Write(value); Write((byte)old.Length); Write(old);
    }

    public void Error(int number, string message)
    {
        if (message.Length > 4000) message = message[..4000];
        const string server = "SqlServerStandIn";
        Write((byte)0xAA);
        Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
        // State is always 1 and class 16, and the server name, empty procedure name and line
        // number 1 are fixed, whereas SQL Server reports each error's actual state, severity,
        // server, procedure and line.
        Write(number); Write((byte)1); Write((byte)16);
        Write((ushort)message.Length); Write(Encoding.Unicode.GetBytes(message));
        BVarChar(server); BVarChar(""); Write(1);
    }

    // One engine result: a counted DONEINPROC for changed rows, or COLMETADATA, ROWs and DONEINPROC.
    public void Result(Result result)
    {
        if (result.Columns == null) { Done(0xFF, 0x11, 0xC5, result.Count); return; }
        Write((byte)0x81); Write((ushort)result.Columns.Length);
        foreach (var c in result.Columns)
        {
            Write(0); Write((ushort)0x0001); // user type; flags: nullable
            switch (c.Kind)
            {
                case Kind.Int: Write(new byte[] { 0x26, 4 }); break;
                case Kind.BigInt: Write(new byte[] { 0x26, 8 }); break;
                case Kind.Bit: Write(new byte[] { 0x68, 1 }); break;
                case Kind.Text: Write(new byte[] { 0xE7, 0xFF, 0xFF }); Write(Collation); break; // nvarchar(max)
                case Kind.Date: Write((byte)0x28); break;
                case Kind.DateTime: Write(new byte[] { 0x2A, 7 }); break; // datetime2(7)
                case Kind.DateTimeOffset: Write(new byte[] { 0x2B, 7 }); break;
                case Kind.Float: Write(new byte[] { 0x6D, 8 }); break;
                case Kind.Decimal: Write(new byte[] { 0x6C, 17, 38, c.Scale }); break;
                default: Write(new byte[] { 0xA5, 0xFF, 0xFF }); break; // varbinary(max)
            }
            BVarChar(c.Name);
        }
        foreach (var row in result.Rows)
        {
            Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++) Value(result.Columns[i], row[i]);
        }
        Done(0xFF, 0x11, 0xC1, result.Rows.Count);
    }

    void Value(Column c, object v)
    {
        if (v == null) { if (c.Kind is Kind.Text or Kind.Blob) Write(ulong.MaxValue); else Write((byte)0); return; }
        switch (v)
        {
            case int i: Write((byte)4); Write(i); break;
            case long l: Write((byte)8); Write(l); break;
            case bool b: Write((byte)1); Write(b); break;
            case double d: Write((byte)8); Write(d); break;
            case string s: Plp(Encoding.Unicode.GetBytes(s)); break;
            case byte[] bytes: Plp(bytes); break;
            case decimal m:
            {
                var magnitude = new BigInteger(Math.Abs(Math.Round(m, c.Scale)) * (decimal)BigInteger.Pow(10, c.Scale));
                var bytes = new byte[16];
                magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
                Write((byte)17); Write((byte)(m < 0 ? 0 : 1)); Write(bytes);
                break;
            }
            case DateTimeOffset o:
                Write((byte)10); LittleEndian(o.UtcDateTime.TimeOfDay.Ticks, 5);
                LittleEndian((o.UtcDateTime.Date - Day0).Days, 3); Write((short)o.Offset.TotalMinutes);
                break;
            case DateTime t when c.Kind == Kind.Date: Write((byte)3); LittleEndian((t.Date - Day0).Days, 3); break;
            case DateTime t: Write((byte)8); LittleEndian(t.TimeOfDay.Ticks, 5); LittleEndian((t.Date - Day0).Days, 3); break;
        }
    }

    void Plp(byte[] b)
    {
        Write((ulong)b.Length);
        if (b.Length > 0) { Write(b.Length); Write(b); }
        Write(0);
    }
}

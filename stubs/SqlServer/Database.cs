// Stand-in for SQL Server (not the real thing), used by the example and the tests.
// The engine: one shared in-memory SQLite database, the procedures of the *.sql files, and the
// typed result sets of running them.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

enum Kind { Int, BigInt, Bit, Text, Date, DateTime, DateTimeOffset, Float, Decimal, Blob }

sealed record Column(string Name, Kind Kind, byte Scale);

/// <summary>A result set (Columns set, values already converted to Kind's CLR type) or a row count.</summary>
sealed class Result
{
    public Column[] Columns;
    public List<object[]> Rows = new();
    public long Count;
}

sealed class Database : IDisposable
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex ProcHead = new(@"^(?:\s|--[^\n]*\n)*CREATE\s+PROC(?:EDURE)?\s+([\w.\[\]]+)\s+AS\b(.*)$",
        RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex MaxLength = new(@"\(\s*max\s*\)", RegexOptions.IgnoreCase);
    static readonly Regex TypeName = new(@"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");

    readonly string connectionString;
    readonly SqliteConnection keeper; // keeps the in-memory database alive
    readonly Dictionary<string, string> procedures = new(StringComparer.OrdinalIgnoreCase);

    public Database(string directory)
    {
        connectionString = new SqliteConnectionStringBuilder
        {
            DataSource = "portal-" + Guid.NewGuid().ToString("N"),
            Mode = SqliteOpenMode.Memory,
            Cache = SqliteCacheMode.Shared,
        }.ToString();
        keeper = Open();
        try
        {
            foreach (var file in Directory.GetFiles(directory, "*.sql").OrderBy(Path.GetFileName, StringComparer.Ordinal))
                Load(file);
        }
        catch { keeper.Dispose(); throw; }
    }

    /// <summary>
    /// Every session opened here can read rows that another session has not committed, unlike SQL
    /// Server's default read committed level, under which readers see only committed data.
    /// </summary>
    public SqliteConnection Open()
    {
        var connection = new SqliteConnection(connectionString);
        connection.Open();
        // A write transaction of one session must not block reads of another.
        Run(connection, "PRAGMA read_uncommitted = true;", null, _ => { });
        return connection;
    }

    public void Dispose() => keeper.Dispose();

    // "[Portal].[X]", "dbo.X" and "X" all name procedure X.
    static string ShortName(string name)
    {
        name = name.Replace("[", "").Replace("]", "");
        return name[(name.LastIndexOf('.') + 1)..];
    }

    public bool TryGetProcedure(string name, out string body) => procedures.TryGetValue(ShortName(name), out body);

    void Load(string file)
    {
        var batches = new List<string>();
        var current = new StringBuilder();
        foreach (var line in File.ReadLines(file))
        {
            if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { batches.Add(current.ToString()); current.Clear(); }
            else current.Append(line).Append('\n');
        }
        batches.Add(current.ToString());
        foreach (var batch in batches)
        {
            string text = MaxLength.Replace(batch, ""); // varchar(max) is SQL Server's; SQLite takes plain varchar
            var m = ProcHead.Match(text);
            if (m.Success)
            {
                // Procedures are keyed by name without schema, so two schemas defining the same
                // name fail to load, unlike SQL Server, which keeps them apart.
                if (!procedures.TryAdd(ShortName(m.Groups[1].Value), m.Groups[2].Value))
                    throw new InvalidOperationException($"{Path.GetFileName(file)}: procedure {m.Groups[1].Value} is defined twice.");
                continue;
            }
            try { Run(keeper, text, null, _ => { }); }
            catch (Exception e) { throw new InvalidOperationException($"{Path.GetFileName(file)}: {e.Message}", e); }
        }
    }

    /// <summary>Runs every statement of sql on the connection (and its open transaction), binding @names from
    /// args (missing ones as NULL); emits one Result per statement that returns columns or changes rows.</summary>
    public static void Run(SqliteConnection connection, string sql, IDictionary<string, object> args, Action<Result> emit)
    {
        var db = connection.Handle;
        string tail = sql;
        while (!string.IsNullOrWhiteSpace(tail))
        {
            sqlite3_stmt stmt = null;
            string rest = null, current = tail;
            Check(db, Retry(() => raw.sqlite3_prepare_v2(db, current, out stmt, out rest), () => { }));
            tail = rest;
            if (stmt == null || stmt.IsInvalid) continue; // only comments or whitespace were left
            using (stmt)
            {
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                    object value = null;
                    // A parameter the caller leaves out binds as NULL in this stub, unlike SQL
                    // Server, which fails a call that misses a parameter with no default.
                    if (name != null) args?.TryGetValue("@" + name[1..], out value);
                    Check(db, value switch
                    {
                        null => raw.sqlite3_bind_null(stmt, i),
                        long l => raw.sqlite3_bind_int64(stmt, i, l),
                        double d => raw.sqlite3_bind_double(stmt, i, d),
                        byte[] b => raw.sqlite3_bind_blob(stmt, i, b),
                        _ => raw.sqlite3_bind_text(stmt, i, (string)value),
                    });
                }
                int columns = raw.sqlite3_column_count(stmt);
                long changesBefore = raw.sqlite3_total_changes(db);
                var result = new Result();
                int rc = Retry(() => raw.sqlite3_step(stmt), () => raw.sqlite3_reset(stmt));
                for (; rc == raw.SQLITE_ROW; rc = raw.sqlite3_step(stmt))
                {
                    var row = new object[columns];
                    for (int i = 0; i < columns; i++)
                        row[i] = raw.sqlite3_column_type(stmt, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                            _ => null,
                        };
                    result.Rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) Check(db, rc);
                if (columns > 0)
                {
                    result.Columns = new Column[columns];
                    for (int i = 0; i < columns; i++)
                        result.Columns[i] = MakeColumn(raw.sqlite3_column_name(stmt, i).utf8_to_string(),
                            raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), result.Rows, i);
                    emit(result);
                }
                else if (raw.sqlite3_stmt_readonly(stmt) == 0)
                {
                    result.Count = raw.sqlite3_total_changes(db) - changesBefore;
                    emit(result);
                }
            }
        }
    }

    // Waits out brief lock contention between sessions (shared cache answers SQLITE_LOCKED at once).
    static int Retry(Func<int> action, Action reset)
    {
        var until = DateTime.UtcNow.AddSeconds(20); // below the client's default 30 s command timeout
        while (true)
        {
            int rc = action();
            if ((rc & 0xFF) is not (raw.SQLITE_BUSY or raw.SQLITE_LOCKED) || DateTime.UtcNow > until) return rc;
            reset();
            Thread.Sleep(5);
        }
    }

    static void Check(sqlite3 db, int rc)
    {
        if (rc != raw.SQLITE_OK) throw new SqliteException(raw.sqlite3_errmsg(db).utf8_to_string(), rc);
    }

    // The column's wire type comes from its declared type, else from the values it holds.
    static Column MakeColumn(string name, string declared, List<object[]> rows, int i)
    {
        var m = TypeName.Match(declared ?? "");
        string type = m.Groups[1].Value.ToLowerInvariant();
        Kind? kind = type switch
        {
            "int" or "integer" or "smallint" or "tinyint" or "mediumint" => Kind.Int,
            "bigint" => Kind.BigInt,
            "bit" or "bool" or "boolean" => Kind.Bit,
            "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext" or "clob" or "character"
                or "uniqueidentifier" => Kind.Text,
            "date" => Kind.Date,
            "datetime" or "datetime2" or "smalldatetime" or "timestamp" => Kind.DateTime,
            "datetimeoffset" => Kind.DateTimeOffset,
            "float" or "real" or "double" => Kind.Float,
            "decimal" or "numeric" or "money" or "smallmoney" => Kind.Decimal,
            "blob" or "varbinary" or "binary" => Kind.Blob,
            _ => null,
        };
        if (kind == null)
        {
            var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
            kind = values.Count == 0 || values.Any(v => v is string) ? Kind.Text
                : values.Any(v => v is byte[]) ? Kind.Blob
                : values.Any(v => v is double) ? Kind.Float
                : values.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? Kind.Int : Kind.BigInt;
        }
        // A plain decimal gets scale 4 in this stub, unlike SQL Server, where decimal without a
        // precision means decimal(18,0).
        byte scale = kind != Kind.Decimal ? (byte)0
            : m.Groups[3].Success ? byte.Parse(m.Groups[3].Value)
            : m.Groups[2].Success ? (byte)0 : (byte)4; // decimal(p) has scale 0; decimal, money: 4
        var column = new Column(name, kind.Value, scale);
        foreach (var row in rows) row[i] = row[i] == null ? null : Convert(row[i], column.Kind);
        return column;
    }

    static object Convert(object v, Kind kind) => kind switch
    {
        Kind.Int => System.Convert.ToInt32(v, Inv),
        Kind.BigInt => System.Convert.ToInt64(v, Inv),
        Kind.Bit => v is string s ? s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)
            : System.Convert.ToDouble(v, Inv) != 0,
        Kind.Text => v is byte[] b ? Encoding.UTF8.GetString(b) : System.Convert.ToString(v, Inv),
        Kind.Date => DateTime.Parse((string)v, Inv).Date,
        Kind.DateTime => DateTime.Parse((string)v, Inv),
        Kind.DateTimeOffset => DateTimeOffset.Parse((string)v, Inv, DateTimeStyles.AssumeUniversal),
        Kind.Float => System.Convert.ToDouble(v, Inv),
        Kind.Decimal => System.Convert.ToDecimal(v, Inv),
        _ => v is string t ? Encoding.UTF8.GetBytes(t) : v,
    };
}

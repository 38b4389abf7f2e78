// The SQLite database under the server: one in-memory connection, the T-SQL functions it needs, and result typing.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

enum Col : byte { Int, BigInt, Bit, Float, DateTime, NVarChar, NVarCharMax }

sealed class Result
{
    public string[]? Names;
    public Col[] Types = Array.Empty<Col>();
    public List<object?[]> Rows = new();
    public int Affected = -1;
}

sealed class Db
{
    /// <summary>
    /// One in-memory SQLite database serves every connection and is gone when the process ends,
    /// unlike SQL Server, which keeps its databases on disk.
    /// </summary>
    readonly SqliteConnection conn = new("Data Source=:memory:");
    static readonly Regex DateText = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

    public Db()
    {
        conn.Open();
        conn.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        conn.CreateFunction<string, object, object, long?>("datediff", DateDiff, true);
        conn.CreateFunction<string, object, long?>("datepart", (u, v) => TSql.TryDate(v, out var d) ? DatePart(u, d) : null, true);
        conn.CreateFunction<object, long?>("month", v => TSql.TryDate(v, out var d) ? d.Month : null, true);
        conn.CreateFunction<object, long?>("year", v => TSql.TryDate(v, out var d) ? d.Year : null, true);
        conn.CreateFunction<object, string?>("tsql_dt", ToDate, true);
        conn.CreateFunction<object, double, string?>("tsql_adddays", (v, n) => TSql.TryDate(ToDate(v), out var d) ? TSql.Fmt(d.AddDays(n)) : null, true);
        conn.CreateFunction<double?, string?>("str", Str, true);
    }

    static string? ToDate(object v) =>
        TSql.TryDate(v, out var d) ? TSql.Fmt(d) : v is long or double ? TSql.Fmt(new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v))) : null;

    // Counts the boundaries crossed between a and b, as SQL Server's DATEDIFF does.
    static long? DateDiff(string unit, object a, object b)
    {
        if (!TSql.TryDate(a, out var x) || !TSql.TryDate(b, out var y)) return null;
        long Per(long ticks) => y.Ticks / ticks - x.Ticks / ticks;
        // Units not listed fall through to the day count, so week, quarter or millisecond give
        // days here, whereas SQL Server counts boundaries of those units.
        return unit switch
        {
            "year" or "yy" or "yyyy" => y.Year - x.Year,
            "month" or "mm" or "m" => y.Year * 12 + y.Month - x.Year * 12 - x.Month,
            "hour" or "hh" => Per(TimeSpan.TicksPerHour),
            "minute" or "mi" or "n" => Per(TimeSpan.TicksPerMinute),
            "second" or "ss" or "s" => Per(TimeSpan.TicksPerSecond),
            _ => (y.Date - x.Date).Days,
        };
    }

    /// <summary>
    /// Units such as weekday, dayofyear or week give null in this stub, while SQL Server returns a
    /// number for them.
    /// </summary>
    static long? DatePart(string unit, DateTime d) => unit switch
    {
        "year" or "yy" or "yyyy" => d.Year,
        "month" or "mm" or "m" => d.Month,
        "day" or "dd" or "d" => d.Day,
        "hour" or "hh" => d.Hour,
        "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second,
        _ => null,
    };

    // SQL Server's STR(x): rounded to a whole number, right-justified in 10 characters, stars when it does not fit.
    static string? Str(double? v)
    {
        if (v == null) return null;
        string s = Math.Round(v.Value, MidpointRounding.AwayFromZero).ToString("F0", CultureInfo.InvariantCulture);
        return s.Length > 10 ? new string('*', 10) : s.PadLeft(10);
    }

    public void RunFile(string path)
    {
        foreach (var batch in Regex.Split(File.ReadAllText(path), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            foreach (var st in TSql.Split(TSql.Tokenize(batch)))
                Execute(st, new());
    }

    // Runs one statement; null for one that does nothing here.
    public Result? Execute(List<Tok> statement, List<(string Name, object? Value)> ps)
    {
        string? sql = TSql.Translate(statement);
        if (sql == null) return null;
        lock (conn)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (name, value) in ps) cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
            using var r = cmd.ExecuteReader();
            var res = new Result();
            if (r.FieldCount == 0) { res.Affected = r.RecordsAffected; return res; }
            int n = r.FieldCount;
            res.Names = Enumerable.Range(0, n).Select(r.GetName).ToArray();
            var decl = Enumerable.Range(0, n).Select(r.GetDataTypeName).ToArray();
            while (r.Read())
            {
                var row = new object?[n];
                for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                res.Rows.Add(row);
            }
            res.Types = Enumerable.Range(0, n).Select(i => Choose(decl[i], res.Rows.Select(x => x[i]).Where(v => v != null).ToList())).ToArray();
            return res;
        }
    }

    // The declared type when all values fit it, else a type chosen from the values read.
    static Col Choose(string declared, List<object?> vals)
    {
        string d = declared.ToLowerInvariant();
        Col? dc = d is "integer" or "real" or "text" or "blob" or "" ? null
            : d.Contains("bigint") ? Col.BigInt : d.Contains("int") ? Col.Int : d.StartsWith("bit") ? Col.Bit
            : Regex.IsMatch(d, "dec|num|money|float|real|double") ? Col.Float : d.Contains("date") ? Col.DateTime : Col.NVarChar;
        if (dc is Col c && vals.All(v => Fits(c, v))) return c;
        if (vals.Count == 0) return dc ?? Col.NVarChar;
        if (vals.All(v => v is long)) return vals.All(v => Fits(Col.Int, v)) ? Col.Int : Col.BigInt;
        if (vals.All(v => v is long or double)) return Col.Float;
        return vals.All(v => v is string s && DateText.IsMatch(s)) ? Col.DateTime : Col.NVarChar;
    }

    public static bool Fits(Col c, object? v) => c switch
    {
        Col.Int => v is long l && l >= int.MinValue && l <= int.MaxValue,
        Col.BigInt => v is long,
        Col.Bit => v is long b && (b == 0 || b == 1),
        Col.Float => v is long or double,
        Col.DateTime => TSql.TryDate(v, out _),
        _ => true,
    };
}

// Turns the T-SQL this project sends into SQLite SQL: a tokenizer plus targeted rewrites.
using System.Globalization;

namespace SqlServer;

enum K { Word, Name, Str, Num, Op }

sealed record Tok(K K, string T)
{
    public override string ToString() => T;
}

static class TSql
{
    static readonly string[] DateFormats = {
        "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "d/MMM/yyyy H:mm:ss", "d/MMM/yyyy H:mm", "d/MMM/yyyy", "d MMM yyyy H:mm:ss", "d MMM yyyy",
        "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm:ss.FFF", "M/d/yyyy H:mm", "M/d/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt" };
    static readonly string[] StrFuncs = { "ltrim", "rtrim", "str", "upper", "lower", "substring", "left", "right", "replace" };
    static readonly string[] ClauseWords = { "from", "where", "group", "order", "having", "union", "into", "except", "intersect", "limit" };
    static readonly string[] DatePartFuncs = { "month", "year", "datepart", "datediff" };

    // Dates are kept as 'yyyy-MM-dd HH:mm:ss' text; this reads that form and the forms the code writes.
    public static bool TryDate(object? v, out DateTime d)
    {
        d = default;
        if (v is DateTime x) { d = x; return true; }
        // Only these fixed formats under the invariant culture are read, whereas SQL Server parses
        // date text according to its language and DATEFORMAT settings.
        return v is string s && DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
    }

    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') c = s[++i];
            int st = i;
            if (c == '\'' || c == '"' || c == '[')
            {
                char close = c == '[' ? ']' : c;
                for (i++; i < n; i++)
                    if (s[i] == close) { if (close != ']' && i + 1 < n && s[i + 1] == close) i++; else break; }
                i = Math.Min(i + 1, n);
                r.Add(new Tok(c == '\'' ? K.Str : K.Name, s[st..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                r.Add(new Tok(K.Num, s[st..i]));
            }
            else if (char.IsLetter(c) || c is '_' or '@' or '#')
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                r.Add(new Tok(K.Word, s[st..i]));
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                bool pair = two is "<>" or "<=" or ">=" or "!=" or "||" or "!<" or "!>";
                r.Add(new Tok(K.Op, pair ? two : c.ToString()));
                i += pair ? 2 : 1;
            }
        }
        return r;
    }

    // Splits a batch into statements at top-level semicolons, and around SET statements written without one
    // (the client sends "SET FMTONLY ON;SELECT ... SET FMTONLY OFF;").
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var r = new List<List<Tok>> { new() };
        int d = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (W(t, i, "(")) d++;
            if (W(t, i, ")")) d--;
            bool set = W(r[^1], 0, "set");
            if (d == 0 && r[^1].Count > 0 && ((W(t, i, "set") && !set && !W(r[^1], 0, "update"))
                || (set && IsOne(t, i, new[] { "select", "insert", "update", "delete", "use" })))) r.Add(new());
            if (W(t, i, ";") && d <= 0) r.Add(new());
            else r[^1].Add(x);
        }
        return r.Where(s => s.Count > 0).ToList();
    }

    public static bool W(List<Tok> t, int i, string w) =>
        i >= 0 && i < t.Count && (t[i].K == K.Word || t[i].K == K.Op) && string.Equals(t[i].T, w, StringComparison.OrdinalIgnoreCase);

    static bool IsId(Tok x) => x.K == K.Name || (x.K == K.Word && !x.T.StartsWith('@'));
    static string Id(Tok x) => x.K == K.Name ? x.T[1..^1] : x.T;
    static string Unquote(string s) => s[1..^1].Replace("''", "'");
    static Tok Str(string v) => new(K.Str, "'" + v.Replace("'", "''") + "'");
    static Tok Word(string w) => new(K.Word, w);
    static Tok Op(string o) => new(K.Op, o);

    static int Match(List<Tok> t, int open)
    {
        for (int i = open, d = 0; i < t.Count; i++)
            if (W(t, i, "(")) d++;
            else if (W(t, i, ")") && --d == 0) return i;
        return t.Count - 1;
    }

    static int MatchBack(List<Tok> t, int close)
    {
        for (int i = close, d = 0; i >= 0; i--)
            if (W(t, i, ")")) d++;
            else if (W(t, i, "(") && --d == 0) return i;
        return 0;
    }

    static bool IsOne(List<Tok> t, int i, string[] words) => i >= 0 && i < t.Count && t[i].K == K.Word && words.Contains(t[i].T.ToLowerInvariant());

    // Returns the SQLite text of one statement, or null for a statement that does nothing here (SET, USE).
    public static string? Translate(List<Tok> t)
    {
        t = new List<Tok>(t);
        // SET options and USE have no effect here, unlike SQL Server, where they change session
        // settings or the current database.
        if (W(t, 0, "set") || W(t, 0, "use")) return null;
        // CREATE DATABASE only attaches an empty in-memory schema named by the third token.
        if (W(t, 0, "create") && W(t, 1, "database")) return $"ATTACH DATABASE ':memory:' AS {t[2].T}";
        bool create = W(t, 0, "create") && W(t, 1, "table");
        for (int i = 0; i < t.Count; i++)
        {
            // DB.dbo.table -> DB.table, dbo.table -> table, DB..table -> DB.table
            if (IsId(t[i]) && Id(t[i]).Equals("dbo", StringComparison.OrdinalIgnoreCase) && W(t, i + 1, ".")) { t.RemoveRange(i, 2); i--; continue; }
            if (W(t, i, ".") && W(t, i + 1, ".")) { t.RemoveAt(i); i--; continue; }
            if (t[i].K != K.Word || !W(t, i + 1, "(")) continue;
            string f = t[i].T.ToLowerInvariant();
            if (f == "isnull") t[i] = Word("ifnull");
            if (f is "datediff" or "datepart" && i + 2 < t.Count && IsId(t[i + 2])) t[i + 2] = Str(Id(t[i + 2]).ToLowerInvariant());
            if (f == "cast") Cast(t, i);
            if (f == "distinct" && W(t, i + 3, ")")) { t.RemoveAt(i + 3); t.RemoveAt(i + 1); }
        }
        for (int i = 0; i < t.Count; i++)
        {
            // '+' turns into concatenation only when a neighbour visibly yields text, so two text
            // columns joined with '+' are added as numbers by SQLite, while SQL Server
            // concatenates them.
            if (W(t, i, "+") && (ConcatSide(t, i - 1, true) || ConcatSide(t, i + 1, false))) t[i] = Op("||");
            if (W(t, i, "select")) { Top(t, i); Aliases(t, i); }
            // Every string literal that reads as a date is rewritten to the stored form wherever
            // it appears, so a date-only literal gains 00:00:00.
            if (t[i].K == K.Str && TryDate(Unquote(t[i].T), out var d)) t[i] = Str(Fmt(d));
            // MONTH(x) = '12': SQL Server compares as numbers
            if (t[i].K == K.Str && long.TryParse(Unquote(t[i].T), out long num) && i >= 2 && t[i - 1].K == K.Op && t[i - 1].T is "=" or "<>" or "<" or ">" or "<=" or ">="
                && W(t, i - 2, ")") && IsOne(t, MatchBack(t, i - 2) - 1, DatePartFuncs)) t[i] = new Tok(K.Num, num.ToString());
            if (create) CreateTableType(t, i);
        }
        return string.Join(" ", t);
    }

    // CAST(x AS datetime) -> tsql_dt(x), and tsql_adddays(...) for "± n" after it; CAST(x AS nvarchar(n)) -> CAST(x AS TEXT).
    static void Cast(List<Tok> t, int i)
    {
        int j = Match(t, i + 1), k = -1;
        for (int m = i + 2, d = 0; m < j; m++)
            if (W(t, m, "(")) d++;
            else if (W(t, m, ")")) d--;
            else if (d == 0 && W(t, m, "as")) k = m;
        if (k < 0 || k + 1 >= j) return;
        string ty = Id(t[k + 1]).ToLowerInvariant();
        t.RemoveRange(k, j - k);
        if (ty.Contains("date"))
        {
            t[i] = Word("tsql_dt");
            if ((W(t, k + 1, "+") || W(t, k + 1, "-")) && k + 2 < t.Count && t[k + 2].K == K.Num)
            {
                t[k + 2] = new Tok(K.Num, (W(t, k + 1, "-") ? "-" : "") + t[k + 2].T);
                t[k + 1] = Op(",");
                t.Insert(k + 3, Op(")"));
                t.InsertRange(i, new[] { Word("tsql_adddays"), Op("(") });
            }
        }
        else
            t.InsertRange(k, new[] { Word("AS"), Word(ty.Contains("char") || ty.Contains("text") ? "TEXT" : ty.Contains("int") || ty == "bit" ? "INTEGER" : "REAL") });
    }

    // Is the operand next to a '+' a string (a literal, a string function, a cast to text)?
    static bool ConcatSide(List<Tok> t, int i, bool left)
    {
        if (i < 0 || i >= t.Count) return false;
        if (t[i].K == K.Str) return true;
        if (left && W(t, i, ")")) return IsOne(t, MatchBack(t, i) - 1, StrFuncs) || (W(t, i - 1, "TEXT") && W(t, i - 2, "AS"));
        if (!left && W(t, i + 1, "(")) return IsOne(t, i, StrFuncs) || (W(t, i, "cast") && W(t, Match(t, i + 1) - 1, "TEXT"));
        return false;
    }

    // SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT's level)
    static void Top(List<Tok> t, int s)
    {
        int p = W(t, s + 1, "distinct") || W(t, s + 1, "all") ? s + 2 : s + 1;
        // Only TOP followed by one token, or by one token in parentheses, is moved to LIMIT; SQL
        // Server also accepts an expression, PERCENT and WITH TIES.
        if (!W(t, p, "top")) return;
        bool paren = W(t, p + 1, "(");
        if (p + (paren ? 2 : 1) >= t.Count) return;
        var n = t[p + (paren ? 2 : 1)];
        t.RemoveRange(p, paren ? 4 : 2);
        int m = p;
        for (int d = 0; m < t.Count; m++)
            if (W(t, m, "(")) d++;
            else if (W(t, m, ")") && d-- == 0) break;
        t.InsertRange(m, new[] { Word("LIMIT"), n });
    }

    // In a select list, "alias = expression" -> "expression AS alias".
    static void Aliases(List<Tok> t, int s)
    {
        int p = W(t, s + 1, "distinct") || W(t, s + 1, "all") ? s + 2 : s + 1;
        while (p < t.Count)
        {
            int e = p;
            for (int d = 0; e < t.Count; e++)
                if (W(t, e, "(")) d++;
                else if (W(t, e, ")")) { if (d-- == 0) break; }
                else if (d == 0 && (W(t, e, ",") || IsOne(t, e, ClauseWords))) break;
            if (e - p >= 3 && (IsId(t[p]) || t[p].K == K.Str) && W(t, p + 1, "="))
            {
                var name = t[p];
                var expr = t.GetRange(p + 2, e - p - 2);
                t.RemoveRange(p, e - p);
                t.InsertRange(p, expr.Append(Word("AS")).Append(name));
                e = p + expr.Count + 2;
            }
            else if (!W(t, p, "null") && Enumerable.Range(p, e - p).All(m => (m - p) % 2 == 0 ? IsId(t[m]) : W(t, m, ".")) && (e - p) % 2 == 1)
            {
                // a plain column keeps the name as written in the query, as SQL Server names it
                t.InsertRange(e, new[] { Word("AS"), t[e - 1] });
                e += 2;
            }
            if (!W(t, e, ",")) return;
            p = e + 1;
        }
    }

    // In CREATE TABLE: decimal(p,s)/numeric/money -> float (REAL affinity), text columns compare like SQL Server (COLLATE TSQL).
    static void CreateTableType(List<Tok> t, int i)
    {
        if (i < 3 || t[i].K != K.Word || !(W(t, i - 2, ",") || W(t, i - 2, "("))) return;
        string ty = t[i].T.ToLowerInvariant();
        int end = W(t, i + 1, "(") ? Match(t, i + 1) : i;
        // decimal, numeric and money columns become float here, so values are kept as binary
        // doubles rather than SQL Server's exact decimals.
        if (ty is "decimal" or "numeric" or "money" or "smallmoney")
        {
            t.RemoveRange(i + 1, end - i);
            t[i] = Word("float");
        }
        else if (ty.Contains("char") || ty.Contains("text"))
            t.InsertRange(end + 1, new[] { Word("COLLATE"), Word("TSQL") });
    }
}

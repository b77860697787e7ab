// Stand-in for SQL Server (a TDS server that hands statements to MariaDB): turns the T-SQL forms that
// the program's own SQL strings use into MariaDB. SQL already written for MariaDB (DbScript.sql,
// UserProfile.sql, procedure bodies) passes through unchanged: no rule matches it.
using System.Text;
using System.Text.RegularExpressions;

static class Translate
{
    const RegexOptions CI = RegexOptions.IgnoreCase;
    // A balanced (...) group.
    const string Bal = @"\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\)";
    // One operand of a + chain: a (dotted) name or function call, a (...) group, a string literal or @param.
    const string Opnd = @"(?:(?:[\w@]|\x03\d+\x04)(?:[\w.@]|\x03\d+\x04)*(?:\s*" + Bal + @")?|" + Bal + @"|N?\x01\d+\x02)";
    static readonly Regex Chain = new Regex(Opnd + @"(?:\s*\+\s*" + Opnd + ")+", CI);
    static readonly Regex Operand = new Regex(Opnd, CI);
    static readonly Regex Group = new Regex(Bal);

    public static string Sql(string sql)
    {
        var lits = new List<string>();
        string s = Mask(sql, lits);
        // `dbo.` schema prefixes: MariaDB has one schema per database.
        s = Regex.Replace(s, @"(?<![\w.])dbo\.", "", CI);
        // sys.columns/sys.types/OBJECT_ID('T') (column look-up) → information_schema.COLUMNS of the current database.
        var sys = Regex.Match(s, @"sys\.columns\s+(\w+)\s+INNER\s+JOIN\s+sys\.types\s+(\w+)\s+ON\s+\1\.user_type_id\s*=\s*\2\.user_type_id", CI);
        if (sys.Success)
        {
            string c = sys.Groups[1].Value, t = sys.Groups[2].Value;
            s = s.Replace(sys.Value, "information_schema.COLUMNS " + c);
            s = Regex.Replace(s, $@"\b{c}\.object_id\s*=\s*OBJECT_ID\s*\(\s*(\x01\d+\x02)\s*\)", $"{c}.TABLE_SCHEMA = DATABASE() AND {c}.TABLE_NAME = $1", CI);
            s = Regex.Replace(s, $@"\b{c}\.name\b", c + ".COLUMN_NAME", CI);
            s = Regex.Replace(s, $@"\b{t}\.name\b", c + ".DATA_TYPE", CI);
        }
        // SELECT TOP n ... → SELECT ... LIMIT n (end of that statement).
        var top = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s+", CI);
        if (top.Success)
        {
            int end = s.IndexOf(';', top.Index); if (end < 0) end = s.TrimEnd().Length;
            s = s.Substring(0, end) + " LIMIT " + top.Groups[2].Value + s.Substring(end);
            s = s.Remove(top.Index, top.Length).Insert(top.Index, "SELECT " + top.Groups[1].Value);
        }
        // SCOPE_IDENTITY() / @@IDENTITY → LAST_INSERT_ID().
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "LAST_INSERT_ID()", CI);
        // GETDATE() → NOW().
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", CI);
        // DATEDIFF(day, a, b) (day boundaries crossed) → DATEDIFF(b, a).
        s = Regex.Replace(s, @"\bDATEDIFF\s*\(\s*(?:day|dd|d)\s*,\s*([^,()]+?)\s*,\s*([^,()]+?)\s*\)", "DATEDIFF($2, $1)", CI);
        // datetime − datetime (CURRENT_TIMESTAMP-inv.duedate), compared with a number → days with their fraction.
        s = Regex.Replace(s, @"(NOW\(\)|\bCURRENT_TIMESTAMP\b|(?<![@\w.])(?:\w+\.)?\w*date\b)\s*-\s*(NOW\(\)|\bCURRENT_TIMESTAMP\b|(?:\w+\.)?\w*date\b)",
            "(TIMESTAMPDIFF(SECOND, $2, $1) / 86400)", CI);
        // A number run into the next keyword (EmailOptOut = 1order by), which SQL Server reads as two tokens.
        s = Regex.Replace(s, @"(?<![\w.])(\d+)(?=(?:order|group|and|or|union)\b)", "$1 ", CI);
        // datetime ± number of days (GETDATE() - @d, SubEndDate + 3650) → DATE_ADD/DATE_SUB.
        s = Regex.Replace(s, @"(NOW\(\)|\bCURRENT_TIMESTAMP\b|(?<![@\w.])(?:\w+\.)?\w*date\b)\s*([+-])\s*(\d+|@\w+)\b",
            m => $"DATE_{(m.Groups[2].Value == "+" ? "ADD" : "SUB")}({m.Groups[1].Value}, INTERVAL {m.Groups[3].Value} DAY)", CI);
        // ISNULL(a, b) → IFNULL(a, b) (MariaDB's one-argument ISNULL stays).
        s = Regex.Replace(s, @"\bISNULL(\s*" + Bal + ")", m => m.Groups[1].Value.Contains(',') ? "IFNULL" + m.Groups[1].Value : m.Value, CI);
        // CONVERT(varchar(n), x) → CAST(x AS CHAR).
        s = Regex.Replace(s, @"\bCONVERT\s*\(\s*n?(?:var)?char\s*(?:\(\s*(?:\d+|max)\s*\))?\s*,((?>[^()]+|" + Bal + @")*)\)", "CAST($1 AS CHAR)", CI);
        // CAST(x AS varchar(max)) → CAST(x AS CHAR).
        s = Regex.Replace(s, @"\bAS\s+n?varchar\s*(?:\(\s*(?:\d+|max)\s*\))?", "AS CHAR", CI);
        // Table names MariaDB reads as a keyword or function (Call, Case, Lead(...)) → `name`.
        s = Regex.Replace(s, @"\b(FROM|JOIN|INTO|UPDATE|TABLE)(\s+)(Call|Case|Lead)\b", "$1$2`$3`", CI);
        // a + ' ' + b (string concatenation) → CONCAT(a, ' ', b).
        s = Concat(s, lits);
        return Unmask(s, lits);
    }

    // + chains with a string literal or a CAST(... AS CHAR) among their operands become CONCAT(...).
    static string Concat(string s, List<string> lits)
    {
        if (s.IndexOf('+') < 0) return s;
        s = Group.Replace(s, m => "(" + Concat(m.Value.Substring(1, m.Value.Length - 2), lits) + ")");
        return Chain.Replace(s, m =>
        {
            var ops = Operand.Matches(m.Value).Select(o => o.Value.Trim()).ToList();
            bool text = ops.Any(o => Regex.IsMatch(o, @"^N?\x01\d+\x02$") && lits[int.Parse(o.Trim('N', '\x01', '\x02'))].EndsWith("'")
                || Regex.IsMatch(o, @"^CAST\s*\(.*\bAS\s+CHAR\s*\)$", CI | RegexOptions.Singleline));
            return text ? "CONCAT(" + string.Join(", ", ops) + ")" : m.Value;
        });
    }

    // Hides string literals (\x01n\x02), quoted names (\x03n\x04) and comments (\x05n\x06) from the rules;
    // [name] becomes `name`, and [dbo]. is dropped.
    static string Mask(string sql, List<string> lits)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length;)
        {
            char c = sql[i];
            int end; char open, close;
            if (c == '\'' || c == '"' || c == '`')
            {
                for (end = i + 1; end < sql.Length; end++)
                    if (sql[end] == c) { if (end + 1 < sql.Length && sql[end + 1] == c) end++; else break; }   // '' inside
                (open, close) = c == '`' ? ('\x03', '\x04') : ('\x01', '\x02');
                end = Math.Min(end + 1, sql.Length);
            }
            else if (c == '[')
            {
                end = sql.IndexOf(']', i);
                if (end < 0) { sb.Append(c); i++; continue; }
                string name = sql.Substring(i + 1, end - i - 1);
                if (name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && end + 1 < sql.Length && sql[end + 1] == '.') { i = end + 2; continue; }
                sb.Append('\x03').Append(lits.Count).Append('\x04'); lits.Add("`" + name + "`");
                i = end + 1; continue;
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-' || c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                end = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2) + 2;
                if (end < i + 2) end = sql.Length;
                (open, close) = ('\x05', '\x06');
            }
            else { sb.Append(c); i++; continue; }
            sb.Append(open).Append(lits.Count).Append(close); lits.Add(sql.Substring(i, end - i));
            i = end;
        }
        return sb.ToString();
    }

    static string Unmask(string s, List<string> lits) =>
        Regex.Replace(s, @"[\x01\x03\x05](\d+)[\x02\x04\x06]", m => lits[int.Parse(m.Groups[1].Value)]);
}

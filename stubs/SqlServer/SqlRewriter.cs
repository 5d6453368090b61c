// Stand-in for SQL Server for this site's tests and local runs: turns the T-SQL that the site
// (EF6 and plain SqlClient) sends over TDS into SQLite statements.
using System.Text;

namespace SqlServerStub;

static class SqlRewriter
{
    // Splits a batch into statements and rewrites each: TOP (n) -> LIMIT n, [dbo]. dropped,
    // INSERT [T] -> INSERT INTO [T], DELETE [T] -> DELETE FROM [T], N'..' -> '..',
    // @@ROWCOUNT -> changes(), scope_identity() -> last_insert_rowid().
    public static List<string> Rewrite(string sql)
    {
        var t = Tokenize(sql);
        var statements = new List<string>();
        var sb = new StringBuilder();
        var limits = new Stack<(int Depth, string Count)>();
        int depth = 0;
        string first = null;
        bool values = false;

        void End()
        {
            while (limits.Count > 0) sb.Append(" LIMIT ").Append(limits.Pop().Count);
            string s = sb.ToString().Trim();
            if (s.Length > 0) statements.Add(s);
            sb.Clear();
            depth = 0;
            first = null;
            values = false;
        }

        int Next(int i)
        {
            do i++; while (i < t.Count && string.IsNullOrWhiteSpace(t[i]));
            return i;
        }
        string Upper(int i) => i < t.Count ? t[i].ToUpperInvariant() : "";

        for (int i = 0; i < t.Count; i++)
        {
            string s = t[i], u = s.ToUpperInvariant();
            if (string.IsNullOrWhiteSpace(s)) { sb.Append(s); continue; }
            if (s == ";" && depth == 0) { End(); continue; }
            // A new statement starts at a top-level verb after INSERT ... VALUES (...), UPDATE or DELETE.
            if (depth == 0 && first != null && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE"
                && (u != "SELECT" || first is "UPDATE" or "DELETE" || first == "INSERT" && values))
                End();
            first ??= u;
            if (u == "VALUES") values = true;
            if ((u == "[DBO]" || u == "DBO") && Upper(Next(i)) == ".") { i = Next(i); continue; }
            if (u == "TOP")
            {
                int j = Next(i);
                string count = t[j];
                if (count == "(")
                {
                    var inner = new StringBuilder();
                    for (int level = 1; ; inner.Append(t[j]))
                    {
                        j++;
                        if (t[j] == "(") level++;
                        else if (t[j] == ")" && --level == 0) break;
                    }
                    count = "(" + inner + ")";
                }
                limits.Push((depth, count));
                i = j;
                continue;
            }
            if (s == "(") depth++;
            else if (s == ")")
            {
                while (limits.Count > 0 && limits.Peek().Depth == depth) sb.Append(" LIMIT ").Append(limits.Pop().Count).Append(' ');
                depth--;
            }
            else if (u.StartsWith("N'")) s = s.Substring(1);
            else if (u == "@@ROWCOUNT") s = "changes()";
            else if (u == "SCOPE_IDENTITY") s = "last_insert_rowid";
            sb.Append(s);
            if (u == "INSERT" && Upper(Next(i)) != "INTO") sb.Append(" INTO");
            if (u == "DELETE" && Upper(Next(i)) != "FROM") sb.Append(" FROM");
        }
        End();
        return statements;
    }

    // Tokens: whitespace (comments become a space), 'strings' and N'strings', [names], "names",
    // words (letters, digits, _ @ # $), or single characters.
    static List<string> Tokenize(string sql)
    {
        var tokens = new List<string>();
        int n = sql.Length;
        static bool Word(char c) => char.IsLetterOrDigit(c) || c is '_' or '@' or '#' or '$';
        for (int i = 0; i < n;)
        {
            char c = sql[i], next = i + 1 < n ? sql[i + 1] : '\0';
            int j = i + 1;
            if (c == '-' && next == '-' || c == '/' && next == '*')
            {
                j = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2, StringComparison.Ordinal) + 2;
                if (j <= 1) j = n;
                tokens.Add(" ");
                i = j;
                continue;
            }
            if (char.IsWhiteSpace(c))
                while (j < n && char.IsWhiteSpace(sql[j])) j++;
            else if (c is '\'' or '[' or '"' || c is 'N' or 'n' && next == '\'')
            {
                if (c is 'N' or 'n') j++;
                char close = c == '[' ? ']' : c == '"' ? '"' : '\'';
                while (j < n)
                    if (sql[j++] == close)
                    {
                        if (j < n && sql[j] == close) j++; // doubled quote inside
                        else break;
                    }
            }
            else if (Word(c))
                while (j < n && Word(sql[j])) j++;
            tokens.Add(sql.Substring(i, j - i));
            i = j;
        }
        return tokens;
    }
}

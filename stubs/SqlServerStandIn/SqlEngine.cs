// Stand-in for SQL Server: runs the T-SQL that EF Core's SqlServer provider sends on one SQLite
// database file, after rewriting what SQLite can't parse (TOP, OUTPUT, MERGE, table variables,
// IDENTITY, rowversion, N'' literals, @@ROWCOUNT, getutcdate()). Only what the data layer sends.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    internal enum ColumnKind { Text, Int, Bit, Float, Decimal, DateTime, DateTimeOffset, Binary }

    internal sealed record Column(string Name, ColumnKind Kind, byte Size = 0, byte Precision = 0, byte Scale = 0);

    internal sealed class Result
    {
        public List<Column>? Columns;
        public List<object?[]> Rows = new();
        public long Count = -1;
        public int Command;
    }

    internal sealed class SqlEngineException : Exception
    {
        public SqlEngineException(int number, string message) : base(message) => Number = number;
        public int Number { get; }
    }

    internal sealed class SqlEngine : IDisposable
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Tokens = new(
            @"(?<str>'(?:[^']|'')*')|(?<n>\bN(?='))|(?<rowcount>@@ROWCOUNT\b)|(?<identity>\bscope_identity\(\))|(?<now>\bgetutcdate\(\))|(?<max>\(max\))",
            RegexOptions.IgnoreCase);
        private readonly SqliteConnection _connection;
        private readonly sqlite3 _db;
        private readonly HashSet<string> _tableVariables = new(StringComparer.OrdinalIgnoreCase);

        public SqlEngine(string file)
        {
            _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            _connection.Open();
            _db = _connection.Handle!;
            Run("PRAGMA busy_timeout = 30000");
            Run("PRAGMA journal_mode = WAL");
        }

        public void Dispose() => _connection.Dispose();

        public List<Result> Execute(string batch, Dictionary<string, object?> parameters)
        {
            var results = new List<Result>();
            foreach (var text in SplitTopLevel(batch, ';'))
            {
                var sql = text.Trim();
                // SET statements are skipped here without being run, whereas SQL Server applies
                // them to the session, as with SET NOCOUNT ON.
                if (sql.Length == 0 || Regex.IsMatch(sql, @"^SET\s", Options)) continue;
                var declare = Regex.Match(sql, @"^DECLARE\s+@(\w+)\s+TABLE\s*(\(.*\))$", Options);
                if (declare.Success)
                {
                    // DECLARE @name TABLE becomes a SQLite temp table here, and the name stays in
                    // _tableVariables for every later batch on this connection. In SQL Server, a
                    // table variable lasts only until the end of its batch.
                    Run("DROP TABLE IF EXISTS temp." + declare.Groups[1].Value);
                    Run("CREATE TEMP TABLE " + declare.Groups[1].Value + " " + declare.Groups[2].Value);
                    _tableVariables.Add(declare.Groups[1].Value);
                    continue;
                }
                foreach (var name in _tableVariables) sql = Regex.Replace(sql, "@" + name + @"\b", name, Options);
                if (Regex.IsMatch(sql, @"^MERGE\s", Options))
                {
                    results.Add(Merge(Rewrite(sql), parameters));
                    continue;
                }
                sql = Rewrite(sql);
                results.Add(Run(sql, parameters));
                var table = Regex.Match(sql, @"^CREATE TABLE\s+(\[[^\]]+\]|\w+)", Options);
                if (!table.Success) continue;
                foreach (Match column in Regex.Matches(sql, @"\[(\w+)\]\s+rowversion", Options))
                {
                    // rowversion: a new value on insert and on every update.
                    var trigger = "[" + table.Groups[1].Value.Trim('[', ']') + "_" + column.Groups[1].Value;
                    // randomblob(8) gives a random 8-byte value, whereas SQL Server's rowversion
                    // values increase across the database, so here a newer row version does not
                    // compare greater than an older one.
                    var set = $"BEGIN UPDATE {table.Groups[1].Value} SET [{column.Groups[1].Value}] = randomblob(8) WHERE rowid = NEW.rowid; END";
                    Run($"CREATE TRIGGER {trigger}_insert] AFTER INSERT ON {table.Groups[1].Value} {set}");
                    Run($"CREATE TRIGGER {trigger}_update] AFTER UPDATE ON {table.Groups[1].Value} {set}");
                }
            }
            return results;
        }

        /// <summary>T-SQL to SQLite for one statement.</summary>
        private static string Rewrite(string sql)
        {
            // last_insert_rowid() returns the last rowid inserted anywhere on the connection,
            // whereas SQL Server's SCOPE_IDENTITY() is limited to identity values in the current
            // scope.
            sql = Tokens.Replace(sql, m =>
                m.Groups["str"].Success ? m.Value
                : m.Groups["n"].Success || m.Groups["max"].Success ? ""
                : m.Groups["rowcount"].Success ? "changes()"
                : m.Groups["identity"].Success ? "last_insert_rowid()"
                : "strftime('%Y-%m-%d %H:%M:%f','now')");
            sql = Regex.Replace(sql, @"DEFAULT\s+(CAST\([^)]*\))", "DEFAULT ($1)", Options);
            var identity = Regex.Match(sql, @"\[(\w+)\] int NOT NULL IDENTITY(\(\d+,\s*\d+\))?", Options);
            if (identity.Success)
            {
                sql = sql.Replace(identity.Value, $"[{identity.Groups[1].Value}] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT");
                sql = Regex.Replace(sql, @",\s*CONSTRAINT \[\w+\] PRIMARY KEY \(\[" + identity.Groups[1].Value + @"\]\)", "", Options);
            }
            // SELECT TOP(n) ... becomes ... LIMIT n at the end of that select.
            for (var top = FindWord(sql, 0, "TOP", anyDepth: true); top >= 0; top = FindWord(sql, 0, "TOP", anyDepth: true))
            {
                var open = sql.IndexOf('(', top);
                var close = ScopeEnd(sql, open + 1);
                var count = sql[(open + 1)..close];
                sql = sql[..top] + sql[(close + 1)..];
                var end = ScopeEnd(sql, top);
                sql = sql[..end] + " LIMIT " + count + sql[end..];
            }
            // INSERT/UPDATE/DELETE ... OUTPUT list ... becomes ... RETURNING list.
            var output = Regex.IsMatch(sql, @"^(INSERT|UPDATE|DELETE)\s", Options) ? FindWord(sql, 0, "OUTPUT") : -1;
            if (output >= 0)
            {
                var end = new[] { "VALUES", "WHERE", "SELECT", "DEFAULT" }.Select(w => FindWord(sql, output, w)).Where(i => i > 0).DefaultIfEmpty(sql.Length).Min();
                var list = Regex.Replace(sql[(output + 6)..end], @"\b(INSERTED|DELETED)\.", "", Options);
                sql = sql[..output] + sql[end..] + " RETURNING " + list;
            }
            return sql;
        }

        /// <summary>
        /// EF's multi-row insert: MERGE t USING (VALUES ...) AS i (...) ON 1=0 WHEN NOT MATCHED THEN
        /// INSERT (...) VALUES (i....) OUTPUT ... [INTO table]; run as one INSERT ... RETURNING a row.
        /// </summary>
        private Result Merge(string sql, Dictionary<string, object?> parameters)
        {
            var target = Regex.Match(sql, @"^MERGE\s+(?:INTO\s+)?(\S+)", Options).Groups[1].Value;
            var values = Regex.Match(sql, @"USING\s*\(\s*VALUES\s*", Options);
            var usingEnd = ScopeEnd(sql, values.Index + values.Length);
            var rows = new List<List<string>>();
            for (var open = sql.IndexOf('(', values.Index + values.Length); open >= 0 && open < usingEnd; open = sql.IndexOf('(', ScopeEnd(sql, open + 1)))
            {
                rows.Add(SplitTopLevel(sql[(open + 1)..ScopeEnd(sql, open + 1)], ','));
            }
            var rest = sql[(usingEnd + 1)..];
            var alias = Regex.Match(rest, @"^\s*AS\s+(\w+)\s*\(([^)]*)\)", Options);
            var aliasColumns = SplitTopLevel(alias.Groups[2].Value, ',').Select(c => c.Trim().Trim('[', ']')).ToList();
            var insert = Regex.Match(rest, @"INSERT\s*(\([^)]*\))\s*VALUES\s*\(", Options);
            var insertEnd = ScopeEnd(rest, insert.Index + insert.Length);
            var output = Regex.Match(rest[(insertEnd + 1)..], @"OUTPUT\s+(.*?)(?:\s+INTO\s+(\w+))?\s*$", Options);
            var merged = new Result { Command = 0xC3, Count = 0 };
            foreach (var row in rows)
            {
                string FromRow(string expression) => Regex.Replace(expression, @"\b" + alias.Groups[1].Value + @"\.\[?(\w+)\]?",
                    m => row[aliasColumns.IndexOf(m.Groups[1].Value)], Options);
                // Each source row runs as its own INSERT, so if a later row fails, the earlier
                // rows stay inserted; SQL Server runs the whole MERGE as one statement that
                // succeeds or fails as a unit.
                var inserted = Run($"INSERT INTO {target} {insert.Groups[1].Value} VALUES ({FromRow(rest[(insert.Index + insert.Length)..insertEnd])}) RETURNING "
                    + FromRow(Regex.Replace(output.Groups[1].Value, @"\bINSERTED\.", "", Options)), parameters);
                merged.Count++;
                if (output.Groups[2].Success)
                {
                    var into = new Dictionary<string, object?>();
                    for (var i = 0; i < inserted.Rows[0].Length; i++) into["@v" + i] = inserted.Rows[0][i];
                    Run($"INSERT INTO {output.Groups[2].Value} VALUES ({string.Join(", ", into.Keys)})", into);
                    continue;
                }
                merged.Columns = inserted.Columns;
                merged.Rows.AddRange(inserted.Rows);
            }
            return merged;
        }

        private Result Run(string sql, Dictionary<string, object?>? parameters = null)
        {
            if (raw.sqlite3_prepare_v2(_db, sql, out sqlite3_stmt statement) != raw.SQLITE_OK) throw Failure(sql);
            var result = new Result();
            if (statement == null || statement.IsInvalid) return result;
            try
            {
                for (var i = 1; i <= raw.sqlite3_bind_parameter_count(statement); i++)
                {
                    var name = raw.sqlite3_bind_parameter_name(statement, i).utf8_to_string();
                    if (parameters == null || !parameters.TryGetValue(name, out var value))
                    {
                        throw new SqlEngineException(137, $"Must declare the scalar variable \"{name}\".");
                    }
                    Bind(statement, i, value);
                }
                var columns = raw.sqlite3_column_count(statement);
                int step;
                while ((step = raw.sqlite3_step(statement)) == raw.SQLITE_ROW)
                {
                    var row = new object?[columns];
                    for (var i = 0; i < columns; i++)
                    {
                        row[i] = raw.sqlite3_column_type(statement, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(statement, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(statement, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(statement, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(statement, i).ToArray(),
                            _ => null,
                        };
                    }
                    result.Rows.Add(row);
                }
                if (step != raw.SQLITE_DONE) throw Failure(sql);
                result.Command = Regex.Match(sql, @"^\w+").Value.ToUpperInvariant() switch
                {
                    "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0,
                };
                if (columns > 0)
                {
                    result.Columns = Describe(statement, sql, result.Rows);
                    result.Count = result.Rows.Count;
                }
                else if (result.Command != 0)
                {
                    result.Count = raw.sqlite3_changes(_db);
                }
                return result;
            }
            finally
            {
                raw.sqlite3_finalize(statement);
            }
        }

        private SqlEngineException Failure(string sql)
        {
            var message = raw.sqlite3_errmsg(_db).utf8_to_string();
            // Any SQLite message containing "constraint", including NOT NULL and foreign key
            // failures, is reported as 2627, which SQL Server uses only for PRIMARY KEY and UNIQUE
            // violations. Every other unmatched failure is reported as 102, SQL Server's
            // syntax-error number.
            var number = message.Contains("constraint", StringComparison.OrdinalIgnoreCase) ? 2627
                : message.Contains("already exists", StringComparison.OrdinalIgnoreCase) ? 2714
                : message.Contains("no such table", StringComparison.OrdinalIgnoreCase) ? 208 : 102;
            return new SqlEngineException(number, message + " in: " + sql);
        }

        private static void Bind(sqlite3_stmt statement, int i, object? value)
        {
            switch (value)
            {
                case null: raw.sqlite3_bind_null(statement, i); break;
                case string s: raw.sqlite3_bind_text(statement, i, s); break;
                case byte[] b: raw.sqlite3_bind_blob(statement, i, b); break;
                // Decimals are converted to double here, so values with more than about 15 to 17
                // significant digits lose precision, unlike SQL Server's exact decimal type.
                case double or float or decimal: raw.sqlite3_bind_double(statement, i, Convert.ToDouble(value, CultureInfo.InvariantCulture)); break;
                // DateTime is stored as text to the millisecond, whereas SQL Server's datetime2
                // keeps up to seven fractional digits.
                case DateTime t: raw.sqlite3_bind_text(statement, i, t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)); break;
                case DateTimeOffset o: raw.sqlite3_bind_text(statement, i, o.ToString("yyyy-MM-dd HH:mm:ss.fffffffzzz", CultureInfo.InvariantCulture)); break;
                default: raw.sqlite3_bind_int64(statement, i, Convert.ToInt64(value, CultureInfo.InvariantCulture)); break;
            }
        }

        internal static DateTime ParseDateTime(object value) =>
            value as DateTime? ?? DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture)!, CultureInfo.InvariantCulture);

        /// <summary>A result column's type: from the declared column type, else from the values.</summary>
        private static List<Column> Describe(sqlite3_stmt statement, string sql, List<object?[]> rows)
        {
            var bits = BitColumns(sql);
            var columns = new List<Column>();
            for (var i = 0; i < raw.sqlite3_column_count(statement); i++)
            {
                var name = raw.sqlite3_column_name(statement, i).utf8_to_string();
                var declared = raw.sqlite3_column_decltype(statement, i).utf8_to_string()?.ToLowerInvariant().Trim('[', ']');
                var size = Regex.Matches(declared ?? "", @"\d+").Select(m => (byte)int.Parse(m.Value)).ToList();
                var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
                columns.Add(declared switch
                {
                    null when bits.Contains(i) => new Column(name, ColumnKind.Bit),
                    null when values.Any(v => v is string) => new Column(name, ColumnKind.Text),
                    null when values.Any(v => v is byte[]) => new Column(name, ColumnKind.Binary),
                    null when values.Any(v => v is double) => new Column(name, ColumnKind.Float),
                    null => new Column(name, ColumnKind.Int, (byte)(values.All(v => (long)v! is >= int.MinValue and <= int.MaxValue) ? 4 : 8)),
                    _ when declared.StartsWith("bigint") => new Column(name, ColumnKind.Int, 8),
                    _ when declared.StartsWith("smallint") => new Column(name, ColumnKind.Int, 2),
                    _ when declared.StartsWith("tinyint") => new Column(name, ColumnKind.Int, 1),
                    _ when declared.StartsWith("int") => new Column(name, ColumnKind.Int, 4),
                    _ when declared.StartsWith("bit") => new Column(name, ColumnKind.Bit),
                    _ when declared.StartsWith("numeric") || declared.StartsWith("decimal") =>
                        new Column(name, ColumnKind.Decimal, 17, size.Count > 0 ? size[0] : (byte)18, size.Count > 1 ? size[1] : (byte)0),
                    _ when declared.StartsWith("datetimeoffset") => new Column(name, ColumnKind.DateTimeOffset),
                    _ when declared.Contains("date") => new Column(name, ColumnKind.DateTime),
                    _ when declared.StartsWith("float") || declared.StartsWith("real") => new Column(name, ColumnKind.Float),
                    _ when declared.Contains("binary") || declared is "rowversion" or "timestamp" or "image" => new Column(name, ColumnKind.Binary),
                    _ => new Column(name, ColumnKind.Text),
                });
            }
            return columns;
        }

        /// <summary>The select-list positions that hold CAST(... AS bit), which SQLite types as integers.</summary>
        private static HashSet<int> BitColumns(string sql)
        {
            var bits = new HashSet<int>();
            var select = FindWord(sql, 0, "SELECT");
            if (select < 0) return bits;
            var from = FindWord(sql, select + 6, "FROM");
            var items = SplitTopLevel(sql[(select + 6)..(from < 0 ? ScopeEnd(sql, select + 6) : from)], ',');
            for (var i = 0; i < items.Count; i++)
            {
                if (Regex.IsMatch(items[i], @"\bAS\s+bit\s*\)\s*(END\s*)?(AS\s+\S+\s*)?$", Options)) bits.Add(i);
            }
            return bits;
        }

        /// <summary>Visits each character outside string literals and [identifiers] with its paren depth; returns the first index visit accepts, or -1.</summary>
        private static int Scan(string s, int start, Func<int, int, bool> visit)
        {
            var depth = 0;
            for (var i = start; i < s.Length; i++)
            {
                if (s[i] == '\'')
                {
                    do { i = s.IndexOf('\'', i + 1); } while (i >= 0 && ++i < s.Length && s[i] == '\'');
                    if (i < 0) return -1;
                    i--;
                    continue;
                }
                if (s[i] == '[')
                {
                    i = s.IndexOf(']', i);
                    if (i < 0) return -1;
                    continue;
                }
                if (visit(i, depth)) return i;
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
            }
            return -1;
        }

        /// <summary>Where the scope that contains start ends: its closing parenthesis, a top-level ';', or the end.</summary>
        private static int ScopeEnd(string s, int start)
        {
            var end = Scan(s, start, (i, depth) => depth == 0 && (s[i] == ')' || s[i] == ';'));
            return end < 0 ? s.Length : end;
        }

        private static int FindWord(string s, int start, string word, bool anyDepth = false) =>
            Scan(s, start, (i, depth) => (anyDepth || depth == 0)
                && string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] is '_' or '@' or '.'))
                && (i + word.Length == s.Length || !(char.IsLetterOrDigit(s[i + word.Length]) || s[i + word.Length] == '_')));

        private static List<string> SplitTopLevel(string s, char separator)
        {
            var parts = new List<string>();
            var from = 0;
            for (var at = Scan(s, 0, (i, depth) => depth == 0 && s[i] == separator); at >= 0; at = Scan(s, from, (i, depth) => depth == 0 && s[i] == separator))
            {
                parts.Add(s[from..at]);
                from = at + 1;
            }
            parts.Add(s[from..]);
            return parts;
        }
    }
}

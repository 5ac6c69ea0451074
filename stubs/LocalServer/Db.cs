// The SQLite store of the Local chat service replacement (Microsoft.Data.Sqlite, one connection,
// in memory unless a file is named), with the schema of schema.sql. It runs the SQL that the app
// sends to the generic methods as sent, translated only where SQL Server syntax that the app uses
// is not SQLite's (Translate), and gives rows in the reply form the app reads: rows split by "[r]",
// columns by "[c]", in the order of the call's Data spec ("Column|type|Column|type...").
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace LocalServer
{
	public sealed class Db : IDisposable
	{
		readonly SqliteConnection connection;
		SqliteTransaction transaction;

		public Db (string file = null)
		{
			connection = new SqliteConnection (new SqliteConnectionStringBuilder { DataSource = file ?? ":memory:" }.ToString ());
			connection.Open ();
			bool empty = Convert.ToInt64 (Scalar ("select count(*) from sqlite_master where type='table' and name='Users'")) == 0;
			if (empty) {
				using var reader = new StreamReader (typeof (Db).Assembly.GetManifestResourceStream ("LocalServer.schema.sql"));
				Exec (reader.ReadToEnd ());
			}
		}

		public void Dispose () => connection.Dispose ();

		/// <summary>Now as stored: UTC, 'yyyy-MM-dd HH:mm:ss.fff'.</summary>
		public static string Now () => DateTime.UtcNow.ToString ("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

		SqliteCommand Command (string sql, object[] args)
		{
			var command = connection.CreateCommand ();
			command.CommandText = sql;
			command.Transaction = transaction;
			for (int i = 0; i < args.Length; i++)
				command.Parameters.AddWithValue ("@p" + i, args [i] ?? DBNull.Value);
			return command;
		}

		/// <summary>Runs SQL whose values are the parameters @p0, @p1... (args in order); rows changed.</summary>
		public int Exec (string sql, params object[] args)
		{
			lock (this) {
				using var command = Command (sql, args);
				return command.ExecuteNonQuery ();
			}
		}

		public object Scalar (string sql, params object[] args)
		{
			lock (this) {
				using var command = Command (sql, args);
				var value = command.ExecuteScalar ();
				return value is DBNull ? null : value;
			}
		}

		/// <summary>The rows of a query, each a column name → value map (names without case).</summary>
		public List<Dictionary<string, object>> Rows (string sql, params object[] args)
		{
			lock (this) {
				using var command = Command (sql, args);
				using var reader = command.ExecuteReader ();
				var rows = new List<Dictionary<string, object>> ();
				while (reader.Read ()) {
					var row = new Dictionary<string, object> (StringComparer.OrdinalIgnoreCase);
					for (int i = 0; i < reader.FieldCount; i++)
						row.TryAdd (reader.GetName (i), reader.IsDBNull (i) ? null : reader.GetValue (i));
					rows.Add (row);
				}
				return rows;
			}
		}

		public Dictionary<string, object> Row (string sql, params object[] args) => Rows (sql, args).FirstOrDefault ();

		/// <summary>Several statements as one unit: all or none.</summary>
		public T Transaction<T> (Func<T> work)
		{
			lock (this) {
				if (transaction != null)
					return work ();
				using (transaction = connection.BeginTransaction ()) {
					try {
						var result = work ();
						transaction.Commit ();
						return result;
					} finally {
						transaction = null;
					}
				}
			}
		}

		/// <summary>
		/// The app's SQL Server text as SQLite runs it. Only what the app's queries use and SQLite
		/// lacks is changed: the "set transaction isolation level read uncommitted;" prefix and NOLOCK
		/// hints are dropped (SQLite reads without locks anyway), and "select top N ..." becomes
		/// "select ... limit N" at the end of that select (its closing parenthesis or the end).
		/// </summary>
		public static string Translate (string sql)
		{
			sql = Regex.Replace (sql, @"set\s+transaction\s+isolation\s+level\s+read\s+uncommitted\s*;?", " ", RegexOptions.IgnoreCase);
			sql = Regex.Replace (sql, @"\bwith\s*\(\s*nolock\s*\)|\(\s*nolock\s*\)", " ", RegexOptions.IgnoreCase);
			for (Match top; (top = Regex.Match (sql, @"\bselect(\s+distinct)?\s+top\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase)).Success;) {
				int from = top.Index + top.Length, end = EndOfSelect (sql, from);
				sql = sql.Substring (0, top.Index) + "select" + top.Groups [1].Value + " " + sql.Substring (from, end - from).TrimEnd (' ', '\t', '\r', '\n', ';')
					+ " limit " + top.Groups [2].Value + sql.Substring (end);
			}
			return sql.Trim ();
		}

		// Where the select that starts before `from` ends: its unmatched ')' or the end of the text.
		static int EndOfSelect (string sql, int from)
		{
			int depth = 0;
			bool quoted = false;
			for (int i = from; i < sql.Length; i++) {
				char c = sql [i];
				if (c == '\'')
					quoted = !quoted;
				else if (!quoted && c == '(')
					depth++;
				else if (!quoted && c == ')' && depth-- == 0)
					return i;
			}
			return sql.Length;
		}

		/// <summary>
		/// Runs one of the app's queries and gives its rows for the Data spec: [0] "True" with rows,
		/// "False" without, "Error" when the query fails ([1] the message); [1] the row set.
		/// </summary>
		public List<string> Select (string query, string data)
		{
			if (string.IsNullOrWhiteSpace (query))
				return new List<string> { "False", "" };
			List<Dictionary<string, object>> rows;
			try {
				lock (this) {
					using var command = Command (Translate (query), Array.Empty<object> ());
					using var reader = command.ExecuteReader ();
					rows = new List<Dictionary<string, object>> ();
					while (reader.Read ()) {
						var row = new Dictionary<string, object> (StringComparer.OrdinalIgnoreCase);
						for (int i = 0; i < reader.FieldCount; i++) {
							row.TryAdd (reader.GetName (i), reader.IsDBNull (i) ? null : reader.GetValue (i));
							row ["#" + i] = reader.IsDBNull (i) ? null : reader.GetValue (i);
						}
						rows.Add (row);
					}
				}
			} catch (SqliteException e) {
				return new List<string> { "Error", e.Message };
			}
			var spec = Spec (data);
			return new List<string> { rows.Count > 0 ? "True" : "False", string.Join ("[r]", rows.Select (row => RowText (row, spec))) };
		}

		/// <summary>A Data spec "Column|type|Column|type..." as (column, type) pairs.</summary>
		public static List<(string Column, string Type)> Spec (string data)
		{
			var parts = (data ?? "").Split ('|');
			var spec = new List<(string, string)> ();
			for (int i = 0; i + 1 < parts.Length; i += 2)
				spec.Add ((parts [i].Trim (), parts [i + 1].Trim ()));
			return spec;
		}

		/// <summary>
		/// One row as the app reads it: the Data columns in order, found by name (else by position),
		/// joined by "[c]"; int32 as digits, datetime as stored, nstring URL-encoded (Encode).
		/// </summary>
		public static string RowText (Dictionary<string, object> row, List<(string Column, string Type)> spec)
		{
			return string.Join ("[c]", spec.Select ((c, i) => {
				if (!row.TryGetValue (c.Column, out var value))
					row.TryGetValue ("#" + i, out value);
				return Text (value, c.Type);
			}));
		}

		static string Text (object value, string type)
		{
			if (value == null)
				return "";
			string text = Convert.ToString (value, CultureInfo.InvariantCulture);
			switch (type.ToLowerInvariant ()) {
			case "int32":
				return value is double d ? ((long) d).ToString (CultureInfo.InvariantCulture) : text;
			case "nstring":
				return Encode (text);
			default:
				return text;
			}
		}

		/// <summary>
		/// URL-encoding of an nstring value that WebUtility.UrlDecode (and Uri.UnescapeDataString)
		/// turn back into the value: '%', '+', the markup characters, the row and column brackets and
		/// control characters are %XX-escaped; all else (letters, spaces...) stays as it is, so a client
		/// that shows the value without decoding (the tips) shows it plainly.
		/// </summary>
		public static string Encode (string text)
		{
			var result = new StringBuilder ();
			foreach (char c in text) {
				if (c == '%' || c == '+' || c == '<' || c == '>' || c == '&' || c == '[' || c == ']' || c < ' ')
					result.Append ('%').Append (((int) c).ToString ("X2"));
				else
					result.Append (c);
			}
			return result.ToString ();
		}

		/// <summary>A value of a write's Data as its column's type: int32 → integer.</summary>
		public static object Value (string type, string text)
		{
			if (type.Equals ("int32", StringComparison.OrdinalIgnoreCase))
				return long.TryParse (text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0L;
			return text ?? "";
		}

		public static bool IsName (string name) => Regex.IsMatch (name ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$");

		/// <summary>The columns of a table (names without case).</summary>
		public HashSet<string> Columns (string table)
		{
			return new HashSet<string> (Rows ("select name from pragma_table_info(@p0)", table).Select (r => (string) r ["name"]), StringComparer.OrdinalIgnoreCase);
		}

		public static string UrlDecode (string text) => WebUtility.UrlDecode (text ?? "");
	}
}

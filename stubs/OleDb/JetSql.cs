// Part of the stand-in for System.Data.OleDb over the Jet engine (Microsoft.Jet.OLEDB.4.0), which
// Mono lacks: translates the Jet SQL idioms the project sends into SQLite SQL. Only these:
// TOP n, #date# literals, iif/len/left, [alias.column], DELETE FROM t alias, tables of other files (t IN 'file.mdb',
// [MS Access;DATABASE=file;].[t]), the "WITH COMPRESSION" column option, and c = '' (Jet
// compares text without trailing blanks).
// Statements SQLite cannot run at all (SELECT ... INTO, ALTER TABLE ... ADD CONSTRAINT) are
// carried out in JetDdl.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
	/// <summary>
	/// A lexical token of a Jet statement.
	/// </summary>
	internal class JetToken
	{
		public enum Kinds { Space, Word, Number, String, Bracket, Date, Symbol }

		public Kinds Kind;
		public string Text;

		public JetToken(Kinds kind, string text)
		{
			Kind = kind;
			Text = text;
		}

		public bool Is(string word)
		{
			return (Kind == Kinds.Word || Kind == Kinds.Symbol) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The name the token stands for: a word, or a bracketed name without brackets.</summary>
		public string Name
		{
			get { return Kind == Kinds.Bracket ? Text.Substring(1, Text.Length - 2) : Text; }
		}

		public override string ToString()
		{
			return Text;
		}
	}

	/// <summary>
	/// Jet SQL to SQLite SQL.
	/// </summary>
	internal static class JetSql
	{
		/// <summary>
		/// Splits a statement into tokens; whitespace is kept so that the text can be rebuilt.
		/// </summary>
		public static List<JetToken> Tokenize(string sql)
		{
			List<JetToken> tokens = new List<JetToken>();
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				int start = i;
				if (char.IsWhiteSpace(c))
				{
					while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
					tokens.Add(new JetToken(JetToken.Kinds.Space, sql.Substring(start, i - start)));
				}
				else if (c == '\'' || c == '"')
				{
					i++;
					while (i < sql.Length)
					{
						if (sql[i] == c)
						{
							if (i + 1 < sql.Length && sql[i + 1] == c) { i += 2; continue; }
							break;
						}
						i++;
					}
					i = Math.Min(i + 1, sql.Length);
					tokens.Add(new JetToken(JetToken.Kinds.String, sql.Substring(start, i - start)));
				}
				else if (c == '[')
				{
					int end = sql.IndexOf(']', i);
					i = end < 0 ? sql.Length : end + 1;
					tokens.Add(new JetToken(JetToken.Kinds.Bracket, sql.Substring(start, i - start)));
				}
				else if (c == '#' && IsDateLiteralStart(sql, i))
				{
					int end = sql.IndexOf('#', i + 1);
					i = end + 1;
					tokens.Add(new JetToken(JetToken.Kinds.Date, sql.Substring(start, i - start)));
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
				{
					while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.'
						|| ((sql[i] == '+' || sql[i] == '-') && (sql[i - 1] == 'e' || sql[i - 1] == 'E')))) i++;
					tokens.Add(new JetToken(JetToken.Kinds.Number, sql.Substring(start, i - start)));
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '$')
				{
					while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '$')) i++;
					tokens.Add(new JetToken(JetToken.Kinds.Word, sql.Substring(start, i - start)));
				}
				else
				{
					i++;
					if (i < sql.Length && ((c == '<' && (sql[i] == '>' || sql[i] == '=')) || (c == '>' && sql[i] == '=') || (c == '!' && sql[i] == '=')))
						i++;
					tokens.Add(new JetToken(JetToken.Kinds.Symbol, sql.Substring(start, i - start)));
				}
			}
			return tokens;
		}

		/// <summary>A '#' opens a date literal when a closing '#' follows with a date between.</summary>
		private static bool IsDateLiteralStart(string sql, int i)
		{
			int end = sql.IndexOf('#', i + 1);
			if (end < 0)
				return false;
			DateTime d;
			return TryParseJetDate(sql.Substring(i + 1, end - i - 1), out d);
		}

		private static readonly string[] JET_DATE_FORMATS = {
			"M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M/d/yyyy H:m", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy/M/d", "yyyy/M/d H:m:s",
			"M-d-yyyy", "M-d-yyyy H:m:s", "M/d/yy", "H:m:s" };

		/// <summary>Jet date literals are month first (US) or ISO.</summary>
		public static bool TryParseJetDate(string s, out DateTime d)
		{
			return DateTime.TryParseExact(s.Trim(), JET_DATE_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
		}

		/// <summary>The text form in which the SQLite file holds a date (as Mono.Data.Sqlite binds a DateTime).</summary>
		public static string DateText(DateTime d)
		{
			return d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
		}

		public static string Quote(string s)
		{
			return "'" + s.Replace("'", "''") + "'";
		}

		public static string Join(List<JetToken> tokens)
		{
			StringBuilder sb = new StringBuilder();
			foreach (JetToken t in tokens)
				sb.Append(t.Text);
			return sb.ToString();
		}

		/// <summary>
		/// Translates a Jet statement; external databases it names are added to attach
		/// (file name to schema alias) for the caller to ATTACH before running it.
		/// </summary>
		public static string Translate(string sql, Dictionary<string, string> attach)
		{
			List<JetToken> tokens = Tokenize(sql);
			ReplaceExternalTables(tokens, attach);
			SplitQualifiedBrackets(tokens);
			tokens = TranslateScope(tokens);
			RewriteDdl(tokens);
			tokens = DeleteWithAlias(tokens);
			return Join(tokens).TrimEnd();
		}

		/// <summary>
		/// t IN 'file.mdb' and [MS Access;DATABASE=file;].[t] name a table of another .mdb file:
		/// they become alias.[t], the file attached under alias.
		/// </summary>
		private static void ReplaceExternalTables(List<JetToken> tokens, Dictionary<string, string> attach)
		{
			for (int i = 0; i < tokens.Count; i++)
			{
				JetToken t = tokens[i];
				if (t.Is("IN"))
				{
					int prev = PrevNonSpace(tokens, i);
					int next = NextNonSpace(tokens, i);
					if (prev < 0 || next < 0 || tokens[next].Kind != JetToken.Kinds.String)
						continue;
					// INSERT INTO t (columns) IN 'file': the table is before the column list
					int table = prev;
					if (tokens[prev].Is(")"))
					{
						int depth = 0;
						for (table = prev; table >= 0; table--)
						{
							if (tokens[table].Is(")")) depth++;
							else if (tokens[table].Is("(") && --depth == 0) break;
						}
						table = PrevNonSpace(tokens, table);
					}
					if (table >= 0 && (tokens[table].Kind == JetToken.Kinds.Word || tokens[table].Kind == JetToken.Kinds.Bracket))
					{
						string file = Unquote(tokens[next].Text);
						if (file.Length == 0)
							continue;
						string alias = Alias(file, attach);
						tokens[table] = new JetToken(JetToken.Kinds.Word, alias + ".[" + tokens[table].Name + "]");
						tokens.RemoveRange(prev + 1, next - prev);
						i = prev;
					}
				}
				else if (t.Kind == JetToken.Kinds.Bracket && t.Text.IndexOf("DATABASE=", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					string inner = t.Name;
					int p = inner.IndexOf("DATABASE=", StringComparison.OrdinalIgnoreCase) + "DATABASE=".Length;
					int e = inner.IndexOf(';', p);
					string file = e < 0 ? inner.Substring(p) : inner.Substring(p, e - p);
					string alias = Alias(file, attach);
					if (i + 2 < tokens.Count && tokens[i + 1].Is(".") && tokens[i + 2].Kind != JetToken.Kinds.Space)
					{
						tokens[i] = new JetToken(JetToken.Kinds.Word, alias + ".[" + tokens[i + 2].Name + "]");
						tokens.RemoveRange(i + 1, 2);
					}
				}
			}
		}

		/// <summary>Jet reads [ee.col] as column col of ee: [ee].[col].</summary>
		private static void SplitQualifiedBrackets(List<JetToken> tokens)
		{
			for (int i = 0; i < tokens.Count; i++)
			{
				string name = tokens[i].Name;
				int dot = name.IndexOf('.');
				if (tokens[i].Kind == JetToken.Kinds.Bracket && dot > 0 && dot < name.Length - 1 && dot == name.LastIndexOf('.')
					&& name.IndexOfAny(new char[] { ' ', ';', '=' }) < 0)
				{
					tokens[i] = new JetToken(JetToken.Kinds.Word, "[" + name.Substring(0, dot) + "].[" + name.Substring(dot + 1) + "]");
				}
			}
		}

		private static string Alias(string file, Dictionary<string, string> attach)
		{
			string alias;
			if (!attach.TryGetValue(file, out alias))
			{
				alias = "jet_ext" + attach.Count;
				attach.Add(file, alias);
			}
			return alias;
		}

		public static string Unquote(string s)
		{
			return s.Substring(1, s.Length - 2).Replace("''", "'");
		}

		private static int PrevNonSpace(List<JetToken> tokens, int i)
		{
			for (int j = i - 1; j >= 0; j--)
				if (tokens[j].Kind != JetToken.Kinds.Space) return j;
			return -1;
		}

		private static int NextNonSpace(List<JetToken> tokens, int i)
		{
			for (int j = i + 1; j < tokens.Count; j++)
				if (tokens[j].Kind != JetToken.Kinds.Space) return j;
			return -1;
		}

		/// <summary>Index of the ')' that closes the '(' at open.</summary>
		public static int Matching(List<JetToken> tokens, int open)
		{
			int depth = 0;
			for (int j = open; j < tokens.Count; j++)
			{
				if (tokens[j].Is("(")) depth++;
				else if (tokens[j].Is(")") && --depth == 0) return j;
			}
			return tokens.Count - 1;
		}

		/// <summary>
		/// Translates the tokens of one parenthesis level (and, recursively, those inside it).
		/// </summary>
		private static List<JetToken> TranslateScope(List<JetToken> tokens)
		{
			List<JetToken> result = new List<JetToken>();
			string limit = null;
			bool inSet = false;
			for (int i = 0; i < tokens.Count; i++)
			{
				JetToken t = tokens[i];
				int next = NextNonSpace(tokens, i);
				if (t.Kind == JetToken.Kinds.Word && next >= 0 && tokens[next].Is("(") && IsJetFunction(t.Text))
				{
					int close = Matching(tokens, next);
					List<List<JetToken>> args = SplitArgs(tokens.GetRange(next + 1, Math.Max(0, close - next - 1)));
					for (int a = 0; a < args.Count; a++)
						args[a] = TranslateScope(args[a]);
					result.AddRange(Tokenize(Function(t.Text, args)));
					i = close;
				}
				else if (t.Is("("))
				{
					int close = Matching(tokens, i);
					result.Add(t);
					result.AddRange(TranslateScope(tokens.GetRange(i + 1, Math.Max(0, close - i - 1))));
					if (close > i && close < tokens.Count && tokens[close].Is(")"))
						result.Add(tokens[close]);
					i = close;
				}
				else if (t.Is("TOP") && next >= 0 && tokens[next].Kind == JetToken.Kinds.Number && PrevWordIsSelect(result))
				{
					limit = tokens[next].Text;
					i = next;
				}
				else if (t.Kind == JetToken.Kinds.Date)
				{
					DateTime d;
					TryParseJetDate(t.Text.Substring(1, t.Text.Length - 2), out d);
					result.Add(new JetToken(JetToken.Kinds.String, Quote(DateText(d))));
				}
				else if (t.Kind == JetToken.Kinds.String && t.Text == "''" && !inSet && CompareOperandStart(result) >= 0)
				{
					// Jet compares text without its trailing blanks (' ' = ''): c = '' -> rtrim(c) = ''
					int start = CompareOperandStart(result);
					result.Insert(start, new JetToken(JetToken.Kinds.Word, "rtrim"));
					result.Insert(start + 1, new JetToken(JetToken.Kinds.Symbol, "("));
					int op = PrevNonSpace(result, result.Count);
					int end = PrevNonSpace(result, op);
					result.Insert(end + 1, new JetToken(JetToken.Kinds.Symbol, ")"));
					result.Add(t);
				}
				else if (t.Is("SET"))
				{
					inSet = true;
					result.Add(t);
				}
				else if (t.Is("WHERE"))
				{
					inSet = false;
					result.Add(t);
				}
				else
				{
					result.Add(t);
				}
			}
			if (limit != null)
			{
				while (result.Count > 0 && (result[result.Count - 1].Kind == JetToken.Kinds.Space || result[result.Count - 1].Is(";")))
					result.RemoveAt(result.Count - 1);
				result.Add(new JetToken(JetToken.Kinds.Space, " "));
				result.Add(new JetToken(JetToken.Kinds.Word, "LIMIT"));
				result.Add(new JetToken(JetToken.Kinds.Space, " "));
				result.Add(new JetToken(JetToken.Kinds.Number, limit));
			}
			return result;
		}

		/// <summary>
		/// Where result ends with "column =" or "column &lt;&gt;" (column: name or table.name),
		/// the index of the column's first token; else -1.
		/// </summary>
		private static int CompareOperandStart(List<JetToken> result)
		{
			int op = PrevNonSpace(result, result.Count);
			if (op < 0 || !(result[op].Is("=") || result[op].Is("<>")))
				return -1;
			int name = PrevNonSpace(result, op);
			if (name < 0 || (result[name].Kind != JetToken.Kinds.Word && result[name].Kind != JetToken.Kinds.Bracket) || IsKeyword(result[name]))
				return -1;
			if (name >= 2 && result[name - 1].Is(".") && (result[name - 2].Kind == JetToken.Kinds.Word || result[name - 2].Kind == JetToken.Kinds.Bracket))
				return name - 2;
			return name;
		}

		private static bool IsKeyword(JetToken t)
		{
			return t.Is("AND") || t.Is("OR") || t.Is("NOT") || t.Is("WHERE") || t.Is("ON") || t.Is("SELECT") || t.Is("CASE") || t.Is("WHEN");
		}

		private static bool PrevWordIsSelect(List<JetToken> result)
		{
			return PrevWordIs(result, "SELECT") || PrevWordIs(result, "DISTINCT");
		}

		private static bool PrevWordIs(List<JetToken> result, string word)
		{
			int p = result.Count;
			int j = PrevNonSpace(result, p);
			return j >= 0 && result[j].Is(word);
		}

		private static List<List<JetToken>> SplitArgs(List<JetToken> tokens)
		{
			List<List<JetToken>> args = new List<List<JetToken>>();
			List<JetToken> cur = new List<JetToken>();
			int depth = 0;
			foreach (JetToken t in tokens)
			{
				if (t.Is("(")) depth++;
				else if (t.Is(")")) depth--;
				if (depth == 0 && t.Is(","))
				{
					args.Add(cur);
					cur = new List<JetToken>();
				}
				else
				{
					cur.Add(t);
				}
			}
			if (cur.Count > 0 || args.Count > 0)
				args.Add(cur);
			return args;
		}

		private static readonly string[] JET_FUNCTIONS = { "iif", "len", "left" };

		private static bool IsJetFunction(string name)
		{
			return Array.IndexOf(JET_FUNCTIONS, name.ToLowerInvariant()) >= 0;
		}

		/// <summary>The SQLite form of a Jet function call with its (translated) arguments.</summary>
		private static string Function(string name, List<List<JetToken>> argTokens)
		{
			List<string> a = new List<string>();
			foreach (List<JetToken> arg in argTokens)
				a.Add(Join(arg).Trim());
			switch (name.ToLowerInvariant())
			{
				case "iif":
					return "(CASE WHEN " + a[0] + " THEN " + a[1] + " ELSE " + a[2] + " END)";
				case "len":
					return "length(" + a[0] + ")";
				case "left":
					return "substr(" + a[0] + ", 1, " + a[1] + ")";
			}
			return name + "(" + string.Join(", ", a.ToArray()) + ")";
		}

		/// <summary>
		/// DELETE FROM t [AS] a WHERE c (SQLite's DELETE takes no alias) ->
		/// DELETE FROM t WHERE rowid IN (SELECT a.rowid FROM t a WHERE c).
		/// </summary>
		private static List<JetToken> DeleteWithAlias(List<JetToken> tokens)
		{
			List<int> w = new List<int>();
			for (int i = 0; i < tokens.Count && w.Count < 6; i++)
				if (tokens[i].Kind != JetToken.Kinds.Space) w.Add(i);
			if (w.Count < 5 || !tokens[w[0]].Is("DELETE") || !tokens[w[1]].Is("FROM"))
				return tokens;
			int alias = tokens[w[3]].Is("AS") ? 4 : 3;
			if (alias >= w.Count || tokens[w[alias]].Kind != JetToken.Kinds.Word || tokens[w[alias]].Is("WHERE")
				|| !(alias + 1 < w.Count ? tokens[w[alias + 1]].Is("WHERE") : false))
				return tokens;
			string table = tokens[w[2]].Text;
			string a = tokens[w[alias]].Text;
			List<JetToken> result = Tokenize("DELETE FROM " + table + " WHERE rowid IN (SELECT " + a + ".rowid FROM " + table + " " + a + " ");
			result.AddRange(tokens.GetRange(w[alias + 1], tokens.Count - w[alias + 1]));
			result.Add(new JetToken(JetToken.Kinds.Symbol, ")"));
			return result;
		}

		/// <summary>
		/// CREATE TABLE / ALTER TABLE ADD: drops Jet's WITH COMPRESSION column option.
		/// </summary>
		private static void RewriteDdl(List<JetToken> tokens)
		{
			int first = NextNonSpace(tokens, -1);
			if (first < 0)
				return;
			if (tokens[first].Is("CREATE") || tokens[first].Is("ALTER"))
			{
				for (int i = 0; i < tokens.Count; i++)
				{
					int next = NextNonSpace(tokens, i);
					if (tokens[i].Is("WITH") && next >= 0 && tokens[next].Is("COMPRESSION"))
					{
						tokens.RemoveRange(i, next - i + 1);
						i--;
					}
				}
			}
		}
	}
}

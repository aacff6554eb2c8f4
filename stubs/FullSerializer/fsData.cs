// Stands in for the graph framework's serializer: the JSON value, its printer and a small parser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ParadoxNotion.Serialization.FullSerializer
{
	/// <summary>
	/// This stub has no Int64 kind, unlike FullSerializer, which keeps whole numbers as Int64; here
	/// every number is held as a double.
	/// </summary>
	public enum fsDataType { Null, Boolean, Double, String, Array, Object }

	// A JSON value: null, bool, number, string, list or dictionary.
	public sealed class fsData
	{
		private readonly object _value;

		public static readonly fsData Null = new fsData();

		public fsData() { }
		public fsData(bool value) { _value = value; }
		public fsData(double value) { _value = value; }
		public fsData(string value) { _value = value; }
		public fsData(List<fsData> value) { _value = value; }
		public fsData(Dictionary<string, fsData> value) { _value = value; }

		public fsDataType Type
		{
			get
			{
				if (_value == null) return fsDataType.Null;
				if (_value is bool) return fsDataType.Boolean;
				if (_value is double) return fsDataType.Double;
				if (_value is string) return fsDataType.String;
				return _value is List<fsData> ? fsDataType.Array : fsDataType.Object;
			}
		}

		public bool IsNull { get { return _value == null; } }
		public bool IsBool { get { return _value is bool; } }
		public bool IsDouble { get { return _value is double; } }
		public bool IsString { get { return _value is string; } }
		public bool IsList { get { return _value is List<fsData>; } }
		public bool IsDictionary { get { return _value is Dictionary<string, fsData>; } }

		public bool AsBool { get { return (bool)_value; } }
		public double AsDouble { get { return (double)_value; } }
		public string AsString { get { return (string)_value; } }
		public List<fsData> AsList { get { return (List<fsData>)_value; } }
		public Dictionary<string, fsData> AsDictionary { get { return (Dictionary<string, fsData>)_value; } }

		public static fsData CreateList() { return new fsData(new List<fsData>()); }

		// Compact JSON text.
		public override string ToString()
		{
			var sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		private void Write(StringBuilder sb)
		{
			switch (Type)
			{
				case fsDataType.Null: sb.Append("null"); break;
				case fsDataType.Boolean: sb.Append(AsBool ? "true" : "false"); break;
				case fsDataType.Double: sb.Append(AsDouble.ToString("R", CultureInfo.InvariantCulture)); break;
				case fsDataType.String: WriteString(sb, AsString); break;
				case fsDataType.Array:
					sb.Append('[');
					for (int i = 0; i < AsList.Count; i++)
					{
						if (i > 0) sb.Append(',');
						AsList[i].Write(sb);
					}
					sb.Append(']');
					break;
				default:
					sb.Append('{');
					bool first = true;
					foreach (var pair in AsDictionary)
					{
						if (!first) sb.Append(',');
						first = false;
						WriteString(sb, pair.Key);
						sb.Append(':');
						pair.Value.Write(sb);
					}
					sb.Append('}');
					break;
			}
		}

		private static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}

	// Reads JSON text into fsData.
	public static class fsJsonParser
	{
		public static fsResult Parse(string input, out fsData data)
		{
			int pos = 0;
			try
			{
				data = ParseValue(input, ref pos);
				SkipSpace(input, ref pos);
				if (pos != input.Length) throw new FormatException("unexpected '" + input[pos] + "'");
				return fsResult.Success;
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
			{
				data = null;
				return fsResult.Fail("Bad JSON at " + pos + ": " + e.Message);
			}
		}

		private static void SkipSpace(string s, ref int pos)
		{
			while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
		}

		private static void Expect(string s, ref int pos, char c)
		{
			SkipSpace(s, ref pos);
			if (s[pos] != c) throw new FormatException("expected '" + c + "'");
			pos++;
		}

		private static fsData ParseValue(string s, ref int pos)
		{
			SkipSpace(s, ref pos);
			char c = s[pos];
			if (c == '"') return new fsData(ParseString(s, ref pos));
			if (c == '{')
			{
				var dict = new Dictionary<string, fsData>();
				pos++;
				SkipSpace(s, ref pos);
				if (s[pos] == '}') { pos++; return new fsData(dict); }
				do
				{
					SkipSpace(s, ref pos);
					string key = ParseString(s, ref pos);
					Expect(s, ref pos, ':');
					dict[key] = ParseValue(s, ref pos);
					SkipSpace(s, ref pos);
				} while (s[pos++] == ',');
				if (s[pos - 1] != '}') throw new FormatException("expected '}'");
				return new fsData(dict);
			}
			if (c == '[')
			{
				var list = new List<fsData>();
				pos++;
				SkipSpace(s, ref pos);
				if (s[pos] == ']') { pos++; return new fsData(list); }
				do
				{
					list.Add(ParseValue(s, ref pos));
					SkipSpace(s, ref pos);
				} while (s[pos++] == ',');
				if (s[pos - 1] != ']') throw new FormatException("expected ']'");
				return new fsData(list);
			}
			int start = pos;
			while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '-' || s[pos] == '+' || s[pos] == '.')) pos++;
			string word = s.Substring(start, pos - start);
			if (word == "null") return fsData.Null;
			if (word == "true") return new fsData(true);
			if (word == "false") return new fsData(false);
			double number;
			if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return new fsData(number);
			pos = start;
			throw new FormatException("unexpected '" + c + "'");
		}

		private static string ParseString(string s, ref int pos)
		{
			if (s[pos] != '"') throw new FormatException("expected '\"'");
			var sb = new StringBuilder();
			for (pos++; s[pos] != '"'; pos++)
			{
				char c = s[pos];
				if (c != '\\') { sb.Append(c); continue; }
				c = s[++pos];
				switch (c)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u': sb.Append((char)int.Parse(s.Substring(pos + 1, 4), NumberStyles.HexNumber)); pos += 4; break;
					default: sb.Append(c); break;
				}
			}
			pos++;
			return sb.ToString();
		}
	}
}

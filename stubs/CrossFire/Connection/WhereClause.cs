// Stand-in for the host framework: the small where-clause language the suite's finds are written
// in ("PanelID=? and ZoneNumber=?", "GUID = ?", "(A = ? OR B = ?)", "Template = 0", "" = all),
// evaluated against one stored object's values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>Parses and evaluates a where clause: column op value joined by AND / OR, with
    /// parentheses; op is =, &lt;&gt;, !=, &lt;, &gt;, &lt;=, &gt;=; value is ?, a number, 'text',
    /// true/false or null. Columns are matched without regard to case.</summary>
    internal sealed partial class WhereClause
    {
        private static readonly Regex TokenPattern = new Regex(@"\s*(\(|\)|<>|!=|<=|>=|=|<|>|\?|'(?:[^']|'')*'|-?\d+(?:\.\d+)?|[A-Za-z_][A-Za-z0-9_.]*)", RegexOptions.Compiled);

        private readonly List<string> _tokens = new List<string>();
        private readonly object[] _args;
        private int _pos;
        private int _argIndex;
        private Func<string, object> _column;

        private WhereClause(string clause, object[] args)
        {
            _args = args ?? new object[0];
            int index = 0;
            clause = clause ?? "";
            while (index < clause.Length)
            {
                if (char.IsWhiteSpace(clause[index])) { index++; continue; }
                Match m = TokenPattern.Match(clause, index);
                if (!m.Success || m.Index != index)
                    throw new ArgumentException("Where clause not understood at: " + clause.Substring(index));
                _tokens.Add(m.Groups[1].Value);
                index += m.Length;
            }
        }

        /// <summary>True when the values (read through column) satisfy the clause; an empty clause matches all.</summary>
        public static bool Matches(string clause, object[] args, Func<string, object> column)
        {
            var w = new WhereClause(clause, args) { _column = column };
            if (w._tokens.Count == 0)
                return true;
            return w.Expression();
        }

        private string Peek { get { return _pos < _tokens.Count ? _tokens[_pos] : null; } }

        private bool Expression()
        {
            bool result = Term();
            while (string.Equals(Peek, "or", StringComparison.OrdinalIgnoreCase))
            {
                _pos++;
                if (Peek == null || Peek == ")")
                    break;
                bool right = Term();
                result = result || right;
            }
            return result;
        }

        private bool Term()
        {
            bool result = Factor();
            while (string.Equals(Peek, "and", StringComparison.OrdinalIgnoreCase))
            {
                _pos++;
                bool right = Factor();
                result = result && right;
            }
            return result;
        }

        private bool Factor()
        {
            if (Peek == "(")
            {
                _pos++;
                bool inner = Expression();
                if (Peek == ")")
                    _pos++;
                return inner;
            }
            if (string.Equals(Peek, "not", StringComparison.OrdinalIgnoreCase))
            {
                _pos++;
                return !Factor();
            }
            string column = Next();
            string op = Next();
            object value = Value();
            return Compare(_column(column), op, value);
        }

        private string Next()
        {
            if (_pos >= _tokens.Count)
                throw new ArgumentException("Where clause ends too early.");
            return _tokens[_pos++];
        }

        private object Value()
        {
            string token = Next();
            if (token == "?")
                return _argIndex < _args.Length ? _args[_argIndex++] : null;
            if (token.StartsWith("'"))
                return token.Substring(1, token.Length - 2).Replace("''", "'");
            if (string.Equals(token, "null", StringComparison.OrdinalIgnoreCase))
                return null;
            if (string.Equals(token, "true", StringComparison.OrdinalIgnoreCase))
                return true;
            if (string.Equals(token, "false", StringComparison.OrdinalIgnoreCase))
                return false;
            return decimal.Parse(token, CultureInfo.InvariantCulture);
        }

        private static bool Compare(object left, string op, object right)
        {
            int? order = Order(left, right);
            switch (op)
            {
                case "=": return order == 0;
                case "<>":
                case "!=": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                case ">=": return order >= 0;
                default: throw new ArgumentException("Unknown operator in where clause: " + op);
            }
        }

        /// <summary>Compares two values the way the store keeps them: enums and numbers as numbers,
        /// bool against a number as 0/1, text without regard to case. Null only equals null.</summary>
        internal static int? Order(object left, object right)
        {
            if (left == null || right == null)
                return left == null && right == null ? 0 : (int?)null;
            if (left is bool || right is bool)
            {
                bool? a = AsBool(left), b = AsBool(right);
                return a.HasValue && b.HasValue ? a.Value.CompareTo(b.Value) : (int?)null;
            }
            decimal da, db;
            if (AsNumber(left, out da) && AsNumber(right, out db))
                return da.CompareTo(db);
            if (left is DateTime || right is DateTime)
            {
                try { return Convert.ToDateTime(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDateTime(right, CultureInfo.InvariantCulture)); }
                catch (FormatException) { return null; }
            }
            return string.Compare(Text(left), Text(right), StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(object value)
        {
            var bytes = value as byte[];
            return bytes != null ? Convert.ToBase64String(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool? AsBool(object value)
        {
            if (value is bool)
                return (bool)value;
            decimal d;
            if (AsNumber(value, out d))
                return d != 0;
            bool b;
            return bool.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out b) ? b : (bool?)null;
        }

        private static bool AsNumber(object value, out decimal number)
        {
            number = 0;
            if (value is Enum)
            {
                number = Convert.ToDecimal(Convert.ToInt64(value));
                return true;
            }
            if (value is string || value is bool || value is DateTime || value is Guid || value is byte[])
            {
                return value is string && decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.InvariantCulture, out number);
            }
            if (value is IConvertible)
            {
                try { number = Convert.ToDecimal(value, CultureInfo.InvariantCulture); return true; }
                catch (Exception) { return false; }
            }
            return false;
        }
    }
}

/*
 * Builds filter trees from the factory methods and renders them in ToSql. ToSql adds each value as
 * a numbered parameter to the command it will run on, and an And node wraps its parts in
 * parentheses, nesting to any depth.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace BdCore.Core
{
    /// <summary>
    /// A filter on a table's columns, turned into a parameterised SQL condition.
    /// Column names are matched case-insensitively, as SQLite does.
    /// </summary>
    public class Where
    {
        private readonly string column;
        private readonly string op;
        private readonly object value;
        private readonly Where[] parts;

        /// <summary>
        /// A leaf carries a column, an operator and a value; an And node carries only its parts.
        /// </summary>
        private Where(string column, string op, object value, Where[] parts)
        {
            this.column = column;
            this.op = op;
            this.value = value;
            this.parts = parts;
        }

        public static Where Equal(string column, object value)
        {
            return new Where(column, "=", value, null);
        }

        public static Where Like(string column, string value)
        {
            return new Where(column, "LIKE", value, null);
        }

        public static Where GreaterOrEqual(string column, object value)
        {
            return new Where(column, ">=", value, null);
        }

        public static Where LessOrEqual(string column, object value)
        {
            return new Where(column, "<=", value, null);
        }

        public static Where And(params Where[] parts)
        {
            return new Where(null, "AND", null, parts);
        }

        internal string ToSql(SQLiteCommand cmd)
        {
            // On a fresh command, And(Equal("a", 1), Like("b", "x%")) gives ("a" = @w0 AND "b"
            // LIKE @w1).
            if (parts != null)
            {
                return "(" + string.Join(" AND ", parts.Select(p => p.ToSql(cmd))) + ")";
            }
            // SQL "= NULL" never matches, so Equal with null is written as IS NULL and binds no
            // parameter.
            if (value == null && op == "=")
            {
                return "\"" + column + "\" IS NULL";
            }
            // Naming each parameter by the command's current count keeps names unique across
            // nested parts and any parameters already on the command.
            var name = "@w" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(name, value);
            // Only the value is a parameter; the column name goes into the text as given, in
            // quotes.
            return "\"" + column + "\" " + op + " " + name;
        }
    }
}

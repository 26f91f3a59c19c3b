using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BdCore.Core
{
    /// <summary>
    /// The program's one SQLite database, a file beside the program. Every table adapter, raw
    /// statement and transaction shares one connection and runs under Sync, so worker threads,
    /// timers and the UI thread take turns. On first use it creates a table for each
    /// [Table] model that the file does not hold yet, so a new user starts with an empty database.
    /// </summary>
    internal static class Database
    {
        internal static readonly object Sync = new object();
        private static SQLiteConnection connection;

        internal static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BdV2.db"); }
        }

        internal static SQLiteConnection Connection
        {
            get
            {
                lock (Sync)
                {
                    if (connection == null)
                    {
                        var conn = new SQLiteConnection("Data Source=" + FilePath);
                        conn.Open();
                        foreach (var type in typeof(Database).Assembly.GetTypes().Where(t => t.GetCustomAttribute<TableAttribute>() != null))
                        {
                            using (var cmd = new SQLiteCommand(CreateTableSql(type), conn))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        connection = conn;
                    }
                    return connection;
                }
            }
        }

        internal static string TableName(Type type)
        {
            return type.GetCustomAttribute<TableAttribute>().Name;
        }

        internal static PropertyInfo[] Columns(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToArray();
        }

        internal static PropertyInfo Key(Type type)
        {
            return Columns(type).FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>() != null);
        }

        internal static bool IsIdentity(PropertyInfo key)
        {
            return key != null && (key.PropertyType == typeof(int) || key.PropertyType == typeof(long));
        }

        private static string CreateTableSql(Type type)
        {
            var key = Key(type);
            var sql = new StringBuilder("CREATE TABLE IF NOT EXISTS \"" + TableName(type) + "\" (");
            sql.Append(string.Join(", ", Columns(type).Select(p => "\"" + p.Name + "\" " + (p == key && IsIdentity(key) ? "INTEGER PRIMARY KEY" : ColumnType(p.PropertyType) + (p == key ? " PRIMARY KEY" : "")))));
            return sql.Append(")").ToString();
        }

        /// <summary>
        /// The declared type decides how System.Data.SQLite reads a column back, e.g. DATETIME as DateTime.
        /// </summary>
        private static string ColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(int) || type == typeof(long) || type == typeof(bool)) return "INTEGER";
            if (type == typeof(double) || type == typeof(float)) return "REAL";
            if (type == typeof(decimal)) return "DECIMAL";
            if (type == typeof(DateTime)) return "DATETIME";
            return "TEXT";
        }

        /// <summary>
        /// A database value turned into a property's type: NULL becomes the type's default.
        /// </summary>
        internal static object ToPropertyType(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (target != typeof(string) && value is string && ((string)value).Length == 0))
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value)) return value;
            if (target == typeof(string))
            {
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (target == typeof(DateTime)) return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}

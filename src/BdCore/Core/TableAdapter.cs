/*
 * Maps a [Table] model onto its SQLite table by reflection. TableAdapter writes rows with one
 * upsert per entity and deletes by a Where filter. TableQuery builds a SELECT from a Where, an
 * order and a page, and turns each row back into a T through Database.ToPropertyType. Every
 * command runs under Database.Sync on the shared connection, and a query reads all its rows before
 * the lock is let go. The table name, columns and key are read once per model type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace BdCore.Core
{
    /// <summary>
    /// Reads and writes the table of one model: a row per T, a column per property.
    /// </summary>
    public class TableAdapter<T> : IDisposable where T : class, new()
    {
        private static readonly string Table = Database.TableName(typeof(T));
        private static readonly PropertyInfo[] Columns = Database.Columns(typeof(T));
        /// <summary>
        /// Null when no property has [Key]; rows are then only inserted, never matched for update.
        /// </summary>
        private static readonly PropertyInfo Key = Database.Key(typeof(T));

        /// <summary>
        /// The arguments are not used; each call gives a new adapter.
        /// </summary>
        public static TableAdapter<T> Open(params object[] args)
        {
            return new TableAdapter<T>();
        }

        public TableQuery<T> Select()
        {
            return new TableQuery<T>();
        }

        public int Delete(Where where)
        {
            lock (Database.Sync)
            {
                using (var cmd = new SQLiteCommand(Database.Connection))
                {
                    // ToSql adds its values as parameters on this same command, so the condition
                    // is built against cmd before it runs.
                    cmd.CommandText = "DELETE FROM \"" + Table + "\" WHERE " + where.ToSql(cmd);
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts each row, or updates the row with the same key. A row whose number key is 0
        /// gets a new id, which is set on the row. Returns the key of the last row written,
        /// or its row number where the key is not a number.
        /// </summary>
        public long CreateUpdate(params object[] entities)
        {
            long id = 0;
            lock (Database.Sync)
            {
                // The foreach casts each argument to T, so an argument of another type throws
                // InvalidCastException. Each row is written on its own, without a transaction, so
                // rows before a failing one stay written. Empty input returns 0.
                foreach (T entity in entities)
                {
                    id = Write(entity);
                }
            }
            return id;
        }

        public void InsertBatch(List<T> list)
        {
            lock (Database.Sync)
            {
                // One transaction for the whole list: if any Write throws, the transaction is
                // disposed uncommitted and none of the list is kept.
                using (var tran = Database.Connection.BeginTransaction())
                {
                    foreach (var entity in list)
                    {
                        Write(entity);
                    }
                    tran.Commit();
                }
            }
        }

        private static long Write(T entity)
        {
            var conn = Database.Connection;
            // An int or long key of 0 means a new row. The key column is left out so that SQLite
            // gives it the next rowid, since INTEGER PRIMARY KEY makes the key the rowid.
            var newId = Database.IsIdentity(Key) && Convert.ToInt64(Key.GetValue(entity)) == 0;
            var columns = newId ? Columns.Where(p => p != Key).ToArray() : Columns;
            using (var cmd = new SQLiteCommand(conn))
            {
                cmd.CommandText = "INSERT INTO \"" + Table + "\" (" + string.Join(", ", columns.Select(p => "\"" + p.Name + "\""))
                    + ") VALUES (" + string.Join(", ", columns.Select((p, i) => "@p" + i)) + ")";
                // With a key already set, a clash on it updates every other column from the values
                // just offered (excluded). For example, writing Keywordid "k1" twice leaves one
                // row holding the second ShowWord.
                if (Key != null && !newId)
                {
                    cmd.CommandText += " ON CONFLICT(\"" + Key.Name + "\") DO UPDATE SET "
                        + string.Join(", ", columns.Where(p => p != Key).Select(p => "\"" + p.Name + "\" = excluded.\"" + p.Name + "\""));
                }
                for (int i = 0; i < columns.Length; i++)
                {
                    // Parameters are numbered by position in columns, matching the @p names in
                    // VALUES.
                    cmd.Parameters.AddWithValue("@p" + i, columns[i].GetValue(entity));
                }
                cmd.ExecuteNonQuery();
                if (newId)
                {
                    // If LastInsertRowId is 42, the entity's key becomes 42. For an int key, an id
                    // above int.MaxValue makes Convert.ChangeType throw OverflowException.
                    Key.SetValue(entity, Convert.ChangeType(conn.LastInsertRowId, Key.PropertyType));
                    return conn.LastInsertRowId;
                }
                if (Key == null)
                {
                    return conn.LastInsertRowId;
                }
                if (Database.IsIdentity(Key))
                {
                    return Convert.ToInt64(Key.GetValue(entity));
                }
                // A text key such as AddedKeyword.Keywordid is not the rowid, so the row number is
                // looked up by key. This holds whether the row was inserted or updated.
                cmd.CommandText = "SELECT rowid FROM \"" + Table + "\" WHERE \"" + Key.Name + "\" = @k";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@k", Key.GetValue(entity));
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The connection is shared and stays open, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A query on one table; it runs when it is enumerated.
    /// </summary>
    public class TableQuery<T> : IEnumerable<T> where T : class, new()
    {
        private Where where;
        private string orderBy;
        private string limit;

        /// <summary>
        /// Replaces any earlier condition; combine several with Where.And.
        /// </summary>
        public TableQuery<T> Where(Where condition)
        {
            where = condition;
            return this;
        }

        public TableQuery<T> OrderBy<TKey>(Expression<Func<T, TKey>> key, bool descending = false)
        {
            // When TKey is object, a value-type property arrives wrapped in a Convert node, which
            // is stripped to reach the member access. Anything but a plain property access throws
            // InvalidCastException.
            var body = key.Body is UnaryExpression ? ((UnaryExpression)key.Body).Operand : key.Body;
            // Keeps one ordering; a later call replaces it.
            orderBy = " ORDER BY \"" + ((MemberExpression)body).Member.Name + "\"" + (descending ? " DESC" : "");
            return this;
        }

        /// <summary>
        /// The page numbered from 0 of the given size.
        /// </summary>
        public TableQuery<T> TakePage(int page, int size)
        {
            // Page 2 of size 20 gives LIMIT 20 OFFSET 40, which is rows 41 to 60.
            limit = " LIMIT " + size + " OFFSET " + (page * size);
            return this;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // All rows are read into this list under the lock, so the caller enumerates without
            // holding the database. Each new enumeration runs the query again.
            var rows = new List<T>();
            lock (Database.Sync)
            {
                using (var cmd = new SQLiteCommand(Database.Connection))
                {
                    cmd.CommandText = "SELECT * FROM \"" + Database.TableName(typeof(T)) + "\""
                        + (where == null ? "" : " WHERE " + where.ToSql(cmd)) + orderBy + limit;
                    using (var reader = cmd.ExecuteReader())
                    {
                        var columns = Database.Columns(typeof(T));
                        while (reader.Read())
                        {
                            var row = new T();
                            foreach (var p in columns)
                            {
                                // Columns are read by property name; a NULL becomes the property
                                // type's default through ToPropertyType.
                                p.SetValue(row, Database.ToPropertyType(reader[p.Name], p.PropertyType));
                            }
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

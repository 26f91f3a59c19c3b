/*
 * Runs hand-written SQL on the shared connection under Database.Sync. It hands back rows as a
 * DataTable, a count of changed rows, or dynamic objects. ExecuteDynamic builds on
 * ExecuteDataTable, so all of its rows are read before any is yielded.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Dynamic;

namespace BdCore.Core
{
    /// <summary>
    /// Raw SQL on the program's database.
    /// </summary>
    public class DirectSql
    {
        public DataTable ExecuteDataTable(string sql, params SQLiteParameter[] parameters)
        {
            var table = new DataTable();
            lock (Database.Sync)
            {
                using (var cmd = new SQLiteCommand(sql, Database.Connection))
                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    // A call with no extra arguments passes an empty array; an explicit null array
                    // is skipped.
                    if (parameters != null) cmd.Parameters.AddRange(parameters);
                    adapter.Fill(table);
                }
            }
            return table;
        }

        public int Execute(string sql)
        {
            lock (Database.Sync)
            {
                using (var cmd = new SQLiteCommand(sql, Database.Connection))
                {
                    // The count is what ExecuteNonQuery reports: the rows the statement changed.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// One object a row, its columns as members; the query runs each time the result is enumerated.
        /// </summary>
        public IEnumerable<dynamic> ExecuteDynamic(string sql)
        {
            // The lock is let go once the table is filled, so caller code between items runs
            // without holding the database.
            foreach (DataRow row in ExecuteDataTable(sql).Rows)
            {
                IDictionary<string, object> item = new ExpandoObject();
                foreach (DataColumn column in row.Table.Columns)
                {
                    // Values are copied as stored, so a NULL column comes through as DBNull.Value,
                    // not null.
                    item[column.ColumnName] = row[column];
                }
                yield return item;
            }
        }
    }
}

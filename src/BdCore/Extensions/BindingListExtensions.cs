/*
 * Turns query results and DataTables into BindingLists for data binding. DataTable cells are
 * converted with the same rule the table queries use.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using BdCore.Core;

namespace BdCore.Extensions
{
    public static class BindingListExtensions
    {
        public static BindingList<T> ToBindingList<T>(this IEnumerable<T> list)
        {
            // Copied into a new List because BindingList wraps the list it is given; the source is
            // enumerated once and left unchanged.
            return new BindingList<T>(new List<T>(list));
        }

        /// <summary>
        /// A row a T; each column fills the property of the same name, whatever its case.
        /// </summary>
        public static BindingList<T> DatatableToBindingList<T>(this DataTable table) where T : new()
        {
            var list = new BindingList<T>();
            var properties = typeof(T).GetProperties();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var p in properties)
                {
                    var column = table.Columns[p.Name];
                    // Properties with no matching column, or no setter, keep the value new T()
                    // gave them.
                    if (column != null && p.CanWrite)
                    {
                        p.SetValue(item, Database.ToPropertyType(row[column], p.PropertyType));
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}

/*
 * Helpers for ADO.NET data: AsDynamic copies a DataRow into an ExpandoObject keyed by column name.
 * The null checks treat a missing column or a DBNull cell as absent, and a null table or
 * collection or one with zero rows as empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Dynamic;

namespace CysaRio.Helpers
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// the row's columns as members of a dynamic object; DBNull becomes null
        /// </summary>
        public static dynamic AsDynamic(this DataRow row)
        {
            IDictionary<string, object> item = new ExpandoObject();
            foreach (DataColumn column in row.Table.Columns)
                item[column.ColumnName] = row.IsNull(column) ? null : row[column];
            return item;
        }

        public static bool IsNullOrMissing(this DataRow row, string column)
        {
            // Contains is checked first because DataRow.IsNull throws on an unknown column name,
            // so a missing column reads as null instead of failing.
            return !row.Table.Columns.Contains(column) || row.IsNull(column);
        }

        public static bool IsNullOrEmpty(this DataTable table)
        {
            return table == null || table.Rows.Count == 0;
        }

        public static bool IsNullOrEmpty<T>(this ICollection<T> items)
        {
            return items == null || items.Count == 0;
        }
    }
}

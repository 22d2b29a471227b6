// Stand-in for SQL Server: LINQ to SQL's DataContext and Table<T> over one list in memory per entity type.
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace System.Data.Linq {
    public class DataContext {
        public DataContext(string connection) { }
        public Table<T> GetTable<T>() { return Table<T>.Rows; }
        public void SubmitChanges() { }
    }
    public class Table<T> : EnumerableQuery<T> {
        static List<T> list = new List<T>();
        static int lastID;
        internal static readonly Table<T> Rows = new Table<T>();
        Table() : base(list) { }
        /// <summary>
        /// Rows are stored and numbered at once; real LINQ to SQL defers inserts to SubmitChanges.
        /// </summary>
        public void InsertOnSubmit(T row) {
            foreach (var property in typeof(T).GetProperties())
                foreach (ColumnAttribute column in property.GetCustomAttributes(typeof(ColumnAttribute), false))
                    if (column.IsDbGenerated) property.SetValue(row, ++lastID, null);
            list.Add(row);
        }
        public void DeleteOnSubmit(T row) { list.Remove(row); }
    }
}

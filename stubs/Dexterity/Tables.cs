// Stand-in of the host's table buffers (part of the runtime stand-in, not the host): rows live in
// memory in the runtime, shared by every buffer of one table.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Dexterity.Bridge
{
    public enum TableError
    {
        NoError,
        EndOfTable
    }

    /// <summary>
    /// A form's buffer of a table. Its position and values are kept in the runtime, so every
    /// object made for the same table and form is the same buffer.
    /// </summary>
    public class TableBuffer
    {
        internal class State
        {
            internal int Position = -1;
            internal Dictionary<string, object> Values = new Dictionary<string, object>();
        }

        private readonly string tableName;
        private readonly State state;

        protected TableBuffer(string tableName, string formName)
        {
            this.tableName = tableName;
            state = Host.Buffer(tableName, formName);
        }

        public TableError GetFirst()
        {
            return Read(0);
        }

        public TableError GetNext()
        {
            return Read(state.Position + 1);
        }

        /// <summary>
        /// Reads the first row to change it; the stand-in holds no locks.
        /// </summary>
        public TableError ChangeFirst()
        {
            return Read(0);
        }

        /// <summary>
        /// Writes the buffer over the row it was read from, or adds it as a new row.
        /// </summary>
        public TableError Save()
        {
            List<Dictionary<string, object>> rows = Host.Table(tableName);
            Dictionary<string, object> row = new Dictionary<string, object>(state.Values);
            if (state.Position >= 0 && state.Position < rows.Count)
            {
                rows[state.Position] = row;
            }
            else
            {
                rows.Add(row);
                state.Position = rows.Count - 1;
            }
            return TableError.NoError;
        }

        public void Clear()
        {
            state.Position = -1;
            state.Values = new Dictionary<string, object>();
        }

        public void Close()
        {
            Clear();
        }

        internal Dictionary<string, object> Values
        {
            get { return state.Values; }
        }

        private TableError Read(int position)
        {
            List<Dictionary<string, object>> rows = Host.Table(tableName);
            if (position >= rows.Count)
            {
                Clear();
                return TableError.EndOfTable;
            }
            state.Position = position;
            state.Values = new Dictionary<string, object>(rows[position]);
            return TableError.NoError;
        }
    }

    public class TableField<T>
    {
        private readonly TableBuffer buffer;
        private readonly string column;

        public TableField(TableBuffer buffer, string column)
        {
            this.buffer = buffer;
            this.column = column;
        }

        public T Value
        {
            get
            {
                object value;
                return buffer.Values.TryGetValue(column, out value) && value != null ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : default(T);
            }
            set { buffer.Values[column] = value; }
        }
    }
}

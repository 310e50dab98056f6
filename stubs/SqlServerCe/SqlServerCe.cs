// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is not served here.
// It holds only the members EVVOLIN calls and hands the work to SQLite (Mono.Data.Sqlite),
// giving the program's SQL the answers SQL Server Compact gives it.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string message, int nativeError) : base(message) { NativeError = nativeError; }

        // 25016: a duplicate value in a unique index (primary key).
        public int NativeError { get; private set; }

        internal static SqlCeException From(SqliteException e)
        {
            return new SqlCeException(e.Message, e.ErrorCode == SQLiteErrorCode.Constraint ? 25016 : 25000 + (int)e.ErrorCode);
        }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            // Only "Data Source" is taken; File Mode and password have no SQLite meaning.
            Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            Inner = new SqliteConnection("Data Source=" + m.Groups[1].Value.Trim() + ";FailIfMissing=True");
        }

        public void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException e) { throw SqlCeException.From(e); }
        }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command) { this.command = command; }

        public void AddWithValue(string parameterName, object value)
        {
            // Dates are kept as sortable text, so they compare in time order and read back as DateTime.
            if (value is DateTime)
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            command.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand inner;
        private readonly string text;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            text = commandText;
            inner = new SqliteCommand(commandText, connection.Inner);
            Parameters = new SqlCeParameterCollection(inner);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        // SQL Server Compact turns a quoted number compared with a numeric parameter into a
        // number; SQLite would compare 0 with '0' as unequal.
        private void Prepare()
        {
            string sql = text;
            foreach (SqliteParameter p in inner.Parameters)
            {
                if (p.Value is string || p.Value is DBNull) continue;
                sql = Regex.Replace(sql, Regex.Escape(p.ParameterName) + @"\s*=\s*'(-?[0-9.]+)'", p.ParameterName + "=$1");
            }
            inner.CommandText = sql;
        }

        public SqlCeDataReader ExecuteReader()
        {
            Prepare();
            try { return new SqlCeDataReader(inner.ExecuteReader()); }
            catch (SqliteException e) { throw SqlCeException.From(e); }
        }

        public int ExecuteNonQuery()
        {
            Prepare();
            try { return inner.ExecuteNonQuery(); }
            catch (SqliteException e) { throw SqlCeException.From(e); }
        }

        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }

        public bool Read() { return inner.Read(); }

        public object this[int i]
        {
            get
            {
                object v = inner.GetValue(i);
                string type = inner.GetDataTypeName(i) ?? "";
                if (v is string && type.ToUpperInvariant().StartsWith("DATETIME"))
                    return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                return v;
            }
        }

        public void Dispose() { inner.Dispose(); }
    }
}

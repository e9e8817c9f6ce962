// Stand-in for the Access OLE DB provider (Jet), which Mono does not have: the System.Data.OleDb
// members that SqlData and the pages call, handing the work on to SQLite through Mono.Data.Sqlite.
// It opens the file after "Data Source=" in the connection string, turns Access's "Select top N ..."
// into "... limit N" and binds the parameters by position, as OleDb does.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        public string ConnectionString { get; set; }
        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }
        public void Open()
        {
            // Each call makes a new SQLite connection from the Data Source value alone. The real
            // OleDbConnection throws when opened while already open.
            Sqlite = new SqliteConnection("Data Source=" + Regex.Match(ConnectionString, "Data Source=([^;]*)").Groups[1].Value);
            Sqlite.Open();
        }
        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
        }
        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbParameter
    {
        public object Value;
        /// <summary>
        /// The name is dropped here; the real class keeps it as ParameterName.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();
        internal SqliteCommand Sqlite()
        {
            string sql = Regex.Replace(CommandText, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "Select $2 limit $1",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Sqlite);
            foreach (OleDbParameter parm in Parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = parm.Value });
            }
            return cmd;
        }
        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Sqlite()) return cmd.ExecuteNonQuery();
        }
        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Sqlite()) return cmd.ExecuteScalar();
        }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Sqlite().ExecuteReader(behavior));
        }
        /// <summary>
        /// Empty here, unlike the real OleDbCommand, which releases its resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Unlike the real OleDbDataReader, this one is not IDisposable, so only Close releases it.
    /// </summary>
    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;
        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }
        public bool HasRows { get { return reader.HasRows; } }
        public bool IsClosed { get { return reader.IsClosed; } }
        public object this[string name] { get { return reader[name]; } }
        public bool Read()
        {
            return reader.Read();
        }
        public void Close()
        {
            reader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public int Fill(DataSet ds)
        {
            return new SqliteDataAdapter(SelectCommand.Sqlite()).Fill(ds);
        }
        public int Fill(DataTable dt)
        {
            return new SqliteDataAdapter(SelectCommand.Sqlite()).Fill(dt);
        }
    }
}

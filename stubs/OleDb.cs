// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which can't be had here, and for
// Mono's System.Data.OleDb, which only throws "OleDb is not implemented". Compiled into the program,
// these types take the place of the framework's. They hand the SQL to SQLite through
// Mono.Data.Sqlite, in the file that the connection string's Data Source names: an Access database
// (made by stubs/ADOX.cs) or, with Extended Properties "Excel ...", a workbook. It carries the Jet
// behaviour that the program relies on: parameters bind by position whatever their names, CREATE
// PROC stores a procedure in the file and CommandType.StoredProcedure runs it, SELECT @@IDENTITY
// gives this connection's last key as an int, dates stored as text in the current culture read
// back as dates, and a sheet written [Name$] is the table Name.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Store;
        internal readonly bool IsExcel;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object properties;
            IsExcel = builder.TryGetValue("Extended Properties", out properties) && ((string)properties).StartsWith("Excel");
            // An Access database must exist already; a workbook is written by its first CREATE TABLE.
            Store = new SqliteConnection("Data Source=" + builder["Data Source"] + (IsExcel ? "" : ";FailIfMissing=True"));
        }

        public void Open()
        {
            try
            {
                Store.Open();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException("Could not find file '" + Store.DataSource + "'.", ex);
            }
        }

        public void Close()
        {
            Store.Close();
        }

        public void Dispose()
        {
            Store.Dispose();
        }
    }

    /// <summary>
    /// Jet binds parameters by position, so the name is not kept.
    /// </summary>
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbDataReader
    {
        private readonly DataTable rows;

        internal OleDbDataReader(DataTable rows)
        {
            this.rows = rows;
        }

        public bool HasRows
        {
            get { return rows.Rows.Count > 0; }
        }
    }

    public class OleDbCommand
    {
        // Procedures are kept in the database file, one row each, with their parameters already
        // turned into @p0, @p1, ... in the order they were declared.
        private const string ProcTable = "MSysProcedures";
        private static readonly Regex CreateProc = new Regex(
            @"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+)\s*(?:\(((?>[^()]+|\((?<d>)|\)(?<-d>))*)\))?\s*AS\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Run(cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Jet's integers are 32-bit, so a whole number that fits comes back as an int.
        /// </summary>
        public object ExecuteScalar()
        {
            object value = Run(cmd => cmd.ExecuteScalar());
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Load());
        }

        internal DataTable Load()
        {
            return Run(cmd =>
            {
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (reader.IsDBNull(i))
                                values[i] = DBNull.Value;
                            else if (table.Columns[i].DataType == typeof(DateTime))
                                values[i] = DateTime.Parse(reader.GetString(i), CultureInfo.CurrentCulture);
                            else
                                values[i] = reader.GetValue(i);
                        }
                        table.Rows.Add(values);
                    }
                    return table;
                }
            });
        }

        private T Run<T>(Func<SqliteCommand, T> run)
        {
            try
            {
                using (SqliteCommand cmd = Connection.Store.CreateCommand())
                {
                    cmd.CommandText = Translate(cmd);
                    for (int i = 0; i < Parameters.Count; i++)
                        cmd.Parameters.AddWithValue("@p" + i, Parameters[i].Value ?? DBNull.Value);
                    return run(cmd);
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        private string Translate(SqliteCommand cmd)
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                cmd.CommandText = "SELECT Body FROM " + ProcTable + " WHERE Name = @name";
                cmd.Parameters.AddWithValue("@name", CommandText);
                object body = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                if (body == null)
                    throw new OleDbException("The Microsoft Jet database engine cannot find the procedure '" + CommandText + "'.", null);
                return (string)body;
            }

            Match proc = CreateProc.Match(CommandText);
            if (proc.Success)
            {
                string body = proc.Groups[3].Value;
                string[] declared = Regex.Split(proc.Groups[2].Value, @",(?![^(]*\))");
                for (int i = 0; i < declared.Length && declared[i].Trim() != ""; i++)
                {
                    string name = declared[i].Trim().Split(' ')[0];
                    body = Regex.Replace(body, @"(?<![\w@])" + Regex.Escape(name) + @"(?!\w)", "@p" + i, RegexOptions.IgnoreCase);
                }
                cmd.Parameters.AddWithValue("@name", proc.Groups[1].Value);
                cmd.Parameters.AddWithValue("@body", body);
                return "CREATE TABLE IF NOT EXISTS " + ProcTable + " (Name TEXT PRIMARY KEY COLLATE NOCASE, Body TEXT); " +
                       "INSERT INTO " + ProcTable + " (Name, Body) VALUES (@name, @body)";
            }

            string sql = CommandText.Replace("@@IDENTITY", "last_insert_rowid()");
            if (Connection.IsExcel)
                sql = Regex.Replace(sql, @"\[(\w+)\$\]", "[$1]");
            int position = 0;
            return Regex.Replace(sql, @"\?", m => "@p" + position++);
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Opens a closed connection for the query and closes it again, as ADO.NET's Fill does.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.Store.State != ConnectionState.Open;
            if (wasClosed)
                connection.Open();
            try
            {
                DataTable table = SelectCommand.Load();
                table.TableName = "Table";
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }
    }
}

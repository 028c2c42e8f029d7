// Stand-in for ADOX (ADO Extensions for DDL and Security), a Windows COM library that can't be had
// here. It carries only the members that Database.CreateMSAccessDatabase calls, and builds the
// database as a SQLite file through Mono.Data.Sqlite: the same store that stubs/OleDb.cs opens.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace ADOX
{
    public enum DataTypeEnum
    {
        adInteger = 3,
        adDate = 7,
        adVarWChar = 202
    }

    public class CatalogClass
    {
        internal SqliteConnection Store;

        public CatalogClass()
        {
            Tables = new Tables(this);
        }

        public Tables Tables { get; private set; }

        /// <summary>
        /// Setting it to null releases the catalog's link to the file.
        /// </summary>
        public object ActiveConnection
        {
            get { return Store; }
            set
            {
                if (value == null && Store != null)
                {
                    Store.Dispose();
                    Store = null;
                }
            }
        }

        /// <summary>
        /// Writes a new, empty database file where the Data Source of the connection string points
        /// and leaves the catalog connected to it.
        /// </summary>
        public object Create(string connectString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectString;
            string fileName = (string)builder["Data Source"];

            SqliteConnection.CreateFile(fileName);
            Store = new SqliteConnection("Data Source=" + fileName);
            Store.Open();
            return Store;
        }

        internal void Execute(string sql)
        {
            using (SqliteCommand cmd = Store.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class Tables
    {
        private readonly CatalogClass catalog;

        internal Tables(CatalogClass catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>
        /// Creates the table with its typed columns. An autoincrement column becomes SQLite's
        /// INTEGER PRIMARY KEY AUTOINCREMENT, the only column that SQLite numbers by itself.
        /// </summary>
        public void Append(object item)
        {
            Table table = (Table)item;
            List<string> columns = new List<string>();
            foreach (Column column in table.Columns)
            {
                string type;
                if ((bool)column.Properties["Autoincrement"].Value == true)
                    type = "INTEGER PRIMARY KEY AUTOINCREMENT";
                else if (column.Type == DataTypeEnum.adVarWChar)
                    type = "VARCHAR(" + column.DefinedSize + ")";
                else if (column.Type == DataTypeEnum.adDate)
                    type = "DATETIME";
                else
                    type = "INTEGER";
                columns.Add("[" + column.Name + "] " + type);
            }
            catalog.Execute("CREATE TABLE [" + table.Name + "] (" + string.Join(", ", columns) + ")");
            table.Catalog = catalog;
        }
    }

    public class Table
    {
        internal CatalogClass Catalog;

        public Table()
        {
            Columns = new Columns();
            Indexes = new Indexes(this);
        }

        public string Name { get; set; }
        public Columns Columns { get; private set; }
        public Indexes Indexes { get; private set; }
    }

    public class TableClass : Table
    {
    }

    public class Column
    {
        public Column()
        {
            Properties = new Dictionary<string, Property>();
            Properties["Autoincrement"] = new Property { Value = false };
        }

        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public int DefinedSize { get; set; }
        public CatalogClass ParentCatalog { get; set; }
        public Dictionary<string, Property> Properties { get; private set; }
    }

    public class Property
    {
        public object Value { get; set; }
    }

    public class Columns : List<Column>
    {
        public void Append(object item, DataTypeEnum type, int definedSize)
        {
            Add(new Column { Name = (string)item, Type = type, DefinedSize = definedSize });
        }
    }

    public class Indexes
    {
        private readonly Table table;

        internal Indexes(Table table)
        {
            this.table = table;
        }

        /// <summary>
        /// Creates the index on a table that is already in the catalog.
        /// </summary>
        public void Append(object item, object columns)
        {
            Index index = (Index)item;
            List<string> names = new List<string>();
            foreach (Column column in index.Columns)
                names.Add("[" + column.Name + "]");
            table.Catalog.Execute("CREATE " + (index.Unique || index.PrimaryKey ? "UNIQUE " : "") + "INDEX [" + index.Name +
                "] ON [" + table.Name + "] (" + string.Join(", ", names) + ")");
        }
    }

    public class Index
    {
        public Index()
        {
            Columns = new Columns();
        }

        public string Name { get; set; }
        public bool Unique { get; set; }
        public bool PrimaryKey { get; set; }
        public Columns Columns { get; private set; }
    }

    public class IndexClass : Index
    {
    }
}

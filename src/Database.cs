/*
 * Stores participant records either in a password-protected Access database through ADOX and Jet
 * OLE DB or in an Excel workbook read as a Jet table. Static fields hold the file names, table
 * name and password, so callers must set them first; the connection-string builders and every
 * query read them. On the Excel path, InsertDataExcel, UpdateDataExcel and ReadInquiryExcel check
 * the file, offer to create it through CreateExcelDatabase, and then run a positional-parameter
 * command, with the first two able to consult CheckIfExistExcelDB. On the Access path,
 * CreateMSAccessDatabase makes the file and table, and CreateMSAccessSP then adds stored queries.
 * Failures are shown in dialogs and returned as false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using ADOX;

namespace VisitorManagementSystem
{
	/// <summary>
	/// Database functions for Access and Excel
	/// </summary>
	public class Database
	{
		/// <summary>
		/// MS Access database name
		/// </summary>
		public static string  DBFileName = "";
		/// <summary>
		/// Participant's database (Excel)
		/// </summary>
        public static string dbNameExcel = "";
		/// <summary>
		/// Database table name
		/// </summary>
		public static string  DBTableName = "";
		/// <summary>
		/// Database Username
		/// </summary>
		public static string  DBUsername = "";
		/// <summary>
		/// Database Password
		/// </summary>
		public static string  DBPassword = "";

		/// <summary>
		/// Stored procedure name - get all
		/// </summary>
		public const string spNameGETALL = "usp_Participants_GETALL";
		/// <summary>
		/// Stored procedure name - add
		/// </summary>
		public const string spNameADD = "usp_Participants_ADD";
		/// <summary>
		/// Stored procedure name - update
		/// </summary>
		public const string spNameUPDATE = "usp_Participants_UPDATE";
		/// <summary>
		/// Stored procedure name - delete
		/// </summary>
		public const string spNameREMOVE = "usp_Participants_REMOVE";
		/// <summary>
		/// Stored procedure name - check if exist
		/// </summary>
		public const string spNameCheckIfExist = "usp_Participants_CHECKIFEXIST";

		/// <summary>
		/// Function to get connection string for Access
		/// </summary>
		/// <returns>Connection string</returns>
		public static string GetConnStringACCESS()
		{
			// Built from the static DBFileName and DBPassword at call time, so both must be set
			// before a connection is created. Example: DBFileName C:\db\a.mdb gives Data
			// Source=C:\db\a.mdb followed by the password property.
			string connString;

			connString = "Provider=Microsoft.Jet.OLEDB.4.0;"+
						 "Data Source="+DBFileName+";Jet OLEDB:Database Password="+DBPassword;

			return connString;
		}

		/// <summary>
		/// Function to get connection string for Excel
		/// </summary>
		/// <returns>Connection string</returns>
        public static string GetConnStringEXCEL(string dbFName)
		{
			// Uses the file passed in rather than dbNameExcel. Excel 8.0 selects the .xls workbook
			// format, and HDR=YES makes Jet read the sheet's first row as column names, which is
			// how queries can refer to columns such as id and inquiry.
			string connString;

			connString = "Provider=Microsoft.Jet.OLEDB.4.0;"+
						 "Data Source="+dbFName+";"+
                         "Extended Properties=\"Excel 8.0;HDR=YES\"";

			return connString;
		}


		/// <summary>
		/// Create an OleDb Connection.
		/// </summary>
		public static OleDbConnection CreateOleDbConnection()
		{
			// Returned unopened; the caller opens it and owns its disposal, as CreateMSAccessSP
			// does with a using block.
			OleDbConnection conn				= new OleDbConnection(GetConnStringACCESS());

			return conn;
		}

		/// <summary>
		/// This function is used to create a new Access database
		/// for RALNONOView.
		/// </summary>
		/// <param name="dbFileName">Database file name</param>
		/// <param name="dbPassword">Database file password (optional)</param>
		public static bool CreateMSAccessDatabase(string dbFileName, string dbPassword)
		{
            // Created before the try so the catch can also clear its ActiveConnection.
            CatalogClass oCatalog				= new CatalogClass();

			try
			{
				// Check if already exist
				if (File.Exists(dbFileName)==true)
				{
					// An existing file is deleted only after the user agrees; declining returns
					// false and leaves the file untouched. The folder check sits in the else
					// branch because an existing file implies its folder exists.
					DialogResult consent	= MessageBox.Show("Database ("+dbFileName+") already exist.\r\n"+
						"Replace it?","Create Database",
						MessageBoxButtons.YesNo,MessageBoxIcon.Question);

					if (consent==DialogResult.Yes)
					{
						File.Delete(dbFileName);
					}
					else
					{
						return false;
					}
				}
				else
				{
					FileInfo fi				= new FileInfo(dbFileName);
					if (Directory.Exists(fi.DirectoryName)==false)
					{
						Directory.CreateDirectory(fi.DirectoryName);
					}
				}

				// For password protected(32-bit) Access 2003/2000 database
                string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                     "Data Source=" + dbFileName + ";Jet OLEDB:Database Password=" + dbPassword +";Jet OLEDB:Engine Type=5";

                // Create writes the new database file with Engine Type=5 and the given password,
                // and leaves the catalog connected to it for the table work below.
                oCatalog.Create(connString);
                // DBTableName must already be set. The text column widths match the VARCHAR sizes
                // in CreateMSAccessSP, e.g. 45 for the company name and 20 for first and last
                // names.
                Table oTable = new TableClass();
                oTable.Name = DBTableName;
                // Create columns in Table
                oTable.Columns.Append("Participant_ID", DataTypeEnum.adInteger, 8);
                oTable.Columns.Append("Participant_CompanyName", DataTypeEnum.adVarWChar, 45);
                oTable.Columns.Append("Participant_FName", DataTypeEnum.adVarWChar, 20);
                oTable.Columns.Append("Participant_LName", DataTypeEnum.adVarWChar, 20);
                oTable.Columns.Append("Participant_Position", DataTypeEnum.adVarWChar, 30);
                oTable.Columns.Append("Participant_TelNo", DataTypeEnum.adVarWChar, 20);
                oTable.Columns.Append("Participant_EmailAdd", DataTypeEnum.adVarWChar, 40);
                oTable.Columns.Append("Participant_Location", DataTypeEnum.adVarWChar, 40);
                oTable.Columns.Append("Participant_CompWebsite", DataTypeEnum.adVarWChar, 40);
                oTable.Columns.Append("Participant_DateTimeRegistered", DataTypeEnum.adDate, 40);

                // Setting ParentCatalog is what lets the provider-specific Autoincrement property
                // be reached on a column not yet appended. Column 0 is Participant_ID, so new rows
                // get their ID from the database.
                oTable.Columns[0].ParentCatalog = oCatalog;
               // Make 0 column autoincrement
                oTable.Columns[0].Properties["Autoincrement"].Value = true;
                // The table is appended to the catalog before its primary key index is added.
                oCatalog.Tables.Append(oTable);

                //Create Primary Key
                ADOX.Index idxPri = new ADOX.IndexClass();
                // The index is named after the column; Unique together with PrimaryKey rejects
                // duplicate Participant_ID values.
                idxPri.Name = ("Participant_ID");
                idxPri.Unique = true;
                idxPri.PrimaryKey = true;
                idxPri.Columns.Append("Participant_ID", DataTypeEnum.adInteger, 8);
                oTable.Indexes.Append(idxPri, null);

                oTable = null;
                //Clean up.
                idxPri = null;
                
                // Clearing ActiveConnection releases the catalog's link to the new file.
                oCatalog.ActiveConnection = null;
                // Blocks the calling thread for two seconds before reporting success.
                Thread.Sleep(2000);

               return true;
			}
			catch (Exception ex)
			{
				// Any failure after Create detaches the catalog and returns false; a file already
				// written stays on disk.
				oCatalog.ActiveConnection = null;
				Common.FuncShowErrorMsg("Unable to create database(Access).",ex.Message,"Create Database");
				return false;
			}
		}

        /// <summary>
        /// This function is used to create a new Excel databse
        /// </summary>
        public static bool CreateExcelDatabase(string dbEXCELFileName)
        {
            
            // The same connection string that GetConnStringEXCEL builds for this file.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                "Data Source=" + dbEXCELFileName + ";" +
                                "Extended Properties=\"Excel 8.0;HDR=YES\"";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                DialogResult consent;

                // Check if already exist
                if (File.Exists(dbEXCELFileName) == true)
                {
                    consent = MessageBox.Show("Database (" + dbEXCELFileName + ") already exist.\r\n" +
                        "Replace it?", "Create Database",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (consent == DialogResult.Yes)
                    {
                        File.Delete(dbEXCELFileName);
                    }
                    else
                    {
                        return false;
                    }
                }

                // Unlike the Access variant, the folder check runs whether or not a file existed
                // before.
                FileInfo fi = new FileInfo(dbEXCELFileName);
                if (Directory.Exists(fi.DirectoryName) == false)
                {
                    Directory.CreateDirectory(fi.DirectoryName);
                }


                // Eleven char columns in the order that InsertDataExcel's eleven placeholders fill
                // them: ID first, Inquiry tenth, DateTimeRegistered last. With HDR=YES these names
                // become the header row of a sheet named after DBTableName.
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                // Create Table
                cmd.CommandText = "CREATE TABLE " + DBTableName + "(ID char(8),  " +
                    "Company_Name char(45), First_Name char(20), Last_Name char(20), " +
                    "Position_Name char(30), Telephone_Number char(20), Email_Address char(40), " +
                    "Location char(40), Company_Website char(40), Inquiry char(50), DateTimeRegistered char(40))";
                

                // No workbook exists at this point, since it was absent or has just been deleted,
                // so the workbook comes from this connection and the CREATE TABLE.
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                Common.FuncShowErrorMsg("Unable to create database(" + dbEXCELFileName + ").", ex.Message, "Create Database");
                return false;
            }
            finally
            {
                // Runs on every path, including the early return after a declined replace; closing
                // a connection that was never opened does nothing.
                conn.Close();
            }

            return true;
        }

        /// <summary>
        /// Function to insert data into database(excel)
        /// </summary>
        /// <returns></returns>
        public static bool InsertDataExcel(string id, string compName, string fName, string lName, string position,
            string telNo, string emailAdd, string location, string compWebsite, string inquiry, string dbFName, bool chkDuplicate)
        {
            // Connects to the file passed in rather than dbNameExcel, so each call chooses its
            // workbook.
            OleDbConnection conn = new OleDbConnection(Database.GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();
            string dateTimeRegd = string.Empty;
            string sQry = string.Empty;

            try
            {
                DialogResult consent;
                // Check if database exist
                if (File.Exists(dbFName) == false)
                {
                    consent = MessageBox.Show("Database (" + dbFName + ") does not exist.\r\n" +
                        "Create?", "Create Database",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (consent != DialogResult.Yes)
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Register");
                        return false;
                    }

                    //create and insert

                    if (CreateExcelDatabase(dbFName) == false)
                    {
                        Common.FuncShowErrorMsg("Unable to create Database (" + dbFName + ")\r\n" +
                            "Transaction is cancelled!", "", "Create Database");
                        return false;
                    }
                }
                else
                {
                    // Duplicates are checked only for an existing workbook and only when
                    // chkDuplicate is true, because a freshly created workbook has no rows to
                    // match. The prompt defaults to No, so pressing Enter cancels the save.
                    if (chkDuplicate)
                    {
                        if (CheckIfExistExcelDB(id, dbFName) == true)
                        {
                            if (MessageBox.Show("Participant already exist in the database.\r\n" +
                                "Continue saving?", "Save To Database",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            {

                                return false;
                            }
                        }
                    }
                }

                cmd.Connection = conn;
                // DateTime.Now.ToString() uses the current culture, so the stored text format
                // follows the machine's regional settings.
                dateTimeRegd = System.DateTime.Now.ToString();

                // Jet OLE DB binds ? placeholders by position, not by the @ names. The
                // AddWithValue calls below must therefore stay in the sheet's column order: ID,
                // company, first and last name, position, telephone, email, location, website,
                // inquiry, timestamp.
                sQry = "INSERT INTO "+ DBTableName+ " values(?,?,?,?,?,?,?,?,?,?,?)";
                cmd.CommandText = sQry;
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@compName", compName);
                cmd.Parameters.AddWithValue("@fName", fName);
                cmd.Parameters.AddWithValue("@lName", lName);
                cmd.Parameters.AddWithValue("@position", position);
                cmd.Parameters.AddWithValue("@telNo", telNo);
                cmd.Parameters.AddWithValue("@emailAdd", emailAdd);
                cmd.Parameters.AddWithValue("@location", location);
                cmd.Parameters.AddWithValue("@compWebsite", compWebsite);
                cmd.Parameters.AddWithValue("@inquiry", inquiry);
                cmd.Parameters.AddWithValue("@dateTimeRegd", dateTimeRegd);
                // Opened only after every dialog, so a cancelled call never opens this connection.
                conn.Open();
                cmd.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {

                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                conn.Close();                
            }
        }

        /// <summary>
        /// Function to update data into database(excel)
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDataExcel(string id, string compName, string fName, string lName, string position,
            string telNo, string emailAdd, string location, string compWebsite, string inquiry)
        {
            // Works on the static dbNameExcel, unlike InsertDataExcel, so that field must be set
            // first.
            OleDbConnection conn = new OleDbConnection(Database.GetConnStringEXCEL(dbNameExcel));
            OleDbCommand cmd = new OleDbCommand();
            string dateTimeRegd = string.Empty;

            try
            {
                DialogResult consent;
                // Check if database exist
                if (File.Exists(dbNameExcel) == false)
                {
                    consent = MessageBox.Show("Database (" + dbNameExcel + ") does not exist.\r\n" +
                        "Create?", "Create Database",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (consent != DialogResult.Yes)
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Register");
                        return false;
                    }

                    //create and insert

                    if (CreateExcelDatabase(dbNameExcel) == false)
                    {
                        Common.FuncShowErrorMsg("Unable to create Database (" + dbNameExcel + ")\r\n" +
                            "Transaction is cancelled!", "", "Create Database");
                        return false;
                    }

                }
                else
                {
                    // check if participant exist, as only an existing row can be updated
                    if (CheckIfExistExcelDB(id, dbNameExcel) == false)
                    {
                        Common.FuncShowErrorMsg("Participant does not exist in the database.",
                            "Transaction is cancelled!", "Save To Database");
                        return false;
                    }

                }

                cmd.Connection = conn;
                // The registration timestamp is overwritten with the time of the update.
                dateTimeRegd = System.DateTime.Now.ToString();

                // Placeholders bind by position: ten SET values in this order, then the ID for
                // WHERE. The eleven AddWithValue calls follow the same sequence, with
                // @dateTimeRegd before @inquiry and @id last, and reordering either list would
                // write values into the wrong columns.
                cmd.CommandText = "UPDATE "+ DBTableName+ " SET " +
                     "Company_Name = ?, " +
                     "First_Name = ?, " +
                     "Last_Name = ?, " +
                     "Position_Name = ?, " +
                     "Telephone_Number = ?, " +
                     "Email_Address = ?, " +
                     "Location = ?, " +
                     "Company_Website = ?, " +
                     "DateTimeRegistered = ?, " +
                     "Inquiry = ? " + 
                     "WHERE [ID] = ?";
                cmd.Parameters.AddWithValue("@compName", compName);
                cmd.Parameters.AddWithValue("@fName", fName);
                cmd.Parameters.AddWithValue("@lName", lName);
                cmd.Parameters.AddWithValue("@position", position);
                cmd.Parameters.AddWithValue("@telNo", telNo);
                cmd.Parameters.AddWithValue("@emailAdd", emailAdd);
                cmd.Parameters.AddWithValue("@location", location);
                cmd.Parameters.AddWithValue("@compWebsite", compWebsite);
                cmd.Parameters.AddWithValue("@dateTimeRegd", dateTimeRegd);
                cmd.Parameters.AddWithValue("@inquiry", inquiry);
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                // A workbook created above has no rows yet, so then nothing is changed and the
                // method returns false.
                return cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {

                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
        
        /// <summary>
        /// Function to check if a participant exists in the database(excel)
        /// </summary>
        /// <param name="participantID">Participant ID</param>
        /// <param name="dbFName">Database file name</param>
        /// <returns></returns>
        public static bool CheckIfExistExcelDB(string participantID, string dbFName)
        {
            // Opens its own connection for the lookup; its callers open theirs only after this
            // returns.
            OleDbConnection conn = new OleDbConnection(Database.GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();
            
            try
            {
                // Check if database exist
                if (File.Exists(dbFName) == false)
                {
                    // A missing file is reported and treated as not found. InsertDataExcel and
                    // UpdateDataExcel call this only after confirming that the file exists, so
                    // from them this branch is not reached.
                    Common.FuncShowErrorMsg("Database does not exist.", "", "Check Participant");
                    
                    return false;
                }

                cmd.Connection = conn;
                // [Name$] addresses the worksheet named after DBTableName. Because of HDR=YES, id
                // refers to the ID header written by CreateExcelDatabase.
                cmd.CommandText = "SELECT id FROM [" + DBTableName + "$] WHERE id=?";
                // Null is replaced by an empty string so the parameter always has a value to bind.
                cmd.Parameters.AddWithValue("@id", participantID ?? string.Empty);
                
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
               

                // Only whether any row matched is returned; no row is read.
                return reader.HasRows;
            }
            catch (Exception ex)
            {

                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Function to read inquiry
        /// </summary>
        /// <param name="participantID"></param>
        /// <param name="inquiry"></param>
        /// <returns></returns>
        public static bool ReadInquiryExcel(string participantID, out string inquiry)
        {
            // Reads from the static dbNameExcel.
            OleDbConnection conn = new OleDbConnection(Database.GetConnStringEXCEL(dbNameExcel));
            OleDbCommand cmd = new OleDbCommand();
            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            DataSet dSet = new DataSet();
            // Assigned first so every return, including the catch, leaves the out value empty
            // unless a row is found.
            inquiry = string.Empty;

            try
            {
                DialogResult consent;
                // Check if database exist
                if (File.Exists(dbNameExcel) == false)
                {
                    // If the user agrees, an empty workbook is created here, so the query below
                    // finds no row and the method returns false.
                    consent = MessageBox.Show("Database (" + dbNameExcel + ") does not exist.\r\n" +
                        "Create?", "Create Database",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (consent != DialogResult.Yes)
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Save");
                        return false;
                    }

                    //create and insert

                    if (CreateExcelDatabase(dbNameExcel) == false)
                    {
                        Common.FuncShowErrorMsg("Unable to create Database (" + dbNameExcel + ")\r\n" +
                            "Transaction is cancelled!", "", "Create Database");
                        return false;
                    }
                }

                // The single ? takes participantID by position, or an empty string when it is
                // null.
                cmd.CommandText = "SELECT inquiry FROM ["+ DBTableName+ "$] WHERE id=?";
                cmd.Parameters.AddWithValue("@id", participantID ?? string.Empty);
                cmd.Connection = conn;

                conn.Open();
                dbAdapter.SelectCommand = cmd;
                // Fill runs on the connection already opened above and puts the result into the
                // DataSet's first table, which Tables[0] then reads.
                dbAdapter.Fill(dSet);

                // When several rows share the ID, only the inquiry of the first row returned is
                // used.
                if (dSet.Tables[0].Rows.Count > 0)
                {
                    inquiry = dSet.Tables[0].Rows[0]["inquiry"].ToString();
                    return true;
                }
                else
                {
                    return false;
                }             
            }
            catch (Exception ex)
            {

                Common.FuncShowErrorMsg("Unable to read record from the database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                conn.Close();
            }
            
        }
		
		
		/// <summary>
		/// Function to create stored procedures for Access database
		/// </summary>
		public static bool CreateMSAccessSP()
		{
			// Creates five stored queries in a fixed order and stops at the first failure; any
			// created before it remain in the database. Each name matches one of the spName
			// constants above.
			string sqlQry		= string.Empty;

			// Get All
			sqlQry				= "CREATE PROC usp_Participants_GETALL AS SELECT * FROM " + DBTableName;
			if (CreateMSAccessSP(sqlQry)==false)	return false;

			// Create To Insert New
			sqlQry				= "CREATE PROC usp_Participants_ADD"+
				"(param_CompanyName VARCHAR("	+ 45.ToString()	+"), "+//fName, lName, position, telNo, emailAdd, Location, CompWebSite, DateTimeRegistered"+
				"param_fName VARCHAR("			+ 20.ToString()	+"), "+
				"param_lName VARCHAR("			+ 20.ToString()	+"), "+
                "param_position VARCHAR("			+ 30.ToString() + "), " +
				"param_telNo VARCHAR("		    + 20.ToString()	+"), "+
                "param_emailAdd VARCHAR("		+ 40.ToString() + "), " +
                "param_Location VARCHAR("		+ 40.ToString() + "), " +
				"param_CompWebSite VARCHAR("		+ 40.ToString() + "), " +
                "param_DateTimeRegistered VARCHAR(" + 40.ToString() + ")" +
				") AS INSERT INTO " + DBTableName + " (Participant_CompanyName, Participant_FName, Participant_LName, " +
                "Participant_Position, Participant_TelNo, Participant_EmailAdd, Participant_Location, Participant_CompWebsite, Participant_DateTimeRegistered) " +
				"VALUES (param_CompanyName, param_fName, param_lName, param_position, param_telNo, param_emailAdd, param_Location, param_CompWebSite, param_DateTimeRegistered);";
			// The insert omits Participant_ID because that column autoincrements. The VARCHAR
			// sizes match the widths set in CreateMSAccessDatabase, and the timestamp is passed as
			// text.
			if (CreateMSAccessSP(sqlQry)==false)	return false;

			// Create To Update a record
			sqlQry				= "CREATE PROC usp_Participants_UPDATE"+
								"(param_ID INTEGER, param_CompanyName VARCHAR("	+ 45.ToString()	+"), "+//fName, lName, position, telNo, emailAdd, Location, CompWebSite
								"param_fName VARCHAR("			    + 20.ToString()	+"), "+
								"param_lName VARCHAR("			    + 20.ToString()	+"), "+
								"param_position VARCHAR("			+ 30.ToString()	+"), "+
								"param_telNo VARCHAR("		        + 20.ToString()	+"), "+
								"param_emailAdd VARCHAR("		    + 40.ToString()	+"), "+
								"param_Location VARCHAR("		    + 40.ToString()	+"), "+
								"param_CompWebSite VARCHAR("		+ 40.ToString()	+")"+
								") AS UPDATE " + DBTableName + " SET " +
				                "Participant_CompanyName =   param_CompanyName, "+
								"Participant_FName = param_fName, Participant_LName = param_lName, "+
								"Participant_Position = param_position,  Participant_TelNo = param_telNo, "+
								"Participant_EmailAdd = param_emailAdd, Participant_Location = param_Location, "+
								"Participant_CompWebsite = param_CompWebSite WHERE Participant_ID = param_ID";

			// The update sets every text column except Participant_DateTimeRegistered and selects
			// the row by the integer param_ID.
			if (CreateMSAccessSP(sqlQry)==false)	return false;

			// Create To Remove a record
			sqlQry				= "CREATE PROC usp_Participants_REMOVE(@participantID INTEGER) AS "+
				"DELETE FROM " + DBTableName + " WHERE Participant_ID = @participantID";
			// REMOVE deletes by Participant_ID, and its parameter uses an @ prefix instead of the
			// param_ names used by the others.
			if (CreateMSAccessSP(sqlQry)==false)	return false;

			// Create To Search to previousy added even if result is empty
			sqlQry				= "CREATE PROC usp_Participants_CHECKIFEXIST"+
								"(param_CompanyName VARCHAR("	+ 45.ToString()	+"), "+//fName, lName, Location
								"param_fName VARCHAR("			+ 20.ToString()	+"), "+
								"param_lName VARCHAR("			+ 20.ToString()	+"), "+
								"param_Location VARCHAR("		+ 40.ToString()	+")"+
								") AS SELECT * FROM " + DBTableName + " WHERE " +
								"Participant_CompanyName LIKE param_CompanyName AND " +
								"Participant_FName LIKE param_fName AND " +
								"Participant_LName LIKE param_lName AND " +
								"Participant_Location LIKE param_Location";
			// CHECKIFEXIST combines four LIKE conditions with AND, so a caller can pass wildcard
			// patterns, while values without wildcards must match exactly. True is returned only
			// after all five queries are created.
			if (CreateMSAccessSP(sqlQry)==false)	return false;
			else									return true;
		}


		/// <summary>
		/// Create a Stored Proceduce(store in RALNONOView.mdb database) on a table. 
		/// </summary>
		/// <param name="sQryStr">SQL query string to create Store Procedure</param>
		public static bool CreateMSAccessSP(string sQryStr)
		{
			// Runs one DDL statement against the Access database named by DBFileName, on a fresh
			// connection that the using block disposes.
			OleDbConnection oConn;
			OleDbCommand oCmd			= new OleDbCommand();

			try
			{
				using (oConn = Database.CreateOleDbConnection())	//Create Connection
				{
					oCmd.Connection			= oConn;
					oCmd.CommandText 		= sQryStr;

					oConn.Open();
					oCmd.ExecuteNonQuery();
					oConn.Close();

					return true;
				}
			}
			catch (OleDbException odbex)
			{
				// OleDb errors and other exceptions get separate dialogs; both include the
				// declaring type and the failing statement, so the failed procedure can be
				// identified.
				Common.FuncShowErrorMsg("Unable to create stored procedure.","OleDB Exception from  " + 
									MethodInfo.GetCurrentMethod().DeclaringType + 
									"\r\nMessage: " + odbex.Message + "\r\nStore Procedure:\r\n" + sQryStr,
									"Create Store Procedure");
				return false;
			}
			catch (Exception ex)
			{
				Common.FuncShowErrorMsg("Unable to create stored procedure.\r\n"+
											"Store Procedure: " + sQryStr,
									"System Exception from  " + 
									MethodInfo.GetCurrentMethod().DeclaringType + 
									"\r\nMessage: " + ex.Message + "\r\nStore Procedure:\r\n" + sQryStr,
									"Create Store Procedure");
				return false;
			}
		}


	}
}

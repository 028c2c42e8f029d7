using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace VisitorManagementSystem.DAL
{
    /// <summary>
    /// Data access for the Participant table through its stored procedures. Each call opens and
    /// disposes its own connection.
    /// </summary>
    class ParticipantDAL
    {
        /// <summary>
        /// These fields are overwritten by every call, so one instance must not run two calls at
        /// once.
        /// </summary>
        private OleDbConnection connection;
        private OleDbCommand command;
        private OleDbDataAdapter adapter;
        private DataSet ds;

        private string spName;
        private int returnVal;

        /// <summary>
        /// Adds a new record in the Participant table.
        /// </summary>
        /// <param name="companyName">Company name of the participant.</param>
        /// <param name="fName">First name of the participant.</param>
        /// <param name="lName">Last name of the participant.</param>
        /// <param name="position">Position of the participant.</param>
        /// <param name="telNo">Telephone no. of the participant.</param>
        /// <param name="emailAdd">Email address of the participant.</param>
        /// <param name="location">Location the participant came from.</param>
        /// <param name="companyWebsite">Company website of the participant.</param>
        //-----------------------------------------------------------------------
        public int DAL_AddParticipant(
            String companyName,
            String fName,
            String lName,
            String position,
            String telNo,
            String emailAdd,
            String location,
            String companyWebsite)
        //-----------------------------------------------------------------------
        {
            spName = "usp_Participants_ADD";
            returnVal = -1;

            using (connection = Database.CreateOleDbConnection())
            {
                command = new OleDbCommand();
                command.CommandText = spName;
                command.CommandType = CommandType.StoredProcedure;
                // OLE DB binds parameters by position, not by name. The order here must match the
                // parameter order of usp_Participants_ADD.
                command.Parameters.Add(new OleDbParameter("?Participant_CompanyName", companyName));
                command.Parameters.Add(new OleDbParameter("?Participant_FName", fName));
                command.Parameters.Add(new OleDbParameter("?Participant_LName", lName));
                command.Parameters.Add(new OleDbParameter("?Participant_Position", position));
                command.Parameters.Add(new OleDbParameter("?Participant_TelNo", telNo));
                command.Parameters.Add(new OleDbParameter("?Participant_EmailAdd", emailAdd));
                command.Parameters.Add(new OleDbParameter("?Participant_Location", location));
                command.Parameters.Add(new OleDbParameter("?Participant_CompWebsite", companyWebsite));
                // The registration time is passed as text in the current culture's format, so its
                // shape depends on the machine's regional settings.
                command.Parameters.Add(new OleDbParameter("?Participant_DateTimeRegistered", System.DateTime.Now.ToString()));
                command.Connection = connection;

                connection.Open();
                command.ExecuteScalar();

                // @@IDENTITY is read on the same open connection as the insert and before the
                // using block closes it. On another connection it would not return this row's key.
                command = new OleDbCommand();
                command.CommandText = "SELECT @@IDENTITY";
                command.Connection = connection;
                object o = command.ExecuteScalar();
                // A null result leaves -1, the same value the method starts with, as the "no key"
                // signal to callers.
                if (o != null)
                    returnVal = (int)o;
                else
                    returnVal = -1;
            }

            return returnVal;
        }//end of DAL_AddParticipant()

        /// <summary>
        /// Checks if the participant record about to be added is 
        /// an existing one.
        /// </summary>
        /// <param name="companyName">Comp. name of the participant.</param>
        /// <param name="fName">First name of the participant.</param>
        /// <param name="lName">Last name of the participant.</param>
        /// <param name="location">Location of the participant.</param>
        //-----------------------------------------------------------------------
        public bool DAL_CheckIfExistParticipant(
            String companyName,
            String fName,
            String lName,
            String location)
        //-----------------------------------------------------------------------
        {
            spName = "usp_Participants_CHECKIFEXIST";

            using (connection = Database.CreateOleDbConnection())
            {
                command = new OleDbCommand();
                command.CommandText = spName;
                command.CommandType = CommandType.StoredProcedure;
                // These are bound by position in the order usp_Participants_CHECKIFEXIST expects.
                // Only company, first name, last name and location decide a match.
                command.Parameters.Add(new OleDbParameter("?Participant_CompanyName", companyName));
                command.Parameters.Add(new OleDbParameter("?Participant_FName", fName));
                command.Parameters.Add(new OleDbParameter("?Participant_LName", lName));
                command.Parameters.Add(new OleDbParameter("?Participant_Location", location));
                command.Connection = connection;

                connection.Open();
                // This is true when the procedure yields at least one row, meaning a matching
                // participant exists.
                return command.ExecuteReader().HasRows;
            }
        }//end of DAL_CheckIfExistParticipant()

        /// <summary>
        /// Gets all Participant records.
        /// </summary>
        //-----------------------------------------------------------------------
        public DataSet DAL_GetALLParticipants()
        //-----------------------------------------------------------------------
        {
            spName = "usp_Participants_GETALL";
            command = new OleDbCommand();
            adapter = new OleDbDataAdapter();
            ds = new DataSet();

            using (connection = Database.CreateOleDbConnection())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = spName;
                command.Connection = connection;
                adapter.SelectCommand = command;
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed here.
                adapter.Fill(ds);
            }
            return ds;
        }//end of DAL_GetALLParticipants()
    }
}

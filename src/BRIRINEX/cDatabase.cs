using System;
using System.Data;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using BRIRINEX;
using System.Collections.Generic;
using System.Data.SQLite;
using TTT.database;


namespace BRIRINEX
{
    /// <summary>
    /// Wraps SQLite access. Every call opens and disposes its own connection built from
    /// _connectionString; nothing stays open between calls.
    /// </summary>
    public class cDatabase
    {
        /// <summary>
        /// Command timeout in seconds, applied to every command this class creates.
        /// </summary>
        private int _timeOut = 180;
        private string _datasource;
        private string _connectionString;
        public String ApplicationName;

        public cDatabase(string context) 
        {
            // Form is "<assembly name>:<context>".
            ApplicationName = My.MyProject.Application.Info.AssemblyName + ":" + context;
        }

        public int TimeOut 
        {
            set { _timeOut = value; }
            get { return _timeOut; }
        }

        /// <summary>
        /// Get the current datasource
        /// </summary>
        public string DatabaseSource 
        {
            get { return _datasource; }
        }

        /// <summary>
        /// Must run before any query; until then _connectionString is null. The raw datasource is
        /// kept for CheckCurrentConnectionString.
        /// </summary>
        public void CreateConnectionString(String datasource)
        {
            SQLiteConnectionStringBuilder sqlBuilder = new SQLiteConnectionStringBuilder();

            sqlBuilder.DataSource = datasource;

            _datasource = datasource;
            _connectionString = sqlBuilder.ConnectionString;
        }


        public bool CheckCurrentConnectionString(bool showErrorMessage = false) 
        {
            // Strings.Trim returns an empty string for null, so a datasource that was never set
            // also counts as missing.
            if (Strings.Trim(DatabaseSource) == string.Empty) 
            {
                if (showErrorMessage)
                    Interaction.MsgBox("No datasource name supplied", MsgBoxStyle.OkOnly);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Execute a SQL nonquery
        /// </summary>
        public int ExecuteNonQuery(string queryString, bool throwException = true)
        {
            // Returns the affected row count. -2 is returned only when throwException is false and
            // execution raises a SQLiteException. Open failures and non-SQLite errors are always
            // rethrown, wrapped with the SQL. With throwException true, the inner wrapper is
            // wrapped again, so the SQL text appears twice.
            int rc;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
                {
                    using (SQLiteCommand command = new SQLiteCommand(queryString, connection))
                    {
                        command.CommandTimeout = this._timeOut;
                        connection.Open();
                        try
                        {
                            rc = command.ExecuteNonQuery();
                        }
                        catch (SQLiteException ex)
                        {
                            if (throwException)
                                throw new Exception(ex.Message + "\r\n" + "SQL: " + queryString, ex);
                            rc = -2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + "\r\n" + "SQL: " + queryString, e);
            }
            return rc;
        }

        /// <summary>
        /// Parameters are bound by SQLite. Every exception propagates unchanged.
        /// </summary>
        public DataSet ExecuteQuery(string queryString, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
            {
                using (SQLiteDataAdapter command = new SQLiteDataAdapter(queryString, connection))
                {
                    command.SelectCommand.CommandTimeout = this._timeOut;
                    command.SelectCommand.Parameters.AddRange(parameters);

                    DataSet ds = new DataSet();
                    command.Fill(ds);
                    return ds;
                }
            }
        }

        /// <summary>
        /// No catch: errors propagate unwrapped, unlike the bool overload.
        /// </summary>
        public int ExecuteNonQuery(string queryString, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
            {
                using (SQLiteCommand command = new SQLiteCommand(queryString, connection))
                {
                    command.CommandTimeout = this._timeOut;
                    command.Parameters.AddRange(parameters);
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Executes a sql query and populates a DataSet
        /// </summary>
        public DataSet ExecuteQuery(string queryString, bool throwException = false)
        {
            // With throwException true, any exception propagates. Otherwise only a SQLiteException
            // is swallowed and turned into null; other exceptions still propagate. A one-argument
            // call ExecuteQuery(query) resolves to this overload with false, not to the params
            // overload.
            if (throwException)
            {
                using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
                {
                    using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(queryString, connection))
                    {
                        dataAdapter.SelectCommand.CommandTimeout = this._timeOut;
                        DataSet dataSet = new DataSet();
                        dataAdapter.Fill(dataSet);
                        return dataSet;
                    }
                }
            }
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
                {
                    using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(queryString, connection))
                    {
                        dataAdapter.SelectCommand.CommandTimeout = this._timeOut;
                        DataSet dataSet = new DataSet();
                        dataAdapter.Fill(dataSet);
                        return dataSet;
                    }                    
                }
            }
            catch (SQLiteException)
            {
            }
            return null;
        }

        /// <summary>
        /// Executes a sql query and populates a DataSet
        /// </summary>
        public DataSet ExecuteQuery(string queryString, ref int errorCode, ref string errorString)
        {
            // errorCode and errorString are written only on a SQLiteException; otherwise they keep
            // the caller's values. Null is returned in that case.
            DataSet dataSet;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(this._connectionString))
                {
                    using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(queryString, connection))
                    {
                        dataAdapter.SelectCommand.CommandTimeout = this._timeOut;
                        dataSet = new DataSet();
                        dataAdapter.Fill(dataSet);
                    }
                }
            }
            catch (SQLiteException exception)
            {
                errorCode = exception.ErrorCode;
                errorString = exception.Message;
                dataSet = null;
            }
            return dataSet;
        }

        /// <summary>
        /// Request the first field in a result set
        /// </summary>
        public bool GetFirstFieldAsBoolean(string query, bool showErrors = true, bool resultOnError = false)
        {
            // With showErrors true, query errors propagate. With false, a failed query yields
            // null, and the DataSet overload then returns resultOnError.
            DataSet ds;
            if (showErrors)
                ds = this.ExecuteQuery(query, true);
            else
            {
                string errorString = "";
                int errorCode = 0;
                ds = this.ExecuteQuery(query, ref errorCode, ref errorString);
            }
            return GetFirstFieldAsBoolean(ds, resultOnError);
        }

        /// <summary>
        /// Return the first field in a result set
        /// </summary>
        public bool GetFirstFieldAsBoolean(DataSet resultData, bool resultOnError = false)
        {
            // Any failure returns resultOnError: a null set, no table, no row, DBNull, or a value
            // that cannot convert.
            try
            {
                return Conversions.ToBoolean(resultData.Tables[0].Rows[0][0]);
            }
            catch (Exception)
            {
                return resultOnError;
            }
        }

        /// <summary>
        /// Request the first field as a long in a result set
        /// </summary>
        /// <remarks></remarks>
        public long getFirstFieldAsLong(string query, bool showErrors = true)
        {
            DataSet ds;
            if (showErrors)
                ds = this.ExecuteQuery(query, true);
            else
            {
                string errorString = "";
                int errorCode = 0;
                ds = this.ExecuteQuery(query, ref errorCode, ref errorString);
            }
            return getFirstFieldAsLong(ds);
        }

        /// <summary>
        /// Return the first field as a long in a result set
        /// </summary>
        /// <remarks></remarks>
        public long getFirstFieldAsLong(DataSet resultData)
        {
            try
            {
                // -1 on any failure, so a stored -1 cannot be told apart from an error.
                return Conversions.ToLong(resultData.Tables[0].Rows[0][0]);
            }
            catch (Exception)
            {
                return -1L;
            }
        }

        /// <summary>
        /// Request first field as double in a result set
        /// </summary>
        public double GetFirstFieldAsDouble(string query, bool showErrors = true, double fallBackValue = -1.0)
        {
            DataSet ds;
            if (showErrors)
                ds = this.ExecuteQuery(query, true);
            else
            {
                string errorString = "";
                int errorCode = 0;
                ds = this.ExecuteQuery(query, ref errorCode, ref errorString);
            }
            return GetFirstFieldAsDouble(ds,fallBackValue);
        }

        /// <summary>
        /// Return first field as double in a result set
        /// </summary>
        public double GetFirstFieldAsDouble(DataSet resultData, double fallBackValue = -1.0)
        {
            try
            {
                return Conversions.ToDouble(resultData.Tables[0].Rows[0][0]);
            }
            catch (Exception)
            {
                return fallBackValue;
            }
        }

        /// <summary>
        /// Request first field a srtring in a result set
        /// </summary>
        public string GetFirstFieldAsString(string query, string stringOnError = "")
        {
            // Has no showErrors switch: a SQLite error yields stringOnError. DBNull converts to an
            // empty string, not to stringOnError.
            return GetFirstFieldAsString((this.ExecuteQuery(query)), stringOnError);
        }

        /// <summary>
        /// Return first field as string in result set
        /// </summary>
        public string GetFirstFieldAsString(DataSet resultData, string stringOnError = "")
        {
            try
            {
                return resultData.Tables[0].Rows[0][0].ToString();
            }
            catch (Exception)
            {
                return stringOnError;
            }
        }

        /// <summary>
        /// Returns the number of records contained within a table / select statement
        /// </summary>
        public long GetNumberOfRecords(string tableName)
        {
            // tableName is inserted into the SQL as given. Errors propagate, because showErrors
            // defaults to true.
            return getFirstFieldAsLong("SELECT COUNT(*) FROM " + tableName);
        }




        /// <summary>
        /// Splits the file at GO separators and runs the batches in order. Returns false for a
        /// missing file, or at the first batch returning -2, which happens only when showErrors is
        /// false; earlier batches stay applied.
        /// </summary>
        public bool ExecuteScript(string sFile, bool showErrors = true)
        {
            if (!System.IO.File.Exists(sFile))
                return false;

            string sScript = TTT.IO.Generic.getStringFromFile(sFile);
            while (sScript != "")
            {
                // InStr is 1-based and returns 0 when the text is absent. The three searches keep
                // the earliest of "GO\r", "\nGO" and "\rGO". Example: "A\r\nGO\r\nB" finds "\nGO"
                // at 3, runs "A\r", then continues with "B".
                int iPos = Strings.InStr(Strings.UCase(sScript), "GO\r", CompareMethod.Binary);
                // & binds tighter than |, so this reads as (found earlier and found) or nothing
                // found yet.
                if (Strings.InStr(Strings.UCase(sScript), "\nGO", CompareMethod.Binary) < iPos & Strings.InStr(Strings.UCase(sScript), "\nGO", CompareMethod.Binary) != 0 | iPos == 0)
                    iPos = Strings.InStr(Strings.UCase(sScript), "\nGO", CompareMethod.Binary);
                if (Strings.InStr(Strings.UCase(sScript), "\rGO", CompareMethod.Binary) < iPos & Strings.InStr(Strings.UCase(sScript), "\rGO", CompareMethod.Binary) != 0 | iPos == 0)
                    iPos = Strings.InStr(Strings.UCase(sScript), "\rGO", CompareMethod.Binary);
                string sSQL;
                if (iPos > 0)
                {
                    // Takes the iPos-1 characters before the separator. Skipping iPos+3 passes
                    // over the three-character separator, and a following CRLF is dropped too.
                    sSQL = Strings.Left(sScript, iPos - 1);
                    if (Operators.CompareString(Strings.Left(sSQL, 2), "\r\n", false) == 0)
                        sSQL = Strings.Mid(sSQL, 3);
                    sScript = Strings.Mid(sScript, iPos + 3);
                    if (Operators.CompareString(Strings.Left(sScript, 2), "\r\n", false) == 0)
                        sScript = Strings.Mid(sScript, 3);
                }
                else
                {
                    sSQL = sScript;
                    sScript = "";
                }
                if (ExecuteNonQuery(sSQL, showErrors) == -2)
                    return false;
            }
            return true;
        }
        

        /// <summary>
        /// Get an array of strings (array index - column value(string)) from a given data-table.
        /// In the returning array, the data-table will start being processed from its first row.
        /// **If the firstField variable is not Nothing, it will also be added to the returning array as its first element.
        /// </summary>
        public static string[] GetStringArrayFromDataTable(ref DataTable dataTable, string columnName, string firstField = null)
        {
            // The result has Rows.Count elements, or one more when firstField is not null; an
            // empty firstField still counts. Example: 3 rows with a firstField gives 4 elements,
            // with the rows at indexes 1 to 3.
            int iRowCount = dataTable.Rows.Count;
            string[] result;

            if (firstField == null)
            {
                result = new string[iRowCount];
                for (int i = 0; i <= iRowCount - 1; i++)
                    result[i] = TTT.database.Generic.dStr(dataTable.Rows[i][columnName], "", "", true);
            }
            else
            {
                result = new string[iRowCount + 1];
                result[0] = firstField;
                for (int i = 0; i <= iRowCount - 1; i++)
                    result[i + 1] = TTT.database.Generic.dStr(dataTable.Rows[i][columnName], "", "", true);
            }

            return result;
        }

        /// <summary>
        /// Get an array of strings (array index - column value(string)) from a given data-table.
        /// In the returning array, the data-table will start being processed from its first row.
        /// **If the firstField variable is not Nothing, it will also be added to the returning array as its first element.
        /// </summary>
        public static string[] GetStringArrayFromDataTable(ref DataTable dataTable, int columnIndex = 0, string firstField = null)
        {
            // Same length rule as the column-name overload, reading by index instead.
            int iRowCount = dataTable.Rows.Count;
            string[] result;

            if (firstField == null)
            {
                result = new string[iRowCount];
                for (int i = 0; i <= iRowCount - 1; i++)
                    result[i] = TTT.database.Generic.dStr(dataTable.Rows[i][columnIndex], "", "", true);
            }
            else
            {
                result = new string[iRowCount + 1];
                result[0] = firstField;
                for (int i = 0; i <= iRowCount - 1; i++)
                    result[i + 1] = TTT.database.Generic.dStr(dataTable.Rows[i][columnIndex], "", "", true);
            }

            return result;
        }

        /// <summary>
        /// true maps to 1 and false to 0.
        /// </summary>
        public static int BFB(bool inBool)
        {
            if (inBool == false)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Any nonzero value, including negatives such as -1, maps to true.
        /// </summary>
        public static bool BFB(int inBool)
        {
            if (inBool == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Convert an unknown object to a string object

        /// If an error is encountered, return sErrorValue instead
        /// If inObj = System.DBNull.Value, return sNullValue

        /// Optionally trim based on doTrim

        /// </summary>
        public static string dStr(object inObj, string sNullReplacement = "", string sErrorValue = "", bool doTrim = false)
        {
            // Only InvalidCastException is mapped to sErrorValue. Trimming also applies to the
            // replacement values.
            string returnValue;

            try
            {
                if (object.ReferenceEquals(inObj, System.DBNull.Value))
                    returnValue = sNullReplacement;
                else
                {
                    // Conversions.ToString does not convert a Guid; without this branch a Guid
                    // would come back as sErrorValue.
                    if (inObj is Guid)
                        returnValue = ((Guid)inObj).ToString();
                    else
                        returnValue = Conversions.ToString(inObj);
                }
            }
            catch (InvalidCastException)
            {
                returnValue = sErrorValue;
            }

            if (doTrim == true)
                returnValue = Strings.Trim(returnValue);

            return returnValue;
        }

        /// <summary>
        /// Convert an unknown object to an integer object

        /// If an error is encountered, return sErrorValue instead
        /// If inObj = System.DBNull.Value, return sNullValue

        /// </summary>
        public static int dInt(object inObj, int sNullReplacement = -1, int sErrorValue = -1)
        {
            // Only InvalidCastException is mapped. A value out of Int32 range, e.g. 3000000000,
            // raises OverflowException, which propagates.
            try
            {
                if (object.ReferenceEquals(inObj, System.DBNull.Value))
                    return sNullReplacement;
                else
                    return Conversions.ToInteger(inObj);
            }
            catch (InvalidCastException)
            {
                return sErrorValue;
            }
        }

        /// <summary>
        /// Convert an unknown object to an long object

        /// If an error is encountered, return sErrorValue instead
        /// If inObj = System.DBNull.Value, return sNullValue

        /// </summary>
        public static long dLng(object inObj, long sNullReplacement = -1, long sErrorValue = -1)
        {
            // Only InvalidCastException is mapped; an overflow propagates.
            try
            {
                if (object.ReferenceEquals(inObj, System.DBNull.Value))
                    return sNullReplacement;
                else
                    return Conversions.ToLong(inObj);
            }
            catch (InvalidCastException)
            {
                return sErrorValue;
            }
        }

        /// <summary>
        /// Convert an unknown object to a boolean object

        /// If an error is encountered, return sErrorValue instead
        /// If inObj = System.DBNull.Value, return sNullValue

        /// </summary>
        public static bool dBool(object inObj, bool sNullReplacement = false, bool sErrorValue = false)
        {
            try
            {
                if (object.ReferenceEquals(inObj, System.DBNull.Value))
                    return sNullReplacement;
                else
                    return Conversions.ToBoolean(inObj);
            }
            catch (InvalidCastException)
            {
                return sErrorValue;
            }
        }

        /// <summary>
        /// Convert an unknown object to an decimal object

        /// If an error is encountered, return sErrorValue instead
        /// If inObj = System.DBNull.Value, return sNullValue

        /// </summary>
        public static decimal dDec(object inObj, decimal sNullReplacement = -1, decimal sErrorValue = -1)
        {
            try
            {
                if (object.ReferenceEquals(inObj, System.DBNull.Value))
                    return sNullReplacement;
                else
                    return Conversions.ToDecimal(inObj);
            }
            catch (InvalidCastException)
            {
                return sErrorValue;
            }
        }

        /// <summary>
        /// Concatenates strings, separated by separator.
        /// </summary>
        /// <param name="dataTable">The datatable to concat</param>
        /// <param name="columnName">The column to get the data from</param>
        /// <param name="separator">The separator to use</param>
        /// <returns></returns>
        public static string dStrJoin(ref DataTable dataTable, string columnName, string separator = ", ")
        {
            // Each value is trimmed, and an empty table returns an empty string. Example: "a " and
            // "b" give "a, b". DBNull values leave an empty entry between separators.
            string result = "";
            bool first = true;

            foreach (DataRow row in dataTable.Rows)
            {
                if (!first)
                    result += separator;

                result += Strings.Trim(row[columnName].ToString());
                first = false;
            }

            return result;
        }


        public T GetFirstField<T>(string query, T valueOnNoRow = default(T))
        {
            // Null, table-less and empty results all give valueOnNoRow, so a failed query cannot
            // be told apart from an empty one.
            DataSet ds = this.ExecuteQuery(query);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count == 0)
                return valueOnNoRow;
            else
                return Conversions.ToGenericParameter<T>(ds.Tables[0].Rows[0][0]);
        }

        public DataRow GetFirstRow(string sQuery, DataRow valueOnNoRow = null)
        {
            // The returned row stays attached to its DataTable inside the DataSet.
            DataSet ds = ExecuteQuery(sQuery);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count == 0)
                return valueOnNoRow;
            else
                return ds.Tables[0].Rows[0];
        }
    }

}

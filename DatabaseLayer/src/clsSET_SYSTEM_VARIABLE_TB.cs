/*
 * Maps rows of the SET_SYSTEM_VARIABLE_TB table, which has four string columns, to an object. Each
 * property setter stores a value and also marks that column as a filter for Select and SelectOwn.
 * SelectOwn, Insert, Create and a successful Update record the row's values in _original, and
 * Update uses that snapshot to find the row it rewrites, so an object should be loaded or inserted
 * before its properties are changed and Update is called. Every statement is built through
 * ConnectionManager with parameters, and every failure is rethrown as a plain Exception carrying
 * only the message. Static helpers create, clear and drop the table and seed it with five default
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
	/******************************************************************************
    SET_SYSTEM_VARIABLE_TB local class
    ******************************************************************************/
    public class clsSET_SYSTEM_VARIABLE_TB:INotifyPropertyChanged
    {

		#region Member declaration
        /// <summary>
        /// Backing delegate for the PropertyChanged event; the custom add and remove accessors
        /// below swap it atomically instead of relying on a compiler-generated field event.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged_;
        /// <summary>
        /// These two names match rows seeded by TableInitialize, so callers can look those rows up
        /// by assigning them to VARIABLE_NM.
        /// </summary>
        public static string EXPORTLOCATION = "EXPORTLOCATION";
        public static string SAVELOCATION = "SAVELOCATION";
        /// <summary>
        /// Snapshot of the row as last read or written, in the order name, type, value, set time.
        /// It stays null until SelectOwn, Insert, Create or a successful Update fills it, and
        /// Update matches the database row on these four values.
        /// </summary>
        private string[] _original;
        #endregion

        #region Constructor/Destructor
        /// <summary>
		/// Constructor
		/// </summary>
        public clsSET_SYSTEM_VARIABLE_TB()
        {
        }


        #endregion

        #region INotifyPropertyChanged member
        /// <summary>
        /// Raise PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Property name</param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The handler is copied to a local first, so a remove on another thread between the
            // null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler propertyChanged_ = this.PropertyChanged_;

            if (propertyChanged_ != null)
            {
                propertyChanged_(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Add/Remove event
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
				PropertyChangedEventHandler comparand;

                original = this.PropertyChanged_;

                // Lock-free add: combine with the handler just read, then store the result only if
                // the field still holds that same handler. If another thread changed the field
                // meanwhile, CompareExchange returns the newer value and the loop retries with it.
                do
                {
                    comparand = original;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    original =
                        System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>
                        (ref this.PropertyChanged_, newValue, comparand);

                } while (original != comparand);
            }

            remove
            {
                PropertyChangedEventHandler original;
				PropertyChangedEventHandler comparand;

                original = this.PropertyChanged_;

                // Uses the same compare-and-swap retry as add, but with Delegate.Remove; removing
                // a handler that is not subscribed leaves the field unchanged.
                do
                {
                    comparand = original;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    original =
                        System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>
                        (ref this.PropertyChanged_, newValue, comparand);

                } while (original != comparand);
            }
        }
        #endregion

        #region Property(SqlConnection,SqlTransaction,Columns,SelectFlags)
		/// <summary>
		/// Sqlconnection property
		/// </summary>
        public static SqlConnection SqlConnection_ { get; set; }
        /// <summary>
        /// Sqltransaction property
        /// </summary>
        public static SqlTransaction SqlTransaction_ { get; set; }
        /// <summary>
        /// Table columns
        /// </summary>
		private string _VARIABLE_NM;
		public string VARIABLE_NM
        {
            get { return this._VARIABLE_NM; }
            // Any assignment, even of null or an unchanged value, turns the column into a Select
            // filter. The flag is never cleared, and Create and SelectOwn write the field
            // directly, so they do not set it.
            set
            {
				this._VARIABLE_NMSelectFlag = true;
				this._VARIABLE_NM = value;
                RaisePropertyChangedEvent("VARIABLE_NM");
            }
        }
		private bool _VARIABLE_NMSelectFlag;
		private string _VARIABLE_TYP;
		public string VARIABLE_TYP
        {
            get { return this._VARIABLE_TYP; }
            set
            {
				this._VARIABLE_TYPSelectFlag = true;
				this._VARIABLE_TYP = value;
                RaisePropertyChangedEvent("VARIABLE_TYP");
            }
        }
		private bool _VARIABLE_TYPSelectFlag;
		private string _VALUE;
		public string VALUE
        {
            get { return this._VALUE; }
            set
            {
				this._VALUESelectFlag = true;
				this._VALUE = value;
                RaisePropertyChangedEvent("VALUE");
            }
        }
		private bool _VALUESelectFlag;
		private string _SET_TIME;
		public string SET_TIME
        {
            get { return this._SET_TIME; }
            set
            {
				this._SET_TIMESelectFlag = true;
				this._SET_TIME = value;
                RaisePropertyChangedEvent("SET_TIME");
            }
        }
		private bool _SET_TIMESelectFlag;

		/// <summary>
		/// QuaryLog member
		/// </summary>
		public string QuaryLog_ { get; set; }
        #endregion
		#region Method[Select,Insert,Update,Delete,TableClear,Create,Clone]
        /// <summary>
        /// Add parameter to command
        /// </summary>
        /// <param name="cmd">Command</param>
        /// <param name="name">Parameter name</param>
        /// <param name="value">Parameter value</param>
        private static void AddParameter(IDbCommand cmd, string name, string value)
        {
            // A null value is sent as an empty string, so Insert stores a null property as '' and
            // WHERE clauses compare it with '' rather than matching NULL.
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? "";
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>DataTable</returns>
		public DataTable Select()
		{
			DataTable dt = new DataTable();
			
			try
			{
				string sql = "SELECT VARIABLE_NM,VARIABLE_TYP,VALUE,SET_TIME FROM SET_SYSTEM_VARIABLE_TB ";
				// Starting with an always-true condition lets each flagged column append its AND
				// clause without tracking whether it is the first; with no flags set, every row is
				// returned.
				string where = "WHERE 1=1";
				List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();

				// Only columns whose setter has run since construction filter the result. For
				// example, after setting only VARIABLE_NM = "APP_VER", the query becomes WHERE 1=1
				// AND VARIABLE_NM = @VARIABLE_NM with that one parameter.
				if(_VARIABLE_NMSelectFlag)
				{
					where += " AND VARIABLE_NM = @VARIABLE_NM";
					parameters.Add(new KeyValuePair<string, string>("@VARIABLE_NM", _VARIABLE_NM));
				}
				if(_VARIABLE_TYPSelectFlag)
				{
					where += " AND VARIABLE_TYP = @VARIABLE_TYP";
					parameters.Add(new KeyValuePair<string, string>("@VARIABLE_TYP", _VARIABLE_TYP));
				}
				if(_VALUESelectFlag)
				{
					where += " AND VALUE = @VALUE";
					parameters.Add(new KeyValuePair<string, string>("@VALUE", _VALUE));
				}
				if(_SET_TIMESelectFlag)
				{
					where += " AND SET_TIME = @SET_TIME";
					parameters.Add(new KeyValuePair<string, string>("@SET_TIME", _SET_TIME));
				}
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql+where);
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					// Parameters are attached to the adapter's select command after it is created,
					// in the same order their conditions were appended.
					AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
				}
				adapter.Fill(dt);
                
				return dt;
			}
			catch(Exception e)
			{

				// Callers receive a plain Exception holding only the message text; the original
				// exception type and stack trace are not carried over.
				throw new Exception(e.Message);
			}
	   }
/// <summary>
/// SelectOwn
/// </summary>
/// <returns>Row affected</returns>
public int SelectOwn()
{
	// Runs the same filtered query as Select, but loads the result into this object instead of
	// returning the table.
	DataTable dt = new DataTable();
	
	try
	{
		string sql = "SELECT VARIABLE_NM,VARIABLE_TYP,VALUE,SET_TIME FROM SET_SYSTEM_VARIABLE_TB ";
		string where = "WHERE 1=1";
		List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();

		if(_VARIABLE_NMSelectFlag)
		{
			where += " AND VARIABLE_NM = @VARIABLE_NM";
			parameters.Add(new KeyValuePair<string, string>("@VARIABLE_NM", _VARIABLE_NM));
		}
		if(_VARIABLE_TYPSelectFlag)
		{
			where += " AND VARIABLE_TYP = @VARIABLE_TYP";
			parameters.Add(new KeyValuePair<string, string>("@VARIABLE_TYP", _VARIABLE_TYP));
		}
		if(_VALUESelectFlag)
		{
			where += " AND VALUE = @VALUE";
			parameters.Add(new KeyValuePair<string, string>("@VALUE", _VALUE));
		}
		if(_SET_TIMESelectFlag)
		{
			where += " AND SET_TIME = @SET_TIME";
			parameters.Add(new KeyValuePair<string, string>("@SET_TIME", _SET_TIME));
		}

		System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql+where);
		foreach (KeyValuePair<string, string> parameter in parameters)
		{
			AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
		}
		adapter.Fill(dt);
        
		// When several rows match, each overwrites the fields in turn, so the object ends up
		// holding the last row. For example, two rows named CASH_RATE leave the second row's
		// values and return 2. With no match, the fields and snapshot keep their previous values.
		foreach (DataRow dr in dt.Select())
		{
			// Fields are written directly, so no PropertyChanged events fire and no new filter
			// flags are set; Convert.ToString turns a DBNull column into an empty string.
			this._VARIABLE_NM = Convert.ToString(dr[0]);
			this._VARIABLE_TYP = Convert.ToString(dr[1]);
			this._VALUE = Convert.ToString(dr[2]);
			this._SET_TIME = Convert.ToString(dr[3]);
			this._original = new string[] { this._VARIABLE_NM, this._VARIABLE_TYP, this._VALUE, this._SET_TIME };
		}
		// The result is the number of matching rows; UpdateVARIABLE treats 0 as meaning the
		// variable is not present.
		int result = dt.Rows.Count;
		return result;
	}
	catch(Exception e)
	{

		throw new Exception(e.Message);
	}
}

/// <summary>
/// Insert
/// </summary>
/// <returns>Bool</returns>
public bool Insert()
{
	try
	{
        string sql = "INSERT INTO SET_SYSTEM_VARIABLE_TB ( VARIABLE_NM,VARIABLE_TYP,VALUE,SET_TIME ) " +
            "VALUES ( @VARIABLE_NM,@VARIABLE_TYP,@VALUE,@SET_TIME ) ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	// Values come from the properties whether or not their select flags are set; null
      	// properties go in as empty strings.
      	AddParameter(cmd, "@VARIABLE_NM", VARIABLE_NM);
      	AddParameter(cmd, "@VARIABLE_TYP", VARIABLE_TYP);
      	AddParameter(cmd, "@VALUE", VALUE);
      	AddParameter(cmd, "@SET_TIME", SET_TIME);

        cmd.ExecuteNonQuery();
        // Setting the snapshot after the insert lets a following Update find this row by the
        // values just written.
        _original = new string[] { VARIABLE_NM, VARIABLE_TYP, VALUE, SET_TIME };
       
        return true;
	}
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}
/// <summary>
/// InsertFromText
/// </summary>
/// <param name="line">string</param>
/// <param name="delimiter">character - Delimiter</param>
/// <returns>Bool</returns>
public bool InsertFromText(string line, char delimiter)
{
	string[] splitWords;
	try
	{
		// The line must split into at least four pieces or the indexing throws; pieces beyond the
		// fourth are ignored. For example, "CASH_RATE,double,0.03,20160101" gives name CASH_RATE,
		// type double, value 0.03 and set time 20160101.
		splitWords = line.Split(delimiter);

		// Assigning through the setters raises PropertyChanged for each column and sets all four
		// select flags on this object.
		this.VARIABLE_NM = splitWords[0];
		this.VARIABLE_TYP = splitWords[1];
		this.VALUE = splitWords[2];
		this.SET_TIME = splitWords[3];
      
		this.Insert();

        return true;
	}
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}

/// <summary>
/// Update
/// </summary>
/// <returns>Row affected</returns>
public int Update()
{
	try
	{
        string sql = "UPDATE SET_SYSTEM_VARIABLE_TB SET " +
            "VARIABLE_NM = @VARIABLE_NM,VARIABLE_TYP = @VARIABLE_TYP,VALUE = @VALUE,SET_TIME = @SET_TIME " +
            "WHERE VARIABLE_NM = @ORG_VARIABLE_NM AND VARIABLE_TYP = @ORG_VARIABLE_TYP AND VALUE = @ORG_VALUE AND SET_TIME = @ORG_SET_TIME  ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	AddParameter(cmd, "@VARIABLE_NM", VARIABLE_NM);
      	AddParameter(cmd, "@VARIABLE_TYP", VARIABLE_TYP);
      	AddParameter(cmd, "@VALUE", VALUE);
      	AddParameter(cmd, "@SET_TIME", SET_TIME);
      	// Without a snapshot, the current values serve as the original, so the WHERE clause
      	// matches a row identical to the new values and leaves it as it was.
      	string[] original = _original ?? new string[] { VARIABLE_NM, VARIABLE_TYP, VALUE, SET_TIME };
      	AddParameter(cmd, "@ORG_VARIABLE_NM", original[0]);
      	AddParameter(cmd, "@ORG_VARIABLE_TYP", original[1]);
      	AddParameter(cmd, "@ORG_VALUE", original[2]);
      	AddParameter(cmd, "@ORG_SET_TIME", original[3]);

        // Every row equal to the snapshot in all four columns is rewritten, and that count is
        // returned unchanged.
        int result = cmd.ExecuteNonQuery();
        // The snapshot advances only when at least one row changed; on 0 it stays, so a later
        // Update still targets the row as last known.
        if (result > 0)
        {
            _original = new string[] { VARIABLE_NM, VARIABLE_TYP, VALUE, SET_TIME };
        }
        return result;
	}
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}

/// <summary>
/// Delete
/// </summary>
/// <returns>Bool</returns>
public bool Delete()
{
	try
	{
        // Matches on the current property values rather than the snapshot, so every row equal to
        // them in all four columns is removed. The method returns true whatever number of rows was
        // deleted.
        string sql = "DELETE FROM" +
		" SET_SYSTEM_VARIABLE_TB WHERE " +
		"VARIABLE_NM = @VARIABLE_NM AND VARIABLE_TYP = @VARIABLE_TYP AND VALUE = @VALUE AND SET_TIME = @SET_TIME  ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	AddParameter(cmd, "@VARIABLE_NM", VARIABLE_NM);
      	AddParameter(cmd, "@VARIABLE_TYP", VARIABLE_TYP);
      	AddParameter(cmd, "@VALUE", VALUE);
      	AddParameter(cmd, "@SET_TIME", SET_TIME);

        cmd.ExecuteNonQuery();
       
        return true;
	}
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}
/// <summary>
/// Clear Table
/// </summary>
public static void TableClear()
{
	try
	{
		// Removes every row but keeps the table itself; TableDelete is the method that drops the
		// table.
		string sql = "DELETE FROM SET_SYSTEM_VARIABLE_TB ";

		System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
		cmd.ExecuteNonQuery();
	}
	catch(Exception e)
	{

		throw new Exception(e.Message);
	}
}

/// <summary>
/// Create DataRow
/// </summary>
/// <returns></returns>
public static clsSET_SYSTEM_VARIABLE_TB Create(DataRow dr)
{
	try
	{
		clsSET_SYSTEM_VARIABLE_TB create = new clsSET_SYSTEM_VARIABLE_TB();
		// Columns are read by position, so the row must list them in Select's order: name, type,
		// value, set time.
		create._VARIABLE_NM = Convert.ToString(dr[0]); 
		create._VARIABLE_TYP = Convert.ToString(dr[1]); 
		create._VALUE = Convert.ToString(dr[2]); 
		create._SET_TIME = Convert.ToString(dr[3]); 
		// The snapshot lets Update on the created object find its source row. No select flags are
		// set, so Select on this object returns all rows.
		create._original = new string[] { create._VARIABLE_NM, create._VARIABLE_TYP, create._VALUE, create._SET_TIME };

		return create;
    }
	catch(Exception e)
	{

		throw new Exception(e.Message);
	}
}
/// <summary>
/// Create Clone
/// </summary>
/// <returns></returns>
public clsSET_SYSTEM_VARIABLE_TB Clone()
{
	try
	{
		clsSET_SYSTEM_VARIABLE_TB create = new clsSET_SYSTEM_VARIABLE_TB();
		create._VARIABLE_NM = this._VARIABLE_NM; 
		create._VARIABLE_TYP = this._VARIABLE_TYP; 
		create._VALUE = this._VALUE; 
		create._SET_TIME = this._SET_TIME; 
		// The clone holds the same snapshot array; this class always replaces _original with a new
		// array rather than editing it. Select flags and event subscribers are not copied.
		create._original = this._original;

		return create;
    }
	catch(Exception e)
	{

		throw new Exception(e.Message);
	}
}
		/// <summary>
		/// Create Table
		/// </summary>
		/// <returns>int</returns>
		public static int TableCreate()
		{
			try
			{
				// SET_TIME holds eight characters, which is the length of the yyyyMMdd text
				// written by UpdateVARIABLE.
				string sql = "CREATE TABLE SET_SYSTEM_VARIABLE_TB" +
					" (" +
					"  VARIABLE_NM NVarChar(50)," +
					"  VARIABLE_TYP NVarChar(50)," +
					"  VALUE NVarChar(255)," +
					"  SET_TIME NVarChar(8)" +
					" ) ";

				System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		/// <summary>
		/// Create Table In MariaDB
		/// </summary>
		/// <returns>int</returns>
		public static int TableCreate_MariaDB()
		{
			try
			{
				// Sends the same column definitions as TableCreate.
				string sql = "CREATE TABLE SET_SYSTEM_VARIABLE_TB" +
					" (" +
					"  VARIABLE_NM NVarChar(50)," +
					"  VARIABLE_TYP NVarChar(50)," +
					"  VALUE NVarChar(255)," +
					"  SET_TIME NVarChar(8)" +
					" ) ";

				System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}


		/// <summary>
/// Drop Table
/// </summary>
/// <returns>int</returns>
public static int TableDelete()
{
	try
	{
		// Removes the table along with its rows; Insert or Select will fail until TableCreate runs
		// again.
		string sql = "DROP TABLE SET_SYSTEM_VARIABLE_TB";

		System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

		return cmd.ExecuteNonQuery();
    }
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}

/// <summary>
/// Update variable value, inserting the variable first when it does not exist
/// </summary>
/// <returns>int</returns>
public int UpdateVARIABLE(string var_nm,string v)
{
	try
	{
		// A fresh object is used, so this instance's fields, flags and snapshot are untouched;
		// only the VARIABLE_NM filter is set before SelectOwn runs.
		clsSET_SYSTEM_VARIABLE_TB variable = new clsSET_SYSTEM_VARIABLE_TB();
		variable.VARIABLE_NM = var_nm;
		// When no row has that name, an empty row is inserted first so the UPDATE below has
		// something to change; type, value and set time start as empty strings.
		if (variable.SelectOwn() == 0)
		{
			variable.VARIABLE_TYP = "";
			variable.SET_TIME = "";
			variable.VALUE = "";
			variable.Insert();
		}

		// Matches by name only, so every row with that name receives the new value, and the number
		// of those rows is returned.
		string sql = "UPDATE SET_SYSTEM_VARIABLE_TB SET " +
			"VALUE = @VALUE,SET_TIME = @SET_TIME " +
			 "WHERE VARIABLE_NM = @VARIABLE_NM";
		
		IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

		AddParameter(cmd, "@VALUE", v);
		// The set time is today's local date as yyyyMMdd, eight characters to fit the SET_TIME
		// column; the time of day is dropped.
		AddParameter(cmd, "@SET_TIME", DateTime.Today.ToString("yyyyMMdd"));
		AddParameter(cmd, "@VARIABLE_NM", var_nm);

		return cmd.ExecuteNonQuery();
	}
	catch (Exception e)
	{

		throw new Exception(e.Message);
	}
}
public static void TableInitialize()
{
	List<string> list = new List<string>();
	// The default folder sits under the user's roaming application data and is used as the value
	// of the three path variables.
	string applicationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\scenario\\data";
	// Each entry is a name, type, value and set time separated by commas, which is the layout
	// InsertFromText expects.
	list.Add("CASH_RATE,double,0.03,20160101");
		list.Add("APP_VER,string,1.0.0.0,20160101");
		list.Add("DBPATH,string," + applicationFolderPath + ",20160101");
		list.Add("SAVELOCATION,string," + applicationFolderPath + ",20160101");
		list.Add("EXPORTLOCATION,string," + applicationFolderPath + ",20160101");

	// One instance is reused: each InsertFromText call overwrites its properties and inserts a new
	// row. Nothing checks for existing rows, so each call to TableInitialize adds all five entries
	// again.
	clsSET_SYSTEM_VARIABLE_TB VARIABLE = new clsSET_SYSTEM_VARIABLE_TB();
	foreach (string item in list)
	{
		VARIABLE.InsertFromText(item, ',');
	}

}
#endregion
	}
}

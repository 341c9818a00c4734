/*
 * Maps rows of the SYS_FTP_INFO_TB table, which has five string columns, to an object. Each
 * property setter stores the value and also marks that column as a filter for Select and
 * SelectOwn. SelectOwn, Insert, Create and a successful Update copy the current values into the
 * per-column Original fields, and Update uses them to find the row it rewrites, so a row should be
 * loaded or inserted before it is edited. Every statement goes through ConnectionManager with
 * parameters, null values are sent as empty strings, and any failure is rethrown as a plain
 * Exception carrying only the message.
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
    SYS_FTP_INFO_TB local class
    ******************************************************************************/
    public class clsSYS_FTP_INFO_TB:INotifyPropertyChanged
    {

		#region Member declaration
        /// <summary>
        /// Backing delegate for PropertyChanged, read and replaced only through the
        /// compare-and-swap accessors and RaisePropertyChangedEvent.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged_;
        #endregion

        #region Constructor/Destructor
        /// <summary>
		/// Constructor
		/// </summary>
        public clsSYS_FTP_INFO_TB()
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
            // A local copy keeps a concurrent remove from nulling the delegate between the check
            // and the call.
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

                // Retries until no other thread has changed the handler between the read and the
                // CompareExchange, so concurrent subscriptions are not lost.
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

                // Same retry loop as add, using Delegate.Remove; an unknown handler leaves the
                // list unchanged.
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
		private string _URL;
		public string URL
        {
            get { return this._URL; }
            set
            {
				// Any assignment, even of null, makes URL a Select filter for the rest of the
				// object's life; the direct field writes in SelectOwn and Create do not set the
				// flag.
				this._URLSelectFlag = true;
				this._URL = value;
                RaisePropertyChangedEvent("URL");
            }
        }
		private bool _URLSelectFlag;
		private string _NAME;
		public string NAME
        {
            get { return this._NAME; }
            set
            {
				this._NAMESelectFlag = true;
				this._NAME = value;
                RaisePropertyChangedEvent("NAME");
            }
        }
		private bool _NAMESelectFlag;
		private string _PROVIDER;
		public string PROVIDER
        {
            get { return this._PROVIDER; }
            set
            {
				this._PROVIDERSelectFlag = true;
				this._PROVIDER = value;
                RaisePropertyChangedEvent("PROVIDER");
            }
        }
		private bool _PROVIDERSelectFlag;
		private string _USER_ID;
		public string USER_ID
        {
            get { return this._USER_ID; }
            set
            {
				this._USER_IDSelectFlag = true;
				this._USER_ID = value;
                RaisePropertyChangedEvent("USER_ID");
            }
        }
		private bool _USER_IDSelectFlag;
		private string _USER_PW;
		public string USER_PW
        {
            get { return this._USER_PW; }
            set
            {
				this._USER_PWSelectFlag = true;
				this._USER_PW = value;
                RaisePropertyChangedEvent("USER_PW");
            }
        }
		private bool _USER_PWSelectFlag;
		// Column values as last read from or written to the database; used to find the row in Update.
		private string _URLOriginal;
		private string _NAMEOriginal;
		private string _PROVIDEROriginal;
		private string _USER_IDOriginal;
		private string _USER_PWOriginal;
		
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
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes an empty string, so a null property is stored as '' and compared with
            // '' rather than matched against NULL.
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
				string sql = "SELECT URL,NAME,PROVIDER,USER_ID,USER_PW FROM SYS_FTP_INFO_TB ";
				// The always-true start lets each flagged column append AND clauses freely; with
				// no flags set, all rows are returned.
				string where = "WHERE 1=1";
				List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();

				// For example, with only NAME assigned, the query is WHERE 1=1 AND NAME = @NAME
				// and carries a single parameter.
				if(_URLSelectFlag)
				{
					where += " AND URL = @URL";
					parameters.Add(new KeyValuePair<string, string>("@URL", _URL));
				}
				if(_NAMESelectFlag)
				{
					where += " AND NAME = @NAME";
					parameters.Add(new KeyValuePair<string, string>("@NAME", _NAME));
				}
				if(_PROVIDERSelectFlag)
				{
					where += " AND PROVIDER = @PROVIDER";
					parameters.Add(new KeyValuePair<string, string>("@PROVIDER", _PROVIDER));
				}
				if(_USER_IDSelectFlag)
				{
					where += " AND USER_ID = @USER_ID";
					parameters.Add(new KeyValuePair<string, string>("@USER_ID", _USER_ID));
				}
				if(_USER_PWSelectFlag)
				{
					where += " AND USER_PW = @USER_PW";
					parameters.Add(new KeyValuePair<string, string>("@USER_PW", _USER_PW));
				}
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql+where);
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					// Parameters are added to the adapter's select command in the order their
					// conditions were appended.
					AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
				}
				adapter.Fill(dt);
                
				return dt;
			}
			catch(Exception e)
			{

				// Only the message survives; callers see a plain Exception rather than the
				// original exception type.
				throw new Exception(e.Message);
			}
	   }
/// <summary>
/// SelectOwn
/// </summary>
/// <returns>Row affected</returns>
public int SelectOwn()
{
	// Runs the same filtered query as Select, then loads the result into this object and returns
	// how many rows matched.
	DataTable dt = new DataTable();
	
	try
	{
		string sql = "SELECT URL,NAME,PROVIDER,USER_ID,USER_PW FROM SYS_FTP_INFO_TB ";
		string where = "WHERE 1=1";
		List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();

		if(_URLSelectFlag)
		{
			where += " AND URL = @URL";
			parameters.Add(new KeyValuePair<string, string>("@URL", _URL));
		}
		if(_NAMESelectFlag)
		{
			where += " AND NAME = @NAME";
			parameters.Add(new KeyValuePair<string, string>("@NAME", _NAME));
		}
		if(_PROVIDERSelectFlag)
		{
			where += " AND PROVIDER = @PROVIDER";
			parameters.Add(new KeyValuePair<string, string>("@PROVIDER", _PROVIDER));
		}
		if(_USER_IDSelectFlag)
		{
			where += " AND USER_ID = @USER_ID";
			parameters.Add(new KeyValuePair<string, string>("@USER_ID", _USER_ID));
		}
		if(_USER_PWSelectFlag)
		{
			where += " AND USER_PW = @USER_PW";
			parameters.Add(new KeyValuePair<string, string>("@USER_PW", _USER_PW));
		}

		System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql+where);
		foreach (KeyValuePair<string, string> parameter in parameters)
		{
			AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
		}
		adapter.Fill(dt);
        
		// Each matching row overwrites the fields, so with several matches the last row wins; with
		// none, the fields and originals keep their previous values.
		foreach (DataRow dr in dt.Select())
		{
			// Direct field writes raise no PropertyChanged events, set no filter flags, and turn
			// DBNull into an empty string.
			this._URL = Convert.ToString(dr[0]);
			this._NAME = Convert.ToString(dr[1]);
			this._PROVIDER = Convert.ToString(dr[2]);
			this._USER_ID = Convert.ToString(dr[3]);
			this._USER_PW = Convert.ToString(dr[4]);
			// The originals are recorded so that Update can locate this row by the values just
			// read.
			this._URLOriginal = this._URL;
			this._NAMEOriginal = this._NAME;
			this._PROVIDEROriginal = this._PROVIDER;
			this._USER_IDOriginal = this._USER_ID;
			this._USER_PWOriginal = this._USER_PW;
		}
		// The row count is returned; 0 means nothing matched and the object was left as it was.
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
        string sql = "INSERT INTO SYS_FTP_INFO_TB ( URL,NAME,PROVIDER,USER_ID,USER_PW ) " +
            "VALUES ( @URL,@NAME,@PROVIDER,@USER_ID,@USER_PW ) ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	// Values are taken from the properties whether or not their flags are set; null ones are
      	// inserted as empty strings.
      	AddParameter(cmd, "@URL", URL);
      	AddParameter(cmd, "@NAME", NAME);
      	AddParameter(cmd, "@PROVIDER", PROVIDER);
      	AddParameter(cmd, "@USER_ID", USER_ID);
      	AddParameter(cmd, "@USER_PW", USER_PW);

        cmd.ExecuteNonQuery();
        // The originals now match the inserted row, so a following Update targets it.
        _URLOriginal = URL;
        _NAMEOriginal = NAME;
        _PROVIDEROriginal = PROVIDER;
        _USER_IDOriginal = USER_ID;
        _USER_PWOriginal = USER_PW;
       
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
		// The line needs at least five pieces or indexing throws; extra pieces are ignored, and no
		// field may itself contain the delimiter.
		splitWords = line.Split(delimiter);

		// Setting through properties raises PropertyChanged for each column and flags all five as
		// Select filters.
		this.URL = splitWords[0];
		this.NAME = splitWords[1];
		this.PROVIDER = splitWords[2];
		this.USER_ID = splitWords[3];
		this.USER_PW = splitWords[4];
      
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
        string sql = "UPDATE SYS_FTP_INFO_TB SET " +
            "URL = @URL,NAME = @NAME,PROVIDER = @PROVIDER,USER_ID = @USER_ID,USER_PW = @USER_PW " +
            "WHERE URL = @O_URL AND NAME = @O_NAME AND PROVIDER = @O_PROVIDER AND USER_ID = @O_USER_ID AND USER_PW = @O_USER_PW  ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	AddParameter(cmd, "@URL", URL);
      	AddParameter(cmd, "@NAME", NAME);
      	AddParameter(cmd, "@PROVIDER", PROVIDER);
      	AddParameter(cmd, "@USER_ID", USER_ID);
      	AddParameter(cmd, "@USER_PW", USER_PW);
      	// Each original falls back to its current value independently when null, so a column never
      	// loaded matches on its present value. With no originals at all, the update rewrites a row
      	// identical to the new values.
      	AddParameter(cmd, "@O_URL", _URLOriginal ?? URL);
      	AddParameter(cmd, "@O_NAME", _NAMEOriginal ?? NAME);
      	AddParameter(cmd, "@O_PROVIDER", _PROVIDEROriginal ?? PROVIDER);
      	AddParameter(cmd, "@O_USER_ID", _USER_IDOriginal ?? USER_ID);
      	AddParameter(cmd, "@O_USER_PW", _USER_PWOriginal ?? USER_PW);

        // Every row equal to the originals in all five columns is rewritten, and that count is
        // returned.
        int result = cmd.ExecuteNonQuery();
        // Originals advance only if some row changed; on 0 they stay, so a retry still targets the
        // row as last known.
        if (result > 0)
        {
            _URLOriginal = URL;
            _NAMEOriginal = NAME;
            _PROVIDEROriginal = PROVIDER;
            _USER_IDOriginal = USER_ID;
            _USER_PWOriginal = USER_PW;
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
        // Matches the current property values, not the originals, so every row equal to them in
        // all five columns is removed; true is returned regardless of the count.
        string sql = "DELETE FROM" +
		" SYS_FTP_INFO_TB WHERE " +
		"URL = @URL AND NAME = @NAME AND PROVIDER = @PROVIDER AND USER_ID = @USER_ID AND USER_PW = @USER_PW  ";

        System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

      	AddParameter(cmd, "@URL", URL);
      	AddParameter(cmd, "@NAME", NAME);
      	AddParameter(cmd, "@PROVIDER", PROVIDER);
      	AddParameter(cmd, "@USER_ID", USER_ID);
      	AddParameter(cmd, "@USER_PW", USER_PW);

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
		// Deletes every row but keeps the table; TableDelete drops the table itself.
		string sql = "DELETE FROM SYS_FTP_INFO_TB ";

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
public static clsSYS_FTP_INFO_TB Create(DataRow dr)
{
	try
	{
		clsSYS_FTP_INFO_TB create = new clsSYS_FTP_INFO_TB();
		// Reads columns by position, so the row must follow Select's order: URL, NAME, PROVIDER,
		// USER_ID, USER_PW.
		create._URL = Convert.ToString(dr[0]); 
		create._NAME = Convert.ToString(dr[1]); 
		create._PROVIDER = Convert.ToString(dr[2]); 
		create._USER_ID = Convert.ToString(dr[3]); 
		create._USER_PW = Convert.ToString(dr[4]); 
		// Recording the originals lets Update on the new object find its source row; no filter
		// flags are set, so Select on it returns all rows.
		create._URLOriginal = create._URL;
		create._NAMEOriginal = create._NAME;
		create._PROVIDEROriginal = create._PROVIDER;
		create._USER_IDOriginal = create._USER_ID;
		create._USER_PWOriginal = create._USER_PW;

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
public clsSYS_FTP_INFO_TB Clone()
{
	try
	{
		clsSYS_FTP_INFO_TB create = new clsSYS_FTP_INFO_TB();
		create._URL = this._URL; 
		create._NAME = this._NAME; 
		create._PROVIDER = this._PROVIDER; 
		create._USER_ID = this._USER_ID; 
		create._USER_PW = this._USER_PW; 
		// Originals are copied, so Update on the clone targets the same row as the source. Filter
		// flags and event subscribers are not copied.
		create._URLOriginal = this._URLOriginal;
		create._NAMEOriginal = this._NAMEOriginal;
		create._PROVIDEROriginal = this._PROVIDEROriginal;
		create._USER_IDOriginal = this._USER_IDOriginal;
		create._USER_PWOriginal = this._USER_PWOriginal;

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
				// NAME and PROVIDER allow 15 characters and USER_ID and USER_PW allow 32, so
				// longer values sent by Insert or Update fail in the database.
				string sql = "CREATE TABLE SYS_FTP_INFO_TB" +
					" (" +
					"  URL NVarChar(255)," +
					"  NAME NVarChar(15)," +
					"  PROVIDER NVarChar(15)," +
					"  USER_ID NVarChar(32)," +
					"  USER_PW NVarChar(32)" +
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
				string sql = "CREATE TABLE SYS_FTP_INFO_TB" +
					" (" +
					"  URL NVarChar(255)," +
					"  NAME NVarChar(15)," +
					"  PROVIDER NVarChar(15)," +
					"  USER_ID NVarChar(32)," +
					"  USER_PW NVarChar(32)" +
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
		// Drops the table and all its rows; TableCreate must run again before any Select or
		// Insert.
		string sql = "DROP TABLE SYS_FTP_INFO_TB";

		System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

		return cmd.ExecuteNonQuery();
    }
	catch(Exception e)
	{
		throw new Exception(e.Message);
	}
}

#endregion
	}
}

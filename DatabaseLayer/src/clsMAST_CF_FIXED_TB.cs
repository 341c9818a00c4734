/*
 * Maps rows of the MAST_CF_FIXED_TB table to objects and runs parameterised SQL for them through
 * commands and adapters obtained from ConnectionManager. Property setters record which columns
 * were assigned, and Select and SelectOwn turn exactly those columns into equality filters.
 * SelectOwn, Create, Insert and a successful Update store a copy of the ten values in _original,
 * and Update later uses that copy to find the stored row. Static methods create, empty or drop the
 * table itself. Every method rethrows a failure as a plain Exception that keeps only the message
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DatabaseLayer
{
	public class clsMAST_CF_FIXED_TB : System.ComponentModel.INotifyPropertyChanged
	{
#region Define

#region DBArea
	/// <summary>
	/// Static, so one value is shared by every instance.
	/// </summary>
	public static SqlConnection SqlConnection_{ get; set; }	
	public static SqlTransaction SqlTransaction_{ get; set; }	
#endregion // DBArea

	private System.ComponentModel.PropertyChangedEventHandler PropertyChanged_KEY;
	/// <summary>
	/// Handlers are kept in PropertyChanged_KEY through explicit add and remove accessors, and
	/// RaisePropertyChangedEvent invokes them.
	/// </summary>
	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
	{
		add
		{
			PropertyChanged_KEY = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChanged_KEY, value);
		}
		remove
		{
			PropertyChanged_KEY = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChanged_KEY, value);
		}
	}
	
	protected void RaisePropertyChangedEvent(string propertyName)
	{
		// With no subscribers the delegate is null, and the check skips the call.
		if(this.PropertyChanged_KEY != null)
		{
			this.PropertyChanged_KEY(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
	
	private string _CASHFLOW_DT;
	/// <summary>
	/// Each SelectFlag is set to true by its property setter and is never cleared. Select and
	/// SelectOwn add a WHERE condition for a column only when its flag is true. Create, Clone and
	/// SelectOwn write the backing fields directly, so they leave the flags as they were.
	/// </summary>
	private bool _CASHFLOW_DTSelectFlag;
	private string _LEG_ID;
	private bool _LEG_IDSelectFlag;
	private int _LEG_TYP;
	private bool _LEG_TYPSelectFlag;
	private double _NOTIONAL;
	private bool _NOTIONALSelectFlag;
	private int _PAY_RECEIVE;
	private bool _PAY_RECEIVESelectFlag;
	private int _SEQ;
	private bool _SEQSelectFlag;
	private string _CALC_START_DT;
	private bool _CALC_START_DTSelectFlag;
	private string _CALC_END_DT;
	private bool _CALC_END_DTSelectFlag;
	private string _PAYMENT_DT;
	private bool _PAYMENT_DTSelectFlag;
	private double _FIXED_RATE;
	private bool _FIXED_RATESelectFlag;
	// Values last loaded or saved; Update finds the stored row by them.
	private clsMAST_CF_FIXED_TB _original;
	
#endregion // Define

#region Property
	
	public string CASHFLOW_DT
	{
		get
		{
			return this._CASHFLOW_DT;
		}
		
		// Every setter marks its column as a filter and raises PropertyChanged even when the new
		// value equals the old one. Assigning null to a string property still makes it a filter.
		set
		{
			this._CASHFLOW_DTSelectFlag = true;
			this._CASHFLOW_DT = value;
			this.RaisePropertyChangedEvent("CASHFLOW_DT");
		}
	}
	public string LEG_ID
	{
		get
		{
			return this._LEG_ID;
		}
		
		set
		{
			this._LEG_IDSelectFlag = true;
			this._LEG_ID = value;
			this.RaisePropertyChangedEvent("LEG_ID");
		}
	}
	public int LEG_TYP
	{
		get
		{
			return this._LEG_TYP;
		}
		
		set
		{
			this._LEG_TYPSelectFlag = true;
			this._LEG_TYP = value;
			this.RaisePropertyChangedEvent("LEG_TYP");
		}
	}
	public double NOTIONAL
	{
		get
		{
			return this._NOTIONAL;
		}
		
		set
		{
			this._NOTIONALSelectFlag = true;
			this._NOTIONAL = value;
			this.RaisePropertyChangedEvent("NOTIONAL");
		}
	}
	public int PAY_RECEIVE
	{
		get
		{
			return this._PAY_RECEIVE;
		}
		
		set
		{
			this._PAY_RECEIVESelectFlag = true;
			this._PAY_RECEIVE = value;
			this.RaisePropertyChangedEvent("PAY_RECEIVE");
		}
	}
	public int SEQ
	{
		get
		{
			return this._SEQ;
		}
		
		set
		{
			this._SEQSelectFlag = true;
			this._SEQ = value;
			this.RaisePropertyChangedEvent("SEQ");
		}
	}
	public string CALC_START_DT
	{
		get
		{
			return this._CALC_START_DT;
		}
		
		set
		{
			this._CALC_START_DTSelectFlag = true;
			this._CALC_START_DT = value;
			this.RaisePropertyChangedEvent("CALC_START_DT");
		}
	}
	public string CALC_END_DT
	{
		get
		{
			return this._CALC_END_DT;
		}
		
		set
		{
			this._CALC_END_DTSelectFlag = true;
			this._CALC_END_DT = value;
			this.RaisePropertyChangedEvent("CALC_END_DT");
		}
	}
	public string PAYMENT_DT
	{
		get
		{
			return this._PAYMENT_DT;
		}
		
		set
		{
			this._PAYMENT_DTSelectFlag = true;
			this._PAYMENT_DT = value;
			this.RaisePropertyChangedEvent("PAYMENT_DT");
		}
	}
	public double FIXED_RATE
	{
		get
		{
			return this._FIXED_RATE;
		}
		
		set
		{
			this._FIXED_RATESelectFlag = true;
			this._FIXED_RATE = value;
			this.RaisePropertyChangedEvent("FIXED_RATE");
		}
	}

#endregion // Property

#region Function
	public string QuaryLog_ { get ;set; }

	/// <summary>
	/// A null value is sent as an empty string. A null LEG_ID filter therefore matches rows whose
	/// LEG_ID is empty, not rows where it is NULL.
	/// </summary>
	private static void AddParameter(IDbCommand dbCommand, string name, object value)
	{
		IDbDataParameter parameter = dbCommand.CreateParameter();
		parameter.ParameterName = name;
		parameter.Value = value ?? string.Empty;
		dbCommand.Parameters.Add(parameter);
	}

	/// <summary>
	/// Returns every matching row as a DataTable and leaves this object's values unchanged. If no
	/// property was ever assigned, the query has no conditions and returns the whole table.
	/// </summary>
	public DataTable Select()
	{
		DataTable table = new DataTable();
		
		try
		{
		
		//WHERE句を作成する
		
		string sqlCommand = "SELECT CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT,FIXED_RATE FROM MAST_CF_FIXED_TB ";
		// The always-true condition lets each filter be appended as " AND ...". For example,
		// setting LEG_ID and then SEQ yields "WHERE 1=1 AND LEG_ID = @LEG_ID AND SEQ = @SEQ".
		string sqlWhere    = "WHERE 1=1";
		// Filter values are collected first because the command only exists once the adapter has
		// been built from the finished SQL text.
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		
		if(this._CASHFLOW_DTSelectFlag)
		{
			sqlWhere += " AND CASHFLOW_DT = @CASHFLOW_DT";
			parameters.Add("@CASHFLOW_DT", this._CASHFLOW_DT);
		}
		
		if(this._LEG_IDSelectFlag)
		{
			sqlWhere += " AND LEG_ID = @LEG_ID";
			parameters.Add("@LEG_ID", this._LEG_ID);
		}
		
		if(this._LEG_TYPSelectFlag)
		{
			sqlWhere += " AND LEG_TYP = @LEG_TYP";
			parameters.Add("@LEG_TYP", this._LEG_TYP);
		}
		
		if(this._NOTIONALSelectFlag)
		{
			sqlWhere += " AND NOTIONAL = @NOTIONAL";
			parameters.Add("@NOTIONAL", this._NOTIONAL);
		}
		
		if(this._PAY_RECEIVESelectFlag)
		{
			sqlWhere += " AND PAY_RECEIVE = @PAY_RECEIVE";
			parameters.Add("@PAY_RECEIVE", this._PAY_RECEIVE);
		}
		
		if(this._SEQSelectFlag)
		{
			sqlWhere += " AND SEQ = @SEQ";
			parameters.Add("@SEQ", this._SEQ);
		}
		
		if(this._CALC_START_DTSelectFlag)
		{
			sqlWhere += " AND CALC_START_DT = @CALC_START_DT";
			parameters.Add("@CALC_START_DT", this._CALC_START_DT);
		}
		
		if(this._CALC_END_DTSelectFlag)
		{
			sqlWhere += " AND CALC_END_DT = @CALC_END_DT";
			parameters.Add("@CALC_END_DT", this._CALC_END_DT);
		}
		
		if(this._PAYMENT_DTSelectFlag)
		{
			sqlWhere += " AND PAYMENT_DT = @PAYMENT_DT";
			parameters.Add("@PAYMENT_DT", this._PAYMENT_DT);
		}
		
		if(this._FIXED_RATESelectFlag)
		{
			sqlWhere += " AND FIXED_RATE = @FIXED_RATE";
			parameters.Add("@FIXED_RATE", this._FIXED_RATE);
		}
		
		System.Data.Common.DbDataAdapter myDataAdapter = ConnectionManager.get_adapter(sqlCommand + sqlWhere);
		
		foreach(KeyValuePair<string, object> parameter in parameters)
		{
			// Parameters are attached to the adapter's SelectCommand before Fill, so the
			// placeholders are bound when the query runs.
			AddParameter(myDataAdapter.SelectCommand, parameter.Key, parameter.Value);
		}
		
		myDataAdapter.Fill(table);
		
		return table;
		
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	
	/// <summary>
	/// Runs the same filtered query as Select, copies a matching row into this object and returns
	/// the number of rows that matched. With zero matches, the values and _original are left
	/// untouched.
	/// </summary>
	public int SelectOwn()
	{
		DataTable table = new DataTable();
		
		try
		{
		
		//WHERE句を作成する
		
		string sqlCommand = "SELECT CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT,FIXED_RATE FROM MAST_CF_FIXED_TB ";
		string sqlWhere    = "WHERE 1=1";
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		
		if(this._CASHFLOW_DTSelectFlag)
		{
			sqlWhere += " AND CASHFLOW_DT = @CASHFLOW_DT";
			parameters.Add("@CASHFLOW_DT", this._CASHFLOW_DT);
		}
		
		if(this._LEG_IDSelectFlag)
		{
			sqlWhere += " AND LEG_ID = @LEG_ID";
			parameters.Add("@LEG_ID", this._LEG_ID);
		}
		
		if(this._LEG_TYPSelectFlag)
		{
			sqlWhere += " AND LEG_TYP = @LEG_TYP";
			parameters.Add("@LEG_TYP", this._LEG_TYP);
		}
		
		if(this._NOTIONALSelectFlag)
		{
			sqlWhere += " AND NOTIONAL = @NOTIONAL";
			parameters.Add("@NOTIONAL", this._NOTIONAL);
		}
		
		if(this._PAY_RECEIVESelectFlag)
		{
			sqlWhere += " AND PAY_RECEIVE = @PAY_RECEIVE";
			parameters.Add("@PAY_RECEIVE", this._PAY_RECEIVE);
		}
		
		if(this._SEQSelectFlag)
		{
			sqlWhere += " AND SEQ = @SEQ";
			parameters.Add("@SEQ", this._SEQ);
		}
		
		if(this._CALC_START_DTSelectFlag)
		{
			sqlWhere += " AND CALC_START_DT = @CALC_START_DT";
			parameters.Add("@CALC_START_DT", this._CALC_START_DT);
		}
		
		if(this._CALC_END_DTSelectFlag)
		{
			sqlWhere += " AND CALC_END_DT = @CALC_END_DT";
			parameters.Add("@CALC_END_DT", this._CALC_END_DT);
		}
		
		if(this._PAYMENT_DTSelectFlag)
		{
			sqlWhere += " AND PAYMENT_DT = @PAYMENT_DT";
			parameters.Add("@PAYMENT_DT", this._PAYMENT_DT);
		}
		
		if(this._FIXED_RATESelectFlag)
		{
			sqlWhere += " AND FIXED_RATE = @FIXED_RATE";
			parameters.Add("@FIXED_RATE", this._FIXED_RATE);
		}
		
		System.Data.Common.DbDataAdapter myDataAdapter = ConnectionManager.get_adapter(sqlCommand + sqlWhere);
		
		foreach(KeyValuePair<string, object> parameter in parameters)
		{
			AddParameter(myDataAdapter.SelectCommand, parameter.Key, parameter.Value);
		}
		
		myDataAdapter.Fill(table);
		
		// When several rows match, each one overwrites the fields in turn, so the object ends up
		// holding the last row. These direct field writes raise no PropertyChanged events and set
		// no flags.
		foreach(DataRow dr in table.Select())
		{
			this._CASHFLOW_DT = System.Convert.ToString(dr[0]);
			this._LEG_ID = System.Convert.ToString(dr[1]);
			this._LEG_TYP = System.Convert.ToInt32(dr[2]);
			this._NOTIONAL = System.Convert.ToDouble(dr[3]);
			this._PAY_RECEIVE = System.Convert.ToInt32(dr[4]);
			this._SEQ = System.Convert.ToInt32(dr[5]);
			this._CALC_START_DT = System.Convert.ToString(dr[6]);
			this._CALC_END_DT = System.Convert.ToString(dr[7]);
			this._PAYMENT_DT = System.Convert.ToString(dr[8]);
			this._FIXED_RATE = System.Convert.ToDouble(dr[9]);
			// The snapshot is taken per row, so it always matches the row whose values were
			// finally loaded.
			this._original = this.Clone();
		}
		
		int iCount = table.Rows.Count;
		return iCount;
		
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}

	/// <summary>
	/// All ten columns are written whether or not their flags are set. Unassigned numbers go in as
	/// 0 and unassigned strings as empty strings. Returns true on success; any failure is thrown
	/// instead of returning false.
	/// </summary>
	public bool Insert()
	{
		try
		{
			string sqlCommand = "INSERT INTO MAST_CF_FIXED_TB ( CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT,FIXED_RATE ) VALUES ( @CASHFLOW_DT,@LEG_ID,@LEG_TYP,@NOTIONAL,@PAY_RECEIVE,@SEQ,@CALC_START_DT,@CALC_END_DT,@PAYMENT_DT,@FIXED_RATE ) ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			AddParameter(dbCommand, "@CASHFLOW_DT", CASHFLOW_DT);
			AddParameter(dbCommand, "@LEG_ID", LEG_ID);
			AddParameter(dbCommand, "@LEG_TYP", LEG_TYP);
			AddParameter(dbCommand, "@NOTIONAL", NOTIONAL);
			AddParameter(dbCommand, "@PAY_RECEIVE", PAY_RECEIVE);
			AddParameter(dbCommand, "@SEQ", SEQ);
			AddParameter(dbCommand, "@CALC_START_DT", CALC_START_DT);
			AddParameter(dbCommand, "@CALC_END_DT", CALC_END_DT);
			AddParameter(dbCommand, "@PAYMENT_DT", PAYMENT_DT);
			AddParameter(dbCommand, "@FIXED_RATE", FIXED_RATE);
			
			dbCommand.ExecuteNonQuery();
			// After the insert, the snapshot equals the stored row, so a following Update can
			// locate it.
			this._original = this.Clone();
			
			return true;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// The line must split into at least ten fields in table column order, and any extra fields are
	/// ignored. For example, a line with nine fields fails when cols[9] is read, and the failure is
	/// rethrown. Numbers are parsed with Convert, which uses the current culture.
	/// </summary>
	public bool InsertFromText(string line, char delimiter)
	{
		try
		{
			string[] cols = line.Split(delimiter);
			
			// Values go through the setters, so every flag is set and events are raised. A later
			// Select on this object therefore filters on all ten columns.
			CASHFLOW_DT = cols[0];
			LEG_ID = cols[1];
			LEG_TYP = Convert.ToInt32(cols[2]);
			NOTIONAL = Convert.ToDouble(cols[3]);
			PAY_RECEIVE = Convert.ToInt32(cols[4]);
			SEQ = Convert.ToInt32(cols[5]);
			CALC_START_DT = cols[6];
			CALC_END_DT = cols[7];
			PAYMENT_DT = cols[8];
			FIXED_RATE = Convert.ToDouble(cols[9]);
			
			this.Insert();
			
			return true;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	
	public int Update()
	{
		try
		{
			// The row is matched on all ten values last loaded or saved, or on the current values
			// when there are none, and written with the current values. The return value is the
			// number of rows that matched.
			string sqlCommand = "UPDATE MAST_CF_FIXED_TB SET CASHFLOW_DT = @CASHFLOW_DT,LEG_ID = @LEG_ID,LEG_TYP = @LEG_TYP,NOTIONAL = @NOTIONAL,PAY_RECEIVE = @PAY_RECEIVE,SEQ = @SEQ,CALC_START_DT = @CALC_START_DT,CALC_END_DT = @CALC_END_DT,PAYMENT_DT = @PAYMENT_DT,FIXED_RATE = @FIXED_RATE WHERE CASHFLOW_DT = @ORG_CASHFLOW_DT AND LEG_ID = @ORG_LEG_ID AND LEG_TYP = @ORG_LEG_TYP AND NOTIONAL = @ORG_NOTIONAL AND PAY_RECEIVE = @ORG_PAY_RECEIVE AND SEQ = @ORG_SEQ AND CALC_START_DT = @ORG_CALC_START_DT AND CALC_END_DT = @ORG_CALC_END_DT AND PAYMENT_DT = @ORG_PAYMENT_DT AND FIXED_RATE = @ORG_FIXED_RATE  ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			AddParameter(dbCommand, "@CASHFLOW_DT", CASHFLOW_DT);
			AddParameter(dbCommand, "@LEG_ID", LEG_ID);
			AddParameter(dbCommand, "@LEG_TYP", LEG_TYP);
			AddParameter(dbCommand, "@NOTIONAL", NOTIONAL);
			AddParameter(dbCommand, "@PAY_RECEIVE", PAY_RECEIVE);
			AddParameter(dbCommand, "@SEQ", SEQ);
			AddParameter(dbCommand, "@CALC_START_DT", CALC_START_DT);
			AddParameter(dbCommand, "@CALC_END_DT", CALC_END_DT);
			AddParameter(dbCommand, "@PAYMENT_DT", PAYMENT_DT);
			AddParameter(dbCommand, "@FIXED_RATE", FIXED_RATE);
			
			// Without a snapshot, the WHERE values equal the SET values. In that case only a row
			// that already holds the current values is matched.
			clsMAST_CF_FIXED_TB org = this._original ?? this;
			AddParameter(dbCommand, "@ORG_CASHFLOW_DT", org.CASHFLOW_DT);
			AddParameter(dbCommand, "@ORG_LEG_ID", org.LEG_ID);
			AddParameter(dbCommand, "@ORG_LEG_TYP", org.LEG_TYP);
			AddParameter(dbCommand, "@ORG_NOTIONAL", org.NOTIONAL);
			AddParameter(dbCommand, "@ORG_PAY_RECEIVE", org.PAY_RECEIVE);
			AddParameter(dbCommand, "@ORG_SEQ", org.SEQ);
			AddParameter(dbCommand, "@ORG_CALC_START_DT", org.CALC_START_DT);
			AddParameter(dbCommand, "@ORG_CALC_END_DT", org.CALC_END_DT);
			AddParameter(dbCommand, "@ORG_PAYMENT_DT", org.PAYMENT_DT);
			AddParameter(dbCommand, "@ORG_FIXED_RATE", org.FIXED_RATE);
			
			int iCount = dbCommand.ExecuteNonQuery();
			// The snapshot is refreshed only when a row changed. After a zero-count update, the
			// previous snapshot stays in place for another attempt.
			if(iCount > 0)
			{
				this._original = this.Clone();
			}
			return iCount;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}

	/// <summary>
	/// Matches on the current ten values rather than on _original, and removes every row equal on
	/// all of them. The affected count is discarded, so the method returns true even when no row
	/// was deleted.
	/// </summary>
	public bool Delete()
	{
		try
		{
			string sqlCommand = "DELETE FROM MAST_CF_FIXED_TB WHERE CASHFLOW_DT = @CASHFLOW_DT AND LEG_ID = @LEG_ID AND LEG_TYP = @LEG_TYP AND NOTIONAL = @NOTIONAL AND PAY_RECEIVE = @PAY_RECEIVE AND SEQ = @SEQ AND CALC_START_DT = @CALC_START_DT AND CALC_END_DT = @CALC_END_DT AND PAYMENT_DT = @PAYMENT_DT AND FIXED_RATE = @FIXED_RATE  ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			AddParameter(dbCommand, "@CASHFLOW_DT", CASHFLOW_DT);
			AddParameter(dbCommand, "@LEG_ID", LEG_ID);
			AddParameter(dbCommand, "@LEG_TYP", LEG_TYP);
			AddParameter(dbCommand, "@NOTIONAL", NOTIONAL);
			AddParameter(dbCommand, "@PAY_RECEIVE", PAY_RECEIVE);
			AddParameter(dbCommand, "@SEQ", SEQ);
			AddParameter(dbCommand, "@CALC_START_DT", CALC_START_DT);
			AddParameter(dbCommand, "@CALC_END_DT", CALC_END_DT);
			AddParameter(dbCommand, "@PAYMENT_DT", PAYMENT_DT);
			AddParameter(dbCommand, "@FIXED_RATE", FIXED_RATE);
			
			dbCommand.ExecuteNonQuery();
			
			return true;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Removes every row while keeping the table definition.
	/// </summary>
	public static void TableClear()
	{
		try
		{
			string sqlCommand = "DELETE FROM MAST_CF_FIXED_TB ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			dbCommand.ExecuteNonQuery();
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Reads columns by position 0 to 9, so the row must come from a query with the same column
	/// order as Select. The stored snapshot lets Update on the result find its row.
	/// </summary>
	public static clsMAST_CF_FIXED_TB Create(DataRow dr)
	{
		try
		{
			clsMAST_CF_FIXED_TB obj = new clsMAST_CF_FIXED_TB();
			
			obj._CASHFLOW_DT = System.Convert.ToString(dr[0]);
			obj._LEG_ID = System.Convert.ToString(dr[1]);
			obj._LEG_TYP = System.Convert.ToInt32(dr[2]);
			obj._NOTIONAL = System.Convert.ToDouble(dr[3]);
			obj._PAY_RECEIVE = System.Convert.ToInt32(dr[4]);
			obj._SEQ = System.Convert.ToInt32(dr[5]);
			obj._CALC_START_DT = System.Convert.ToString(dr[6]);
			obj._CALC_END_DT = System.Convert.ToString(dr[7]);
			obj._PAYMENT_DT = System.Convert.ToString(dr[8]);
			obj._FIXED_RATE = System.Convert.ToDouble(dr[9]);
			obj._original = obj.Clone();
			
			return obj;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Copies only the ten column values. The copy has no flags set, no snapshot and no event
	/// handlers.
	/// </summary>
	public clsMAST_CF_FIXED_TB Clone()
	{
		try
		{
			clsMAST_CF_FIXED_TB obj = new clsMAST_CF_FIXED_TB();
			
			obj._CASHFLOW_DT = this._CASHFLOW_DT;
			obj._LEG_ID = this._LEG_ID;
			obj._LEG_TYP = this._LEG_TYP;
			obj._NOTIONAL = this._NOTIONAL;
			obj._PAY_RECEIVE = this._PAY_RECEIVE;
			obj._SEQ = this._SEQ;
			obj._CALC_START_DT = this._CALC_START_DT;
			obj._CALC_END_DT = this._CALC_END_DT;
			obj._PAYMENT_DT = this._PAYMENT_DT;
			obj._FIXED_RATE = this._FIXED_RATE;
			
			return obj;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Defines the schema: the 8-character text columns are fixed-length NChar(8), and LEG_ID holds
	/// up to 14 characters. The integer result is whatever the provider's ExecuteNonQuery returns
	/// for the statement.
	/// </summary>
	public static int TableCreate()
	{
		try
		{
			string sqlCommand = "CREATE TABLE MAST_CF_FIXED_TB (  CASHFLOW_DT NChar(8),  LEG_ID NVarChar(14),  LEG_TYP Int,  NOTIONAL Float,  PAY_RECEIVE Int,  SEQ Int,  CALC_START_DT NChar(8),  CALC_END_DT NChar(8),  PAYMENT_DT NChar(8),  FIXED_RATE Float ) ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			return dbCommand.ExecuteNonQuery();
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Same columns as TableCreate, except that the 8-character columns use Char(8) instead of
	/// NChar(8).
	/// </summary>
	public static int TableCreate_MariaDB()
	{
		try
		{
			string sqlCommand = "CREATE TABLE MAST_CF_FIXED_TB (  CASHFLOW_DT Char(8),  LEG_ID NVarChar(14),  LEG_TYP Int,  NOTIONAL Float,  PAY_RECEIVE Int,  SEQ Int,  CALC_START_DT Char(8),  CALC_END_DT Char(8),  PAYMENT_DT Char(8),  FIXED_RATE Float ) ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			return dbCommand.ExecuteNonQuery();
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Drops the table, so its definition and every row are removed; TableCreate must run before
	/// any other method can use it again.
	/// </summary>
	public static int TableDelete()
	{
		try
		{
			string sqlCommand = "DROP TABLE MAST_CF_FIXED_TB";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			return dbCommand.ExecuteNonQuery();
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
     
	/// <summary>
	/// Deletes every row sharing this object's LEG_ID, whatever its other columns hold, and returns
	/// true regardless of how many rows went.
	/// </summary>
	public bool DeleteID()
	{
		try
		{
			string sqlCommand = "DELETE FROM MAST_CF_FIXED_TB WHERE LEG_ID = @LEG_ID ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			AddParameter(dbCommand, "@LEG_ID", LEG_ID);
			
			dbCommand.ExecuteNonQuery();
			
			return true;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Same statement as DeleteID, but the LEG_ID is taken from the argument instead of this
	/// object. A null argument is sent as an empty string.
	/// </summary>
	public bool DeleteInst(string instID)
	{ 
		try
		{
			string sqlCommand = "DELETE FROM MAST_CF_FIXED_TB WHERE LEG_ID = @LEG_ID ";
			
			IDbCommand dbCommand = ConnectionManager.get_dbcommand(sqlCommand);
			
			AddParameter(dbCommand, "@LEG_ID", instID);
			
			dbCommand.ExecuteNonQuery();
			
			return true;
		}
		catch(Exception e)
		{
			throw new Exception(e.Message);
		}
	}

#endregion // Function
	}
}

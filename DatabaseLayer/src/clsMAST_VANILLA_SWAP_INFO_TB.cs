/*
 * Maps one row of MAST_VANILLA_SWAP_INFO_TB to an object and runs the table's SQL through
 * ConnectionManager. Property setters store a value, raise PropertyChanged and mark that column as
 * a filter, so Select and SelectOwn build their WHERE clause from only the columns that were set.
 * SelectOwn, Create, Insert and a successful Update keep a Clone of the saved values in _original.
 * Update uses that snapshot to find the stored row, while its SET writes the current values. Each
 * catch block rethrows a plain Exception with only the message, and static methods create, empty
 * and drop the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;

namespace DatabaseLayer
{
/// <summary>
/// Holds 13 columns, each with a value field and a select flag, plus a snapshot of the last loaded
/// or saved values.
/// </summary>
public class clsMAST_VANILLA_SWAP_INFO_TB : INotifyPropertyChanged
{
	public clsMAST_VANILLA_SWAP_INFO_TB()
	{
		
	}
		
	/// <summary>
	/// Backing delegate for PropertyChanged. The add and remove accessors replace it atomically
	/// instead of taking a lock.
	/// </summary>
	PropertyChangedEventHandler __PropertyChanged;
	public event PropertyChangedEventHandler PropertyChanged
	{
		add
		{
			PropertyChangedEventHandler handler = __PropertyChanged;
			PropertyChangedEventHandler newHandler;
			// Lock-free retry: combine onto the snapshot and publish only if no other thread
			// changed the field meanwhile. CompareExchange returns the value it found, so a
			// mismatch loops again with that newer list.
			do
			{
				newHandler = handler;
				PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler) Delegate.Combine(newHandler, value);
				handler = System.Threading.Interlocked.CompareExchange(ref __PropertyChanged, handler2, newHandler);
			}
			while  (handler != newHandler);
		}
	    remove
		{
			PropertyChangedEventHandler handler = __PropertyChanged;
			PropertyChangedEventHandler newHandler;
			// Same retry loop as add. Removing a handler that was never added leaves the list
			// unchanged, so the exchange succeeds on the first pass.
			do
			{
				newHandler = handler;
                PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler) Delegate.Remove(newHandler, value);
				handler = System.Threading.Interlocked.CompareExchange(ref __PropertyChanged, handler2, newHandler);
			}
			while  (handler != newHandler);
		}
	}
	protected void RaisePropertyChangedEvent(string propertyName)
	{
		// Reads the field once into a local, so a concurrent remove between the null check and the
		// call cannot leave a null delegate to invoke.
		PropertyChangedEventHandler handler = __PropertyChanged;
		if  (!(handler == null)) handler(this, new PropertyChangedEventArgs(propertyName));
	}
	

	/// <summary>
	/// Each SelectFlag becomes true on the first use of its public setter, and nothing in this
	/// class resets it to false.
	/// </summary>
	private string _INSTRUMENT_ID;
	private bool _INSTRUMENT_IDSelectFlag = false;

	private int _INSTRUMENT_TYP;
	private bool _INSTRUMENT_TYPSelectFlag = false;

	private long _NOTIONAL;
	private bool _NOTIONALSelectFlag = false;

	private string _CURR;
	private bool _CURRSelectFlag = false;

	private string _EFFECTIVE_DT;
	private bool _EFFECTIVE_DTSelectFlag = false;

	private string _MATURITY_DT;
	private bool _MATURITY_DTSelectFlag = false;

	private string _COUPON_TENOR;
	private bool _COUPON_TENORSelectFlag = false;

	private string _MATURITY_TENOR;
	private bool _MATURITY_TENORSelectFlag = false;

	private int _PAY_REC;
	private bool _PAY_RECSelectFlag = false;

	private int _FLOATING_LEG_BDC;
	private bool _FLOATING_LEG_BDCSelectFlag = false;

    private int _FLOATING_LEG_DC;
    private bool _FLOATING_LEG_DCSelectFlag = false;

    private int _FIXED_LEG_BDC;
    private bool _FIXED_LEG_BDCSelectFlag = false;

    private int _FIXED_LEG_DC;
    private bool _FIXED_LEG_DCSelectFlag = false;

	// Values last loaded or saved; Update finds the stored row by them.
	private clsMAST_VANILLA_SWAP_INFO_TB _original;

	public string INSTRUMENT_ID 
	{
		get { return _INSTRUMENT_ID; }
		// Any assignment, even null or an unchanged value, marks the column as a filter and raises
		// PropertyChanged. The other twelve setters follow the same pattern.
		set 
		{
			_INSTRUMENT_IDSelectFlag = true;
			_INSTRUMENT_ID = value; 
			RaisePropertyChangedEvent("INSTRUMENT_ID");
		}
	}

	public int INSTRUMENT_TYP 
	{
		get { return _INSTRUMENT_TYP; }
		set 
		{
			_INSTRUMENT_TYPSelectFlag = true;
			_INSTRUMENT_TYP = value; 
			RaisePropertyChangedEvent("INSTRUMENT_TYP");
		}
	}


    public long NOTIONAL 
	{
		get { return _NOTIONAL; }
		set 
		{
			_NOTIONALSelectFlag = true;
			_NOTIONAL = value; 
			RaisePropertyChangedEvent("NOTIONAL");
		}
	}

	public string CURR 
	{
		get { return _CURR; }
		set 
		{
			_CURRSelectFlag = true;
			_CURR = value; 
			RaisePropertyChangedEvent("CURR");
		}
	}

	public string EFFECTIVE_DT 
	{
		get { return _EFFECTIVE_DT; }
		set 
		{
			_EFFECTIVE_DTSelectFlag = true;
			_EFFECTIVE_DT = value; 
			RaisePropertyChangedEvent("EFFECTIVE_DT");
		}
	}

	public string MATURITY_DT 
	{
		get { return _MATURITY_DT; }
		set 
		{
			_MATURITY_DTSelectFlag = true;
			_MATURITY_DT = value; 
			RaisePropertyChangedEvent("MATURITY_DT");
		}
	}

	public string COUPON_TENOR 
	{
		get { return _COUPON_TENOR; }
		set 
		{
			_COUPON_TENORSelectFlag = true;
			_COUPON_TENOR = value; 
			RaisePropertyChangedEvent("COUPON_TENOR");
		}
	}

	public string MATURITY_TENOR 
	{
		get { return _MATURITY_TENOR; }
		set 
		{
			_MATURITY_TENORSelectFlag = true;
			_MATURITY_TENOR = value; 
			RaisePropertyChangedEvent("MATURITY_TENOR");
		}
	}

    public int PAY_REC
    {
        get { return _PAY_REC; }
        set
        {
            _PAY_RECSelectFlag = true;
            _PAY_REC = value;
            RaisePropertyChangedEvent("PAY_REC");
        }
    }
    /// <summary>
    /// PAY_REC stays an int. Casting gives the values to store in it: (int)PAY_REC_Type.Pay is -1
    /// and (int)PAY_REC_Type.Rec is 1.
    /// </summary>
    public enum PAY_REC_Type { Pay = -1, Rec = 1 }

	public int FLOATING_LEG_BDC 
	{
		get { return _FLOATING_LEG_BDC; }
		set 
		{
			_FLOATING_LEG_BDCSelectFlag = true;
			_FLOATING_LEG_BDC = value; 
			RaisePropertyChangedEvent("FLOATING_LEG_BDC");
		}
	}

    public int FLOATING_LEG_DC
    {
        get { return _FLOATING_LEG_DC; }
        set
        {
            _FLOATING_LEG_DCSelectFlag = true;
            _FLOATING_LEG_DC = value;
            RaisePropertyChangedEvent("FLOATING_LEG_DC");
        }
    }

    public int FIXED_LEG_BDC
    {
        get { return _FIXED_LEG_BDC; }
        set
        {
            _FIXED_LEG_BDCSelectFlag = true;
            _FIXED_LEG_BDC = value;
            RaisePropertyChangedEvent("FIXED_LEG_BDC");
        }
    }

    public int FIXED_LEG_DC
    {
        get { return _FIXED_LEG_DC; }
        set
        {
            _FIXED_LEG_DCSelectFlag = true;
            _FIXED_LEG_DC = value;
            RaisePropertyChangedEvent("FIXED_LEG_DC");
        }
    }

	public static SqlConnection SqlConnection_ {get; set;}

	public static SqlTransaction SqlTransaction_ {get; set;}

	public string QuaryLog_ {get; set;}

	/// <summary>
	/// A null value is sent as an empty string, not as NULL. A null CURR is therefore inserted as
	/// '' and, in a WHERE, matches only rows holding ''.
	/// </summary>
	private static void AddParameter(IDbCommand dbcmd, string name, object value)
	{
		IDbDataParameter param = dbcmd.CreateParameter();
		param.ParameterName = name;
		param.Value = value ?? string.Empty;
		dbcmd.Parameters.Add(param);
	}

	/// <summary>
	/// Binds all 13 values under the names used by the INSERT, the UPDATE SET and the DELETE
	/// statements. It adds every column whatever the select flags say.
	/// </summary>
	private void AddAllParameters(IDbCommand dbcmd)
	{
		AddParameter(dbcmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
		AddParameter(dbcmd, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
		AddParameter(dbcmd, "@NOTIONAL", NOTIONAL);
		AddParameter(dbcmd, "@CURR", CURR);
		AddParameter(dbcmd, "@EFFECTIVE_DT", EFFECTIVE_DT);
		AddParameter(dbcmd, "@MATURITY_DT", MATURITY_DT);
		AddParameter(dbcmd, "@COUPON_TENOR", COUPON_TENOR);
		AddParameter(dbcmd, "@MATURITY_TENOR", MATURITY_TENOR);
		AddParameter(dbcmd, "@PAY_REC", PAY_REC);
		AddParameter(dbcmd, "@FLOATING_LEG_BDC", FLOATING_LEG_BDC);
		AddParameter(dbcmd, "@FLOATING_LEG_DC", FLOATING_LEG_DC);
		AddParameter(dbcmd, "@FIXED_LEG_BDC", FIXED_LEG_BDC);
		AddParameter(dbcmd, "@FIXED_LEG_DC", FIXED_LEG_DC);
	}

	private string BuildSelectWhere()
	{
		string whereStr = "WHERE 1=1";
		
		if(_INSTRUMENT_IDSelectFlag==true)
			whereStr += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
		if(_INSTRUMENT_TYPSelectFlag==true)
			whereStr += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP";
		if(_NOTIONALSelectFlag==true)
			whereStr += " AND NOTIONAL = @NOTIONAL";
		if(_CURRSelectFlag==true)
			whereStr += " AND CURR = @CURR";
		if(_EFFECTIVE_DTSelectFlag==true)
			whereStr += " AND EFFECTIVE_DT = @EFFECTIVE_DT";
		if(_MATURITY_DTSelectFlag==true)
			whereStr += " AND MATURITY_DT = @MATURITY_DT";
		if(_COUPON_TENORSelectFlag==true)
			whereStr += " AND COUPON_TENOR = @COUPON_TENOR";
		if(_MATURITY_TENORSelectFlag==true)
			whereStr += " AND MATURITY_TENOR = @MATURITY_TENOR";
		if(_PAY_RECSelectFlag==true)
            whereStr += " AND PAY_REC = @PAY_REC";
		if(_FLOATING_LEG_BDCSelectFlag==true)
			whereStr += " AND FLOATING_LEG_BDC = @FLOATING_LEG_BDC";
        if (_FLOATING_LEG_DCSelectFlag == true)
            whereStr += " AND FLOATING_LEG_DC = @FLOATING_LEG_DC";
        if (_FIXED_LEG_BDCSelectFlag == true)
            whereStr += " AND FIXED_LEG_BDC = @FIXED_LEG_BDC";
        if (_FIXED_LEG_DCSelectFlag == true)
            whereStr += " AND FIXED_LEG_DC = @FIXED_LEG_DC";

		return whereStr;
	}

	/// <summary>
	/// Must test the same flags as BuildSelectWhere, so each placeholder in the WHERE text gets
	/// exactly one parameter. A column added to one method needs the matching line in the other.
	/// </summary>
	private void AddSelectParameters(IDbCommand dbcmd)
	{
		if(_INSTRUMENT_IDSelectFlag==true)
			AddParameter(dbcmd, "@INSTRUMENT_ID", _INSTRUMENT_ID);
		if(_INSTRUMENT_TYPSelectFlag==true)
			AddParameter(dbcmd, "@INSTRUMENT_TYP", _INSTRUMENT_TYP);
		if(_NOTIONALSelectFlag==true)
			AddParameter(dbcmd, "@NOTIONAL", _NOTIONAL);
		if(_CURRSelectFlag==true)
			AddParameter(dbcmd, "@CURR", _CURR);
		if(_EFFECTIVE_DTSelectFlag==true)
			AddParameter(dbcmd, "@EFFECTIVE_DT", _EFFECTIVE_DT);
		if(_MATURITY_DTSelectFlag==true)
			AddParameter(dbcmd, "@MATURITY_DT", _MATURITY_DT);
		if(_COUPON_TENORSelectFlag==true)
			AddParameter(dbcmd, "@COUPON_TENOR", _COUPON_TENOR);
		if(_MATURITY_TENORSelectFlag==true)
			AddParameter(dbcmd, "@MATURITY_TENOR", _MATURITY_TENOR);
		if(_PAY_RECSelectFlag==true)
			AddParameter(dbcmd, "@PAY_REC", _PAY_REC);
		if(_FLOATING_LEG_BDCSelectFlag==true)
			AddParameter(dbcmd, "@FLOATING_LEG_BDC", _FLOATING_LEG_BDC);
		if(_FLOATING_LEG_DCSelectFlag==true)
			AddParameter(dbcmd, "@FLOATING_LEG_DC", _FLOATING_LEG_DC);
		if(_FIXED_LEG_BDCSelectFlag==true)
			AddParameter(dbcmd, "@FIXED_LEG_BDC", _FIXED_LEG_BDC);
		if(_FIXED_LEG_DCSelectFlag==true)
			AddParameter(dbcmd, "@FIXED_LEG_DC", _FIXED_LEG_DC);
	}
	
	/// <summary>
	/// Returns the matching rows without touching this object's fields. The column order in this
	/// SELECT is the order Create reads by index.
	/// </summary>
	public DataTable  Select()
	{
		DataTable r1_dt = new DataTable();
		try
		{
			string selStr;
			string whereStr;
			
			selStr =  "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,CURR,EFFECTIVE_DT," + 
				"MATURITY_DT,COUPON_TENOR,MATURITY_TENOR,PAY_REC,FLOATING_LEG_BDC," +  
				"FLOATING_LEG_DC,FIXED_LEG_BDC,FIXED_LEG_DC FROM MAST_VANILLA_SWAP_INFO_TB ";
			
			whereStr = BuildSelectWhere();

			// The adapter is built from the full SQL text. Its SelectCommand then receives the
			// filter parameters before Fill runs the query.
			DbDataAdapter dbAdapter_= ConnectionManager.get_adapter(selStr + whereStr);
			AddSelectParameters(dbAdapter_.SelectCommand);
			dbAdapter_.Fill(r1_dt);
			
			return r1_dt;
		}
		catch(Exception errExc_)
		{
			// Only the message is carried over, so the caller sees neither the original exception
			// type nor its stack trace. Every catch below does the same.
			throw new Exception(errExc_.Message);
		}
	}
	
	/// <summary>
	/// Loads the matching rows into this object's fields and returns how many matched. Fields are
	/// written directly, so no PropertyChanged fires and the select flags stay as they were.
	/// </summary>
	public int SelectOwn()
	{
		DataTable r1_dt = new DataTable();
		try
		{
			string selStr;
			string whereStr;
			
			selStr =  "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT," + 
				"COUPON_TENOR,MATURITY_TENOR,PAY_REC,FLOATING_LEG_BDC,FLOATING_LEG_DC,FIXED_LEG_BDC,FIXED_LEG_DC " + 
				"FROM MAST_VANILLA_SWAP_INFO_TB ";
			
			whereStr = BuildSelectWhere();

			DbDataAdapter dbAdapter_= ConnectionManager.get_adapter(selStr + whereStr);
			AddSelectParameters(dbAdapter_.SelectCommand);
			dbAdapter_.Fill(r1_dt);
			
			// With several matches each row overwrites the previous one, so the last row returned
			// wins. With none, the fields and _original keep their earlier values.
			foreach(DataRow dr in r1_dt.Select())
			{
				_INSTRUMENT_ID = Convert.ToString( dr[0]);
				// Convert.ToInt32 throws on a DBNull column, while Convert.ToString turns DBNull
				// into an empty string.
				_INSTRUMENT_TYP = Convert.ToInt32( dr[1]);
				_NOTIONAL = Convert.ToInt64( dr[2]);
				_CURR = Convert.ToString( dr[3]);
				_EFFECTIVE_DT = Convert.ToString( dr[4]);
				_MATURITY_DT = Convert.ToString( dr[5]);
				_COUPON_TENOR = Convert.ToString( dr[6]);
				_MATURITY_TENOR = Convert.ToString( dr[7]);
				_PAY_REC = Convert.ToInt32( dr[8]);
                _FLOATING_LEG_BDC = Convert.ToInt32(dr[9]);
                _FLOATING_LEG_DC = Convert.ToInt32(dr[10]);
                _FIXED_LEG_BDC = Convert.ToInt32(dr[11]);
                _FIXED_LEG_DC = Convert.ToInt32(dr[12]);
                // The snapshot is taken inside the loop, so afterwards _original matches the row
                // left in the fields, which Update later uses to find it.
                _original = Clone();
            }
			return r1_dt.Rows.Count;			
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}
	
	/// <summary>
	/// Writes the 13 current values as a new row. The statement makes no existence check, so
	/// calling it twice sends two identical inserts.
	/// </summary>
	public bool Insert()
	{
		try
		{
			string ins_sqlStr = "INSERT INTO MAST_VANILLA_SWAP_INFO_TB ( " + 
				"INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT,COUPON_TENOR,MATURITY_TENOR," +
				"PAY_REC,FLOATING_LEG_BDC,FLOATING_LEG_DC,FIXED_LEG_BDC,FIXED_LEG_DC ) " + 
				"VALUES ( " + 
				"@INSTRUMENT_ID,@INSTRUMENT_TYP,@NOTIONAL,@CURR,@EFFECTIVE_DT,@MATURITY_DT,@COUPON_TENOR,@MATURITY_TENOR," +
				"@PAY_REC,@FLOATING_LEG_BDC,@FLOATING_LEG_DC,@FIXED_LEG_BDC,@FIXED_LEG_DC" + 
				" ) ";

			IDbCommand dbcmd = ConnectionManager.get_dbcommand(ins_sqlStr);
			AddAllParameters(dbcmd);
			dbcmd.ExecuteNonQuery();
			// Reached only after ExecuteNonQuery returns, so a failed insert leaves _original as
			// it was.
			_original = Clone();
			return true;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Parses one delimited line through the public setters, which also sets every select flag, and
	/// then inserts the row. Example: with ';' as the delimiter, a line of 13 fields puts field 0
	/// into INSTRUMENT_ID and a field 2 of "1000000" into NOTIONAL as 1000000.
	/// </summary>
	public bool InsertFromText( string line , char delimiter )
	{
		string[] records;

		try
		{
            // Fewer than 13 fields throws on the missing index, and an empty or non-numeric field
            // for a numeric column throws FormatException. Fields past the 13th are ignored. If a
            // field fails, the properties assigned before it keep their new values.
            records = line.Split(delimiter);

            INSTRUMENT_ID = records[0];
            INSTRUMENT_TYP = Convert.ToInt32(records[1]);
            NOTIONAL = Convert.ToInt64(records[2]);
            CURR = records[3];
            EFFECTIVE_DT = records[4];
            MATURITY_DT = records[5];
            COUPON_TENOR = records[6];
            MATURITY_TENOR = records[7];
            PAY_REC = Convert.ToInt32(records[8]);
            FLOATING_LEG_BDC = Convert.ToInt32(records[9]);
            FLOATING_LEG_DC = Convert.ToInt32(records[10]);
            FIXED_LEG_BDC = Convert.ToInt32(records[11]);
            FIXED_LEG_DC = Convert.ToInt32(records[12]);

			// Insert either returns true or throws, so its result needs no check here.
			Insert();
			return true;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// SET takes the current values; WHERE takes the values last loaded or saved, or the current
	/// values when there are none. Returns the number of rows affected.
	/// </summary>
	public int Update()
	{
		try
		{
			string Cmdstr;
			// The WHERE requires all 13 columns to equal the ORG_ values. A stored NULL in any
			// column never satisfies "=" in SQL, so such a row is never updated.
			Cmdstr = "UPDATE MAST_VANILLA_SWAP_INFO_TB SET " + 
				"INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_TYP = @INSTRUMENT_TYP,NOTIONAL = @NOTIONAL," +
				"CURR = @CURR,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT," +
				"COUPON_TENOR = @COUPON_TENOR,MATURITY_TENOR = @MATURITY_TENOR,PAY_REC = @PAY_REC," +
				"FLOATING_LEG_BDC = @FLOATING_LEG_BDC,FLOATING_LEG_DC = @FLOATING_LEG_DC," +
                "FIXED_LEG_BDC = @FIXED_LEG_BDC,FIXED_LEG_DC = @FIXED_LEG_DC" + 
				" WHERE INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND INSTRUMENT_TYP = @ORG_INSTRUMENT_TYP AND NOTIONAL = @ORG_NOTIONAL AND " +
				"CURR = @ORG_CURR AND EFFECTIVE_DT = @ORG_EFFECTIVE_DT AND MATURITY_DT = @ORG_MATURITY_DT AND COUPON_TENOR = @ORG_COUPON_TENOR AND " +
				"MATURITY_TENOR = @ORG_MATURITY_TENOR AND PAY_REC = @ORG_PAY_REC AND FLOATING_LEG_BDC = @ORG_FLOATING_LEG_BDC AND " +
				"FLOATING_LEG_DC = @ORG_FLOATING_LEG_DC AND FIXED_LEG_BDC = @ORG_FIXED_LEG_BDC AND FIXED_LEG_DC = @ORG_FIXED_LEG_DC " +
				" ";

			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			AddAllParameters(dbcmd);
			// An object filled only through setters has no snapshot. The WHERE then compares
			// against the new values themselves, so it can only match a row that already holds
			// them.
			clsMAST_VANILLA_SWAP_INFO_TB org = _original ?? this;
			AddParameter(dbcmd, "@ORG_INSTRUMENT_ID", org.INSTRUMENT_ID);
			AddParameter(dbcmd, "@ORG_INSTRUMENT_TYP", org.INSTRUMENT_TYP);
			AddParameter(dbcmd, "@ORG_NOTIONAL", org.NOTIONAL);
			AddParameter(dbcmd, "@ORG_CURR", org.CURR);
			AddParameter(dbcmd, "@ORG_EFFECTIVE_DT", org.EFFECTIVE_DT);
			AddParameter(dbcmd, "@ORG_MATURITY_DT", org.MATURITY_DT);
			AddParameter(dbcmd, "@ORG_COUPON_TENOR", org.COUPON_TENOR);
			AddParameter(dbcmd, "@ORG_MATURITY_TENOR", org.MATURITY_TENOR);
			AddParameter(dbcmd, "@ORG_PAY_REC", org.PAY_REC);
			AddParameter(dbcmd, "@ORG_FLOATING_LEG_BDC", org.FLOATING_LEG_BDC);
			AddParameter(dbcmd, "@ORG_FLOATING_LEG_DC", org.FLOATING_LEG_DC);
			AddParameter(dbcmd, "@ORG_FIXED_LEG_BDC", org.FIXED_LEG_BDC);
			AddParameter(dbcmd, "@ORG_FIXED_LEG_DC", org.FIXED_LEG_DC);
			int count = dbcmd.ExecuteNonQuery();
			// The snapshot is refreshed only when a row changed, so after a miss _original still
			// holds the old values and a retry targets them again. Example: load CURR "USD", set
			// it to "EUR", and Update returns 1; _original now holds "EUR".
			if (count > 0) _original = Clone();
			return count;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Matches on the current values, not on _original, so a property changed after loading makes
	/// it look for a row holding the changed value. It returns true even when no row matched and
	/// leaves _original unchanged.
	/// </summary>
	public bool Delete()
	{
		try
		{
			string Cmdstr;
			Cmdstr = "DELETE FROM MAST_VANILLA_SWAP_INFO_TB WHERE " + 
				"INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_TYP = @INSTRUMENT_TYP AND NOTIONAL = @NOTIONAL AND CURR = @CURR AND " +
				"EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT AND COUPON_TENOR = @COUPON_TENOR AND MATURITY_TENOR = @MATURITY_TENOR AND " +
				"PAY_REC = @PAY_REC AND FLOATING_LEG_BDC = @FLOATING_LEG_BDC AND FLOATING_LEG_DC = @FLOATING_LEG_DC AND FIXED_LEG_BDC = @FIXED_LEG_BDC AND " +
				"FIXED_LEG_DC = @FIXED_LEG_DC " +
				" ";

			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			AddAllParameters(dbcmd);
			dbcmd.ExecuteNonQuery();
			return true;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Removes every row but keeps the table; TableDelete drops the table itself.
	/// </summary>
	public static void TableClear()
	{
		try
		{
			string Cmdstr;
			Cmdstr = "DELETE FROM MAST_VANILLA_SWAP_INFO_TB ";
			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			dbcmd.ExecuteNonQuery();
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

//==========  Create(DataRow dr)  ==========
//==========  a class object is created and it is populated with its own data  ==========

	public static clsMAST_VANILLA_SWAP_INFO_TB Create(DataRow dr)
	{
		try
		{
			clsMAST_VANILLA_SWAP_INFO_TB objclsMAST_VANILLA_SWAP_INFO_TB = new clsMAST_VANILLA_SWAP_INFO_TB();

			// Reads by position, so dr must carry the 13 columns in the order Select returns them.
			// Fields are set directly, which leaves every select flag false and raises no event.
			objclsMAST_VANILLA_SWAP_INFO_TB._INSTRUMENT_ID = Convert.ToString(dr[0]);
			objclsMAST_VANILLA_SWAP_INFO_TB._INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
			objclsMAST_VANILLA_SWAP_INFO_TB._NOTIONAL = Convert.ToInt64(dr[2]);
			objclsMAST_VANILLA_SWAP_INFO_TB._CURR = Convert.ToString(dr[3]);
			objclsMAST_VANILLA_SWAP_INFO_TB._EFFECTIVE_DT = Convert.ToString(dr[4]);
			objclsMAST_VANILLA_SWAP_INFO_TB._MATURITY_DT = Convert.ToString(dr[5]);
			objclsMAST_VANILLA_SWAP_INFO_TB._COUPON_TENOR = Convert.ToString(dr[6]);
			objclsMAST_VANILLA_SWAP_INFO_TB._MATURITY_TENOR = Convert.ToString(dr[7]);
			objclsMAST_VANILLA_SWAP_INFO_TB._PAY_REC = Convert.ToInt32(dr[8]);
			objclsMAST_VANILLA_SWAP_INFO_TB._FLOATING_LEG_BDC = Convert.ToInt32(dr[9]);
			objclsMAST_VANILLA_SWAP_INFO_TB._FLOATING_LEG_DC = Convert.ToInt32(dr[10]);
			objclsMAST_VANILLA_SWAP_INFO_TB._FIXED_LEG_BDC = Convert.ToInt32(dr[11]);
			objclsMAST_VANILLA_SWAP_INFO_TB._FIXED_LEG_DC = Convert.ToInt32(dr[12]);
			// The snapshot lets Update on the returned object find this row even after its
			// properties are changed.
			objclsMAST_VANILLA_SWAP_INFO_TB._original = objclsMAST_VANILLA_SWAP_INFO_TB.Clone();

			return objclsMAST_VANILLA_SWAP_INFO_TB;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Copies only the 13 column values. The copy has all select flags false, no _original and no
	/// handlers, so Select on it returns the whole table.
	/// </summary>
	public clsMAST_VANILLA_SWAP_INFO_TB Clone()
	{
		try
		{
			clsMAST_VANILLA_SWAP_INFO_TB lobjclsMAST_VANILLA_SWAP_INFO_TB = new clsMAST_VANILLA_SWAP_INFO_TB();

			lobjclsMAST_VANILLA_SWAP_INFO_TB._INSTRUMENT_ID = this._INSTRUMENT_ID;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._INSTRUMENT_TYP = this._INSTRUMENT_TYP;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._NOTIONAL = this._NOTIONAL;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._CURR = this._CURR;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._EFFECTIVE_DT = this._EFFECTIVE_DT;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._MATURITY_DT = this._MATURITY_DT;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._COUPON_TENOR = this._COUPON_TENOR;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._MATURITY_TENOR = this._MATURITY_TENOR;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._PAY_REC = this._PAY_REC;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._FLOATING_LEG_BDC = this._FLOATING_LEG_BDC;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._FLOATING_LEG_DC = this._FLOATING_LEG_DC;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._FIXED_LEG_BDC = this._FIXED_LEG_BDC;
			lobjclsMAST_VANILLA_SWAP_INFO_TB._FIXED_LEG_DC = this._FIXED_LEG_DC;

			return lobjclsMAST_VANILLA_SWAP_INFO_TB;
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// No key is declared in this statement. The declared widths, such as 8 characters for
	/// EFFECTIVE_DT and 4 for MATURITY_TENOR, are not checked by the properties.
	/// </summary>
	public static int TableCreate()
	{
		try
		{
			string Cmdstr;

			Cmdstr = "CREATE TABLE MAST_VANILLA_SWAP_INFO_TB ( " + 
				" INSTRUMENT_ID NVarChar(12)," + 
				"  INSTRUMENT_TYP Int," + 
				"  NOTIONAL BigInt," + 
				"  CURR NVarChar(12)," + 
				"  EFFECTIVE_DT NVarChar(8)," + 
				"  MATURITY_DT NVarChar(8)," + 
				"  COUPON_TENOR NVarChar(12)," + 
				"  MATURITY_TENOR NVarChar(4)," + 
				"  PAY_REC Int," + 
				"  FLOATING_LEG_BDC Int," + 
				"  FLOATING_LEG_DC Int," + 
				"  FIXED_LEG_BDC Int," + 
				"  FIXED_LEG_DC Int" + 
				" ) ";
			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			return dbcmd.ExecuteNonQuery();
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Sends the same statement text as TableCreate.
	/// </summary>
	public static int TableCreate_MariaDB()
	{
		try
		{
			string Cmdstr;

			Cmdstr = "CREATE TABLE MAST_VANILLA_SWAP_INFO_TB ( " + 
				" INSTRUMENT_ID NVarChar(12)," + 
				"  INSTRUMENT_TYP Int," + 
				"  NOTIONAL BigInt," + 
				"  CURR NVarChar(12)," + 
				"  EFFECTIVE_DT NVarChar(8)," + 
				"  MATURITY_DT NVarChar(8)," + 
				"  COUPON_TENOR NVarChar(12)," + 
				"  MATURITY_TENOR NVarChar(4)," + 
				"  PAY_REC Int," + 
				"  FLOATING_LEG_BDC Int," + 
				"  FLOATING_LEG_DC Int," + 
				"  FIXED_LEG_BDC Int," + 
				"  FIXED_LEG_DC Int" + 
				" ) ";
			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			return dbcmd.ExecuteNonQuery();
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

	/// <summary>
	/// Drops the table together with its rows. The other statements have no table to run against
	/// until TableCreate runs again.
	/// </summary>
	public static int TableDelete()
	{
		try
		{
			string Cmdstr;
			Cmdstr = "DROP TABLE MAST_VANILLA_SWAP_INFO_TB";
			IDbCommand dbcmd = ConnectionManager.get_dbcommand(Cmdstr);
			return dbcmd.ExecuteNonQuery();
		}
		catch(Exception errExc_)
		{
			throw new Exception(errExc_.Message);
		}
	}

}

}

/*
 * Maps rows of HDAT_INSR_FUNDPRICE_INFO_TB to an object with ten column properties and runs the
 * table's SQL through commands and adapters from ConnectionManager. Each property setter marks its
 * column as a filter, so Select and SelectOwn test only the columns a caller has assigned, while
 * Insert, Update and Delete bind all ten current values. SelectOwn, Insert, Create and a
 * successful Update store a value snapshot in _original, and Update finds the stored row by that
 * snapshot rather than by the edited values. Every method catches any exception and throws a new
 * plain Exception that carries only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;


namespace DatabaseLayer
{
public class clsHDAT_INSR_FUNDPRICE_INFO_TB : INotifyPropertyChanged
{

	/// <summary>
	/// Backing delegate for PropertyChanged; the explicit add and remove accessors combine handlers
	/// into it and take them out.
	/// </summary>
	private PropertyChangedEventHandler PropertyChanged_Event;
	/// <summary>
	/// Each value field pairs with a flag that only its property setter sets to true and that
	/// nothing in this class clears, so once a column is assigned it keeps filtering every later
	/// Select and SelectOwn on this instance.
	/// </summary>
	private string _REF_DT;
	private bool _REF_DTSelectFlag;
	private string _FUND_CD;
	private bool _FUND_CDSelectFlag;
	private string _FUND_NM;
	private bool _FUND_NMSelectFlag;
	private double _FUND_PRICE;
	private bool _FUND_PRICESelectFlag;
	private long _ACC_UNIT;
	private bool _ACC_UNITSelectFlag;
	private long _INFLOW_UNIT;
	private bool _INFLOW_UNITSelectFlag;
	private long _OUTFLOW_UNIT;
	private bool _OUTFLOW_UNITSelectFlag;
	private long _TOTAL_AMT;
	private bool _TOTAL_AMTSelectFlag;
	private long _STOCK_AMT;
	private bool _STOCK_AMTSelectFlag;
	private long _BOND_AMT;
	private bool _BOND_AMTSelectFlag;
	// Values as last read from or written to the table; Update finds the stored row by them.
	private clsHDAT_INSR_FUNDPRICE_INFO_TB _original;
	
	public clsHDAT_INSR_FUNDPRICE_INFO_TB()
	{
	}
	
	
	public event PropertyChangedEventHandler PropertyChanged {
		add {
			PropertyChanged_Event = (PropertyChangedEventHandler)Delegate.Combine(PropertyChanged_Event, value);
		}
		remove {
			PropertyChanged_Event = (PropertyChangedEventHandler)Delegate.Remove(PropertyChanged_Event, value);
		}
	}
	protected void RaisePropertyChangedEvent(string propertyName)
	{
		// The handler is copied to a local first, so a handler removed between the null check and
		// the call cannot leave a null to invoke.
		var handler = PropertyChanged_Event;
		if ((handler != null)) {
			handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
	
	
	public static SqlConnection SqlConnection_
	{
		get;
		set;
	}
	
	public static SqlTransaction SqlTransaction_
	{
		get;
		set;
	}
	
	/// <summary>
	/// Assigning through a setter flags the column even when the value is unchanged, and raises
	/// PropertyChanged with the column name; assigning the underscore field directly, as SelectOwn,
	/// Create and Clone do, does neither.
	/// </summary>
	public string REF_DT {
		get { return _REF_DT; }
		set { _REF_DTSelectFlag = true;
			_REF_DT = value;
			RaisePropertyChangedEvent("REF_DT");}
	}
	public string FUND_CD {
		get { return _FUND_CD; }
		set { _FUND_CDSelectFlag = true;
			_FUND_CD = value;
			RaisePropertyChangedEvent("FUND_CD");}
	}
	public string FUND_NM {
		get { return _FUND_NM; }
		set { _FUND_NMSelectFlag = true;
			_FUND_NM = value;
			RaisePropertyChangedEvent("FUND_NM");}
	}
	public double FUND_PRICE {
		get { return _FUND_PRICE; }
		set { _FUND_PRICESelectFlag = true;
			_FUND_PRICE = value;
			RaisePropertyChangedEvent("FUND_PRICE");}
	}
	public long ACC_UNIT {
		get { return _ACC_UNIT; }
		set { _ACC_UNITSelectFlag = true;
			_ACC_UNIT = value;
			RaisePropertyChangedEvent("ACC_UNIT");}
	}
	public long INFLOW_UNIT {
		get { return _INFLOW_UNIT; }
		set { _INFLOW_UNITSelectFlag = true;
			_INFLOW_UNIT = value;
			RaisePropertyChangedEvent("INFLOW_UNIT");}
	}
	public long OUTFLOW_UNIT {
		get { return _OUTFLOW_UNIT; }
		set { _OUTFLOW_UNITSelectFlag = true;
			_OUTFLOW_UNIT = value;
			RaisePropertyChangedEvent("OUTFLOW_UNIT");}
	}
	public long TOTAL_AMT {
		get { return _TOTAL_AMT; }
		set { _TOTAL_AMTSelectFlag = true;
			_TOTAL_AMT = value;
			RaisePropertyChangedEvent("TOTAL_AMT");}
	}
	public long STOCK_AMT {
		get { return _STOCK_AMT; }
		set { _STOCK_AMTSelectFlag = true;
			_STOCK_AMT = value;
			RaisePropertyChangedEvent("STOCK_AMT");}
	}
	public long BOND_AMT {
		get { return _BOND_AMT; }
		set { _BOND_AMTSelectFlag = true;
			_BOND_AMT = value;
			RaisePropertyChangedEvent("BOND_AMT");}
	}

	/// <summary>
	/// 로그
	/// </summary>
	public string QuaryLog_
	{
		get;
		set;
	}

	/// <summary>
	/// A null value is bound as an empty string, so a null REF_DT sends '' and matches rows holding
	/// an empty string rather than rows holding NULL.
	/// </summary>
	private static void AddParameter(IDbCommand cmd, string name, object value)
	{
		IDbDataParameter parameter = cmd.CreateParameter();
		parameter.ParameterName = name;
		parameter.Value = value ?? string.Empty;
		cmd.Parameters.Add(parameter);
	}

	private void AddSelectParameters(IDbCommand cmd)
	{
		if (_REF_DTSelectFlag == true) {
			AddParameter(cmd, "@REF_DT", _REF_DT);
		}
		if (_FUND_CDSelectFlag == true) {
			AddParameter(cmd, "@FUND_CD", _FUND_CD);
		}
		if (_FUND_NMSelectFlag == true) {
			AddParameter(cmd, "@FUND_NM", _FUND_NM);
		}
		if (_FUND_PRICESelectFlag == true) {
			AddParameter(cmd, "@FUND_PRICE", _FUND_PRICE);
		}
		if (_ACC_UNITSelectFlag == true) {
			AddParameter(cmd, "@ACC_UNIT", _ACC_UNIT);
		}
		if (_INFLOW_UNITSelectFlag == true) {
			AddParameter(cmd, "@INFLOW_UNIT", _INFLOW_UNIT);
		}
		if (_OUTFLOW_UNITSelectFlag == true) {
			AddParameter(cmd, "@OUTFLOW_UNIT", _OUTFLOW_UNIT);
		}
		if (_TOTAL_AMTSelectFlag == true) {
			AddParameter(cmd, "@TOTAL_AMT", _TOTAL_AMT);
		}
		if (_STOCK_AMTSelectFlag == true) {
			AddParameter(cmd, "@STOCK_AMT", _STOCK_AMT);
		}
		if (_BOND_AMTSelectFlag == true) {
			AddParameter(cmd, "@BOND_AMT", _BOND_AMT);
		}
	}

	/// <summary>
	/// Binds all ten current property values whatever the flags are; Insert, Update (for SET) and
	/// Delete rely on this.
	/// </summary>
	private void AddValueParameters(IDbCommand cmd)
	{
		AddParameter(cmd, "@REF_DT", REF_DT);
		AddParameter(cmd, "@FUND_CD", FUND_CD);
		AddParameter(cmd, "@FUND_NM", FUND_NM);
		AddParameter(cmd, "@FUND_PRICE", FUND_PRICE);
		AddParameter(cmd, "@ACC_UNIT", ACC_UNIT);
		AddParameter(cmd, "@INFLOW_UNIT", INFLOW_UNIT);
		AddParameter(cmd, "@OUTFLOW_UNIT", OUTFLOW_UNIT);
		AddParameter(cmd, "@TOTAL_AMT", TOTAL_AMT);
		AddParameter(cmd, "@STOCK_AMT", STOCK_AMT);
		AddParameter(cmd, "@BOND_AMT", BOND_AMT);
	}

	/// <summary>
	/// Returns every matching row as a new DataTable and leaves the object's fields unchanged.
	/// </summary>
	public DataTable Select()
	{
		System.Data.DataTable table = new System.Data.DataTable();
		try
		{
			string sqlstring = "SELECT REF_DT,FUND_CD,FUND_NM,FUND_PRICE,ACC_UNIT,INFLOW_UNIT,OUTFLOW_UNIT,TOTAL_AMT,STOCK_AMT,BOND_AMT FROM HDAT_INSR_FUNDPRICE_INFO_TB ";
			// "1=1" lets every flagged column be appended as " AND col = @col"; with no flags set,
			// the query returns the whole table.
			string Option = "WHERE 1=1";
			if (_REF_DTSelectFlag == true) {
				Option = Option + " AND REF_DT = @REF_DT";
			}
			if (_FUND_CDSelectFlag == true) {
				Option = Option + " AND FUND_CD = @FUND_CD";
			}
			if (_FUND_NMSelectFlag == true) {
				Option = Option + " AND FUND_NM = @FUND_NM";
			}
			if (_FUND_PRICESelectFlag == true) {
				Option = Option + " AND FUND_PRICE = @FUND_PRICE";
			}
			if (_ACC_UNITSelectFlag == true) {
				Option = Option + " AND ACC_UNIT = @ACC_UNIT";
			}
			if (_INFLOW_UNITSelectFlag == true) {
				Option = Option + " AND INFLOW_UNIT = @INFLOW_UNIT";
			}
			if (_OUTFLOW_UNITSelectFlag == true) {
				Option = Option + " AND OUTFLOW_UNIT = @OUTFLOW_UNIT";
			}
			if (_TOTAL_AMTSelectFlag == true) {
				Option = Option + " AND TOTAL_AMT = @TOTAL_AMT";
			}
			if (_STOCK_AMTSelectFlag == true) {
				Option = Option + " AND STOCK_AMT = @STOCK_AMT";
			}
			if (_BOND_AMTSelectFlag == true) {
				Option = Option + " AND BOND_AMT = @BOND_AMT";
			}
			var adapter = ConnectionManager.get_adapter(sqlstring + Option);
			AddSelectParameters(adapter.SelectCommand);
			adapter.Fill(table);
			return table;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Uses the same filter as Select, then copies each returned row into the fields, so after
	/// three matches the object holds the third row and the method returns 3; with zero matches the
	/// fields and _original stay as they were.
	/// </summary>
	public int SelectOwn()
	{
		System.Data.DataTable table = new System.Data.DataTable();
		try
		{
			string sqlstring = "SELECT REF_DT,FUND_CD,FUND_NM,FUND_PRICE,ACC_UNIT,INFLOW_UNIT,OUTFLOW_UNIT,TOTAL_AMT,STOCK_AMT,BOND_AMT FROM HDAT_INSR_FUNDPRICE_INFO_TB ";
			string Option = "WHERE 1=1";
			if (_REF_DTSelectFlag == true) {
				Option = Option + " AND REF_DT = @REF_DT";
			}
			if (_FUND_CDSelectFlag == true) {
				Option = Option + " AND FUND_CD = @FUND_CD";
			}
			if (_FUND_NMSelectFlag == true) {
				Option = Option + " AND FUND_NM = @FUND_NM";
			}
			if (_FUND_PRICESelectFlag == true) {
				Option = Option + " AND FUND_PRICE = @FUND_PRICE";
			}
			if (_ACC_UNITSelectFlag == true) {
				Option = Option + " AND ACC_UNIT = @ACC_UNIT";
			}
			if (_INFLOW_UNITSelectFlag == true) {
				Option = Option + " AND INFLOW_UNIT = @INFLOW_UNIT";
			}
			if (_OUTFLOW_UNITSelectFlag == true) {
				Option = Option + " AND OUTFLOW_UNIT = @OUTFLOW_UNIT";
			}
			if (_TOTAL_AMTSelectFlag == true) {
				Option = Option + " AND TOTAL_AMT = @TOTAL_AMT";
			}
			if (_STOCK_AMTSelectFlag == true) {
				Option = Option + " AND STOCK_AMT = @STOCK_AMT";
			}
			if (_BOND_AMTSelectFlag == true) {
				Option = Option + " AND BOND_AMT = @BOND_AMT";
			}
			var adapter = ConnectionManager.get_adapter(sqlstring + Option);
			AddSelectParameters(adapter.SelectCommand);
			adapter.Fill(table);
			foreach(System.Data.DataRow r in table.Select()) {
				_REF_DT = System.Convert.ToString(r[0]);
				_FUND_CD = System.Convert.ToString(r[1]);
				_FUND_NM = System.Convert.ToString(r[2]);
				_FUND_PRICE = System.Convert.ToDouble(r[3]);
				_ACC_UNIT = System.Convert.ToInt64(r[4]);
				_INFLOW_UNIT = System.Convert.ToInt64(r[5]);
				_OUTFLOW_UNIT = System.Convert.ToInt64(r[6]);
				_TOTAL_AMT = System.Convert.ToInt64(r[7]);
				_STOCK_AMT = System.Convert.ToInt64(r[8]);
				_BOND_AMT = System.Convert.ToInt64(r[9]);
				// The snapshot is retaken for each row, so it ends up matching the last row
				// copied, which is what Update will search for.
				_original = Clone();
			}
			return table.Rows.Count;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Writes all ten current values as one new row; afterwards the snapshot equals those values,
	/// so a later Update targets this row.
	/// </summary>
	public bool Insert()
	{
		try
		{
			string sqlstring = "INSERT INTO HDAT_INSR_FUNDPRICE_INFO_TB ( REF_DT,FUND_CD,FUND_NM,FUND_PRICE,ACC_UNIT,INFLOW_UNIT,OUTFLOW_UNIT,TOTAL_AMT,STOCK_AMT,BOND_AMT ) VALUES ( @REF_DT,@FUND_CD,@FUND_NM,@FUND_PRICE,@ACC_UNIT,@INFLOW_UNIT,@OUTFLOW_UNIT,@TOTAL_AMT,@STOCK_AMT,@BOND_AMT ) ";
			IDbCommand cmd = ConnectionManager.get_dbcommand(sqlstring);
			AddValueParameters(cmd);
			cmd.ExecuteNonQuery();
			_original = Clone();
			return true;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Splits one text line and assigns the pieces through the setters, which flags all ten columns
	/// and raises ten PropertyChanged events, then inserts. With delimiter ',' the line
	/// "A,B,C,1.5,1,2,3,4,5,6" gives FUND_PRICE 1.5 and BOND_AMT 6.
	/// </summary>
	public bool InsertFromText(string line,char delimiter)
	{
		try
		{
			// Fewer than ten pieces throws when a missing index is read, and pieces after the
			// tenth are ignored.
			string[] onelinedata = line.Split(delimiter);
			REF_DT = onelinedata[0];
			FUND_CD = onelinedata[1];
			FUND_NM = onelinedata[2];
			FUND_PRICE = System.Convert.ToDouble(onelinedata[3]);
			ACC_UNIT = System.Convert.ToInt64(onelinedata[4]);
			INFLOW_UNIT = System.Convert.ToInt64(onelinedata[5]);
			OUTFLOW_UNIT = System.Convert.ToInt64(onelinedata[6]);
			TOTAL_AMT = System.Convert.ToInt64(onelinedata[7]);
			STOCK_AMT = System.Convert.ToInt64(onelinedata[8]);
			BOND_AMT = System.Convert.ToInt64(onelinedata[9]);
			Insert();
			return true;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	public int Update()
	{
		try
		{
			// SET takes the current values. WHERE takes the values last read or written, or the
			// current ones when none were. The return value is the matched row count.
			string sqlstring = "UPDATE HDAT_INSR_FUNDPRICE_INFO_TB SET REF_DT = @REF_DT,FUND_CD = @FUND_CD,FUND_NM = @FUND_NM,FUND_PRICE = @FUND_PRICE,ACC_UNIT = @ACC_UNIT,INFLOW_UNIT = @INFLOW_UNIT,OUTFLOW_UNIT = @OUTFLOW_UNIT,TOTAL_AMT = @TOTAL_AMT,STOCK_AMT = @STOCK_AMT,BOND_AMT = @BOND_AMT WHERE REF_DT = @ORG_REF_DT AND FUND_CD = @ORG_FUND_CD AND FUND_NM = @ORG_FUND_NM AND FUND_PRICE = @ORG_FUND_PRICE AND ACC_UNIT = @ORG_ACC_UNIT AND INFLOW_UNIT = @ORG_INFLOW_UNIT AND OUTFLOW_UNIT = @ORG_OUTFLOW_UNIT AND TOTAL_AMT = @ORG_TOTAL_AMT AND STOCK_AMT = @ORG_STOCK_AMT AND BOND_AMT = @ORG_BOND_AMT  ";
			IDbCommand cmd = ConnectionManager.get_dbcommand(sqlstring);
			AddValueParameters(cmd);
			// Without a snapshot, the WHERE clause uses the current values, so the statement can
			// only match a row that already holds them and rewrites it unchanged.
			clsHDAT_INSR_FUNDPRICE_INFO_TB original = _original ?? this;
			AddParameter(cmd, "@ORG_REF_DT", original._REF_DT);
			AddParameter(cmd, "@ORG_FUND_CD", original._FUND_CD);
			AddParameter(cmd, "@ORG_FUND_NM", original._FUND_NM);
			AddParameter(cmd, "@ORG_FUND_PRICE", original._FUND_PRICE);
			AddParameter(cmd, "@ORG_ACC_UNIT", original._ACC_UNIT);
			AddParameter(cmd, "@ORG_INFLOW_UNIT", original._INFLOW_UNIT);
			AddParameter(cmd, "@ORG_OUTFLOW_UNIT", original._OUTFLOW_UNIT);
			AddParameter(cmd, "@ORG_TOTAL_AMT", original._TOTAL_AMT);
			AddParameter(cmd, "@ORG_STOCK_AMT", original._STOCK_AMT);
			AddParameter(cmd, "@ORG_BOND_AMT", original._BOND_AMT);
			int count = cmd.ExecuteNonQuery();
			// A zero count keeps the old snapshot, so a retry still looks for the same stored row;
			// more than one identical row means all of them are updated and counted.
			if (count > 0) {
				_original = Clone();
			}
			return count;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Matches on the current values, not on the snapshot, so after editing properties without
	/// calling Update this finds no row, and the snapshot is left as it was.
	/// </summary>
	public bool Delete()
	{
		try
		{
			// FUND_PRICE is compared for exact equality like the other columns, so the double held
			// here must equal the stored Float for a row to match.
			string sqlstring = "DELETE FROM HDAT_INSR_FUNDPRICE_INFO_TB WHERE REF_DT = @REF_DT AND FUND_CD = @FUND_CD AND FUND_NM = @FUND_NM AND FUND_PRICE = @FUND_PRICE AND ACC_UNIT = @ACC_UNIT AND INFLOW_UNIT = @INFLOW_UNIT AND OUTFLOW_UNIT = @OUTFLOW_UNIT AND TOTAL_AMT = @TOTAL_AMT AND STOCK_AMT = @STOCK_AMT AND BOND_AMT = @BOND_AMT  ";
			IDbCommand cmd = ConnectionManager.get_dbcommand(sqlstring);
			AddValueParameters(cmd);
			cmd.ExecuteNonQuery();
			return true;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Removes every row but keeps the table, unlike TableDelete.
	/// </summary>
	public static void TableClear()
	{
		try
		{
			string sqlstring = "DELETE FROM HDAT_INSR_FUNDPRICE_INFO_TB ";
			IDbCommand cmd = ConnectionManager.get_dbcommand(sqlstring);
			cmd.ExecuteNonQuery();
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	/// <summary>
	/// Reads columns by position 0 to 9, so the row must follow the column order of Select's query;
	/// no select flag is set, so Select on the result returns the whole table.
	/// </summary>
	public static clsHDAT_INSR_FUNDPRICE_INFO_TB Create(System.Data.DataRow dr)
	{
		try
		{
			clsHDAT_INSR_FUNDPRICE_INFO_TB tmpClass = new clsHDAT_INSR_FUNDPRICE_INFO_TB();
			tmpClass._REF_DT = System.Convert.ToString(dr[0]);
			tmpClass._FUND_CD = System.Convert.ToString(dr[1]);
			tmpClass._FUND_NM = System.Convert.ToString(dr[2]);
			tmpClass._FUND_PRICE = System.Convert.ToDouble(dr[3]);
			tmpClass._ACC_UNIT = System.Convert.ToInt64(dr[4]);
			tmpClass._INFLOW_UNIT = System.Convert.ToInt64(dr[5]);
			tmpClass._OUTFLOW_UNIT = System.Convert.ToInt64(dr[6]);
			tmpClass._TOTAL_AMT = System.Convert.ToInt64(dr[7]);
			tmpClass._STOCK_AMT = System.Convert.ToInt64(dr[8]);
			tmpClass._BOND_AMT = System.Convert.ToInt64(dr[9]);
			// The new object starts with a snapshot equal to its values, so Update on it targets
			// the row it came from.
			tmpClass._original = tmpClass.Clone();
			return tmpClass;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}


	/// <summary>
	/// Copies only the ten values; flags, _original and event handlers are not copied, so a clone
	/// filters on nothing and has no snapshot.
	/// </summary>
	public clsHDAT_INSR_FUNDPRICE_INFO_TB Clone()
	{
		try
		{
			clsHDAT_INSR_FUNDPRICE_INFO_TB tmpClass = new clsHDAT_INSR_FUNDPRICE_INFO_TB();
			tmpClass._REF_DT = this._REF_DT;
			tmpClass._FUND_CD = this._FUND_CD;
			tmpClass._FUND_NM = this._FUND_NM;
			tmpClass._FUND_PRICE = this._FUND_PRICE;
			tmpClass._ACC_UNIT = this._ACC_UNIT;
			tmpClass._INFLOW_UNIT = this._INFLOW_UNIT;
			tmpClass._OUTFLOW_UNIT = this._OUTFLOW_UNIT;
			tmpClass._TOTAL_AMT = this._TOTAL_AMT;
			tmpClass._STOCK_AMT = this._STOCK_AMT;
			tmpClass._BOND_AMT = this._BOND_AMT;
			return tmpClass;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
	
	/// <summary>
	/// Creates the table with the ten columns in the order every positional read in this class
	/// expects, and returns the provider's result of ExecuteNonQuery.
	/// </summary>
	public static int TableCreate()
	{
	try
	{
		string SQLString = "CREATE TABLE HDAT_INSR_FUNDPRICE_INFO_TB (  REF_DT NVarChar(8),  FUND_CD NVarChar(8),  FUND_NM NVarChar(50),  FUND_PRICE Float,  ACC_UNIT BigInt,  INFLOW_UNIT BigInt,  OUTFLOW_UNIT BigInt,  TOTAL_AMT BigInt,  STOCK_AMT BigInt,  BOND_AMT BigInt ) ";
		IDbCommand cmd = ConnectionManager.get_dbcommand(SQLString);
		return cmd.ExecuteNonQuery();
	}
	catch (Exception e)
	{
		throw new Exception(e.Message);
	}
}

	
	/// <summary>
	/// Sends the same statement text as TableCreate.
	/// </summary>
	public static int TableCreate_MariaDB()
	{
	try
	{
		string SQLString = "CREATE TABLE HDAT_INSR_FUNDPRICE_INFO_TB (  REF_DT NVarChar(8),  FUND_CD NVarChar(8),  FUND_NM NVarChar(50),  FUND_PRICE Float,  ACC_UNIT BigInt,  INFLOW_UNIT BigInt,  OUTFLOW_UNIT BigInt,  TOTAL_AMT BigInt,  STOCK_AMT BigInt,  BOND_AMT BigInt ) ";
		IDbCommand cmd = ConnectionManager.get_dbcommand(SQLString);
		return cmd.ExecuteNonQuery();
	}
	catch (Exception e)
	{
		throw new Exception(e.Message);
	}
}
	
	/// <summary>
	/// Drops the whole table, so further calls here fail until TableCreate runs again.
	/// </summary>
	public static int TableDelete()
	{
	try
	{
		string SQLString = "DROP TABLE HDAT_INSR_FUNDPRICE_INFO_TB";
		IDbCommand cmd = ConnectionManager.get_dbcommand(SQLString);
		return cmd.ExecuteNonQuery();
	}
	catch (Exception e)
	{
		throw new Exception(e.Message);
	}
}
	/// <summary>
	/// 기준일 삭제 현재 날짜 삭제용
	/// </summary>
	public bool DeleteDate()
	{
		try
		{
			string sqlstring = "DELETE FROM HDAT_INSR_FUNDPRICE_INFO_TB WHERE REF_DT = @REF_DT ";
			IDbCommand cmd = ConnectionManager.get_dbcommand(sqlstring);
			// Deletes every row whose REF_DT equals the current value and ignores all other
			// columns; a null REF_DT is bound as an empty string.
			AddParameter(cmd, "@REF_DT", REF_DT);
			cmd.ExecuteNonQuery();
			return true;
		}
		catch (Exception e)
		{
			throw new Exception(e.Message);
		}
	}
}
}

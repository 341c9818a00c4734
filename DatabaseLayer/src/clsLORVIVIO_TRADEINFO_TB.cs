/*
 * Maps each object onto one row of the LORVIVIO_TRADEINFO_TB table, which has 23 typed columns,
 * and runs its SQL through commands and adapters that ConnectionManager supplies. Reads go through
 * BuildWhere, which turns the columns assigned through setters into a parameterized WHERE clause.
 * Select hands back the matching rows as a DataTable, while SelectOwn and Create copy row values
 * into fields and take a snapshot with Clone. Insert, Update and Delete bind all 23 current values
 * through AddAllParameters, and Update also finds the stored row by that snapshot. Static members
 * create, empty and drop the table itself, and each public method rethrows any failure as a plain
 * Exception carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Xsl;

namespace DatabaseLayer
{
	/// <summary>
	/// This class holds one row of LORVIVIO_TRADEINFO_TB. Assigning a property both stores the value
	/// and marks that column as a search filter for Select and SelectOwn.
	/// </summary>
	public class clsLORVIVIO_TRADEINFO_TB : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Each column has a value field and a select flag. Only the public setter turns a flag
		/// true, and no shown method resets one, so an assigned column stays a filter for the
		/// object's lifetime. SelectOwn, Create and Clone write the value fields directly and leave
		/// the flags as they were.
		/// </summary>
		private string _TRADE_ID;
		private bool _TRADE_IDSelectFlag;

		private string _INSTRUMENT_ID;
		private bool _INSTRUMENT_IDSelectFlag;

		private string _TRADE_DT;
		private bool _TRADE_DTSelectFlag;

		private string _TRADE_TM;
		private bool _TRADE_TMSelectFlag;

		private int _TRADE_SEQ;
		private bool _TRADE_SEQSelectFlag;

		private int _TRADE_TYP;
		private bool _TRADE_TYPSelectFlag;

		private int _FP_MASTER_TYP;
		private bool _FP_MASTER_TYPSelectFlag;

		private double _TRADE_UNIT;
		private bool _TRADE_UNITSelectFlag;

		private double _TRADE_MULTIPLIER;
		private bool _TRADE_MULTIPLIERSelectFlag;

		private string _TRADE_CURR;
		private bool _TRADE_CURRSelectFlag;

		private double _CURR_RATE;
		private bool _CURR_RATESelectFlag;

		private double _TRADE_INDEXUNIT;
		private bool _TRADE_INDEXUNITSelectFlag;

		private double _TRADE_INDEX;
		private bool _TRADE_INDEXSelectFlag;

		private int _BUY_SELL;
		private bool _BUY_SELLSelectFlag;

		private double _TRADE_QNT;
		private bool _TRADE_QNTSelectFlag;

		private double _TRADE_NOTIONAL_AMT;
		private bool _TRADE_NOTIONAL_AMTSelectFlag;

		private double _ACCOUNT_AMT;
		private bool _ACCOUNT_AMTSelectFlag;

		private string _TRADE_FEE_PAYMENT_DT;
		private bool _TRADE_FEE_PAYMENT_DTSelectFlag;

		private double _TRADE_FEE;
		private bool _TRADE_FEESelectFlag;

		private double _TRADE_PL;
		private bool _TRADE_PLSelectFlag;

		private string _COUNTER_ID;
		private bool _COUNTER_IDSelectFlag;

		private string _BOOK_CD;
		private bool _BOOK_CDSelectFlag;

		private int _BOOKED_FLAG;
		private bool _BOOKED_FLAGSelectFlag;

		// Values last loaded or saved; Update finds the stored row by them.
		private clsLORVIVIO_TRADEINFO_TB _original;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The delegate is copied to a local first. A subscriber that detaches between the null
		/// check and the call then cannot leave a null delegate to invoke.
		/// </summary>
		protected void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Static, so one value is shared by every instance of the class.
		/// </summary>
		public static SqlConnection SqlConnection_ { get; set; }


		public static SqlTransaction SqlTransaction_ { get; set; }


		public string TRADE_ID
		{
			get
			{
				return _TRADE_ID;
			}
			// Every setter sets the flag, then the value, then raises the event, so handlers read
			// the new value. There is no equality check: assigning the same value again still
			// marks the column as a filter and still raises PropertyChanged.
			set
			{
				_TRADE_IDSelectFlag = true;
				_TRADE_ID = value;
				RaisePropertyChangedEvent("TRADE_ID");
			}
		}

		public string INSTRUMENT_ID
		{
			get
			{
				return _INSTRUMENT_ID;
			}
			set
			{
				_INSTRUMENT_IDSelectFlag = true;
				_INSTRUMENT_ID = value;
				RaisePropertyChangedEvent("INSTRUMENT_ID");
			}
		}

		public string TRADE_DT
		{
			get
			{
				return _TRADE_DT;
			}
			set
			{
				_TRADE_DTSelectFlag = true;
				_TRADE_DT = value;
				RaisePropertyChangedEvent("TRADE_DT");
			}
		}

		public string TRADE_TM
		{
			get
			{
				return _TRADE_TM;
			}
			set
			{
				_TRADE_TMSelectFlag = true;
				_TRADE_TM = value;
				RaisePropertyChangedEvent("TRADE_TM");
			}
		}

		public int TRADE_SEQ
		{
			get
			{
				return _TRADE_SEQ;
			}
			set
			{
				_TRADE_SEQSelectFlag = true;
				_TRADE_SEQ = value;
				RaisePropertyChangedEvent("TRADE_SEQ");
			}
		}

		public int TRADE_TYP
		{
			get
			{
				return _TRADE_TYP;
			}
			set
			{
				_TRADE_TYPSelectFlag = true;
				_TRADE_TYP = value;
				RaisePropertyChangedEvent("TRADE_TYP");
			}
		}

		public int FP_MASTER_TYP
		{
			get
			{
				return _FP_MASTER_TYP;
			}
			set
			{
				_FP_MASTER_TYPSelectFlag = true;
				_FP_MASTER_TYP = value;
				RaisePropertyChangedEvent("FP_MASTER_TYP");
			}
		}

		public double TRADE_UNIT
		{
			get
			{
				return _TRADE_UNIT;
			}
			set
			{
				_TRADE_UNITSelectFlag = true;
				_TRADE_UNIT = value;
				RaisePropertyChangedEvent("TRADE_UNIT");
			}
		}

		public double TRADE_MULTIPLIER
		{
			get
			{
				return _TRADE_MULTIPLIER;
			}
			set
			{
				_TRADE_MULTIPLIERSelectFlag = true;
				_TRADE_MULTIPLIER = value;
				RaisePropertyChangedEvent("TRADE_MULTIPLIER");
			}
		}

		public string TRADE_CURR
		{
			get
			{
				return _TRADE_CURR;
			}
			set
			{
				_TRADE_CURRSelectFlag = true;
				_TRADE_CURR = value;
				RaisePropertyChangedEvent("TRADE_CURR");
			}
		}

		public double CURR_RATE
		{
			get
			{
				return _CURR_RATE;
			}
			set
			{
				_CURR_RATESelectFlag = true;
				_CURR_RATE = value;
				RaisePropertyChangedEvent("CURR_RATE");
			}
		}

		public double TRADE_INDEXUNIT
		{
			get
			{
				return _TRADE_INDEXUNIT;
			}
			set
			{
				_TRADE_INDEXUNITSelectFlag = true;
				_TRADE_INDEXUNIT = value;
				RaisePropertyChangedEvent("TRADE_INDEXUNIT");
			}
		}

		public double TRADE_INDEX
		{
			get
			{
				return _TRADE_INDEX;
			}
			set
			{
				_TRADE_INDEXSelectFlag = true;
				_TRADE_INDEX = value;
				RaisePropertyChangedEvent("TRADE_INDEX");
			}
		}

		public int BUY_SELL
		{
			get
			{
				return _BUY_SELL;
			}
			set
			{
				_BUY_SELLSelectFlag = true;
				_BUY_SELL = value;
				RaisePropertyChangedEvent("BUY_SELL");
			}
		}

		public double TRADE_QNT
		{
			get
			{
				return _TRADE_QNT;
			}
			set
			{
				_TRADE_QNTSelectFlag = true;
				_TRADE_QNT = value;
				RaisePropertyChangedEvent("TRADE_QNT");
			}
		}

		public double TRADE_NOTIONAL_AMT
		{
			get
			{
				return _TRADE_NOTIONAL_AMT;
			}
			set
			{
				_TRADE_NOTIONAL_AMTSelectFlag = true;
				_TRADE_NOTIONAL_AMT = value;
				RaisePropertyChangedEvent("TRADE_NOTIONAL_AMT");
			}
		}

		public double ACCOUNT_AMT
		{
			get
			{
				return _ACCOUNT_AMT;
			}
			set
			{
				_ACCOUNT_AMTSelectFlag = true;
				_ACCOUNT_AMT = value;
				RaisePropertyChangedEvent("ACCOUNT_AMT");
			}
		}

		public string TRADE_FEE_PAYMENT_DT
		{
			get
			{
				return _TRADE_FEE_PAYMENT_DT;
			}
			set
			{
				_TRADE_FEE_PAYMENT_DTSelectFlag = true;
				_TRADE_FEE_PAYMENT_DT = value;
				RaisePropertyChangedEvent("TRADE_FEE_PAYMENT_DT");
			}
		}

		public double TRADE_FEE
		{
			get
			{
				return _TRADE_FEE;
			}
			set
			{
				_TRADE_FEESelectFlag = true;
				_TRADE_FEE = value;
				RaisePropertyChangedEvent("TRADE_FEE");
			}
		}

		public double TRADE_PL
		{
			get
			{
				return _TRADE_PL;
			}
			set
			{
				_TRADE_PLSelectFlag = true;
				_TRADE_PL = value;
				RaisePropertyChangedEvent("TRADE_PL");
			}
		}

		public string COUNTER_ID
		{
			get
			{
				return _COUNTER_ID;
			}
			set
			{
				_COUNTER_IDSelectFlag = true;
				_COUNTER_ID = value;
				RaisePropertyChangedEvent("COUNTER_ID");
			}
		}

		public string BOOK_CD
		{
			get
			{
				return _BOOK_CD;
			}
			set
			{
				_BOOK_CDSelectFlag = true;
				_BOOK_CD = value;
				RaisePropertyChangedEvent("BOOK_CD");
			}
		}

		public int BOOKED_FLAG
		{
			get
			{
				return _BOOKED_FLAG;
			}
			set
			{
				_BOOKED_FLAGSelectFlag = true;
				_BOOKED_FLAG = value;
				RaisePropertyChangedEvent("BOOKED_FLAG");
			}
		}

		/// <summary>
		/// No method here reads or writes this property, and Clone does not copy it.
		/// </summary>
		public string QuaryLog_ { get; set; }

		/// <summary>
		/// A null value is bound as an empty string rather than as a database null. For example, a
		/// TRADE_ID that was never assigned is sent as '' in Insert, and a filter on a null
		/// COUNTER_ID compares against '' and not NULL. Numeric properties are boxed and bound as
		/// their numbers.
		/// </summary>
		private static void AddParameter(IDbCommand command, String name, Object value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? String.Empty;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Binds all 23 current property values whatever their select flags are. The names must
		/// match the placeholders in the Insert, Update and Delete SQL exactly, because each of
		/// those statements uses every one of them.
		/// </summary>
		private void AddAllParameters(IDbCommand command)
		{
			AddParameter(command, "@TRADE_ID", TRADE_ID);
			AddParameter(command, "@INSTRUMENT_ID", INSTRUMENT_ID);
			AddParameter(command, "@TRADE_DT", TRADE_DT);
			AddParameter(command, "@TRADE_TM", TRADE_TM);
			AddParameter(command, "@TRADE_SEQ", TRADE_SEQ);
			AddParameter(command, "@TRADE_TYP", TRADE_TYP);
			AddParameter(command, "@FP_MASTER_TYP", FP_MASTER_TYP);
			AddParameter(command, "@TRADE_UNIT", TRADE_UNIT);
			AddParameter(command, "@TRADE_MULTIPLIER", TRADE_MULTIPLIER);
			AddParameter(command, "@TRADE_CURR", TRADE_CURR);
			AddParameter(command, "@CURR_RATE", CURR_RATE);
			AddParameter(command, "@TRADE_INDEXUNIT", TRADE_INDEXUNIT);
			AddParameter(command, "@TRADE_INDEX", TRADE_INDEX);
			AddParameter(command, "@BUY_SELL", BUY_SELL);
			AddParameter(command, "@TRADE_QNT", TRADE_QNT);
			AddParameter(command, "@TRADE_NOTIONAL_AMT", TRADE_NOTIONAL_AMT);
			AddParameter(command, "@ACCOUNT_AMT", ACCOUNT_AMT);
			AddParameter(command, "@TRADE_FEE_PAYMENT_DT", TRADE_FEE_PAYMENT_DT);
			AddParameter(command, "@TRADE_FEE", TRADE_FEE);
			AddParameter(command, "@TRADE_PL", TRADE_PL);
			AddParameter(command, "@COUNTER_ID", COUNTER_ID);
			AddParameter(command, "@BOOK_CD", BOOK_CD);
			AddParameter(command, "@BOOKED_FLAG", BOOKED_FLAG);
		}

		private String BuildWhere(Dictionary<String, Object> SqlParams)
		{
			// Starting from "1=1" lets every clause begin with AND whether or not an earlier one
			// was added. With no flags set the clause stays "WHERE 1=1", and the query returns
			// every row.
			String SqlWhere = "WHERE 1=1";

			// Each key is added at most once per call, so Dictionary.Add only fails if the caller
			// passes a dictionary that already holds one of these names.
			if (_TRADE_IDSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_ID = @TRADE_ID";
				SqlParams.Add("@TRADE_ID", _TRADE_ID);
			}

			if (_INSTRUMENT_IDSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
				SqlParams.Add("@INSTRUMENT_ID", _INSTRUMENT_ID);
			}

			if (_TRADE_DTSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_DT = @TRADE_DT";
				SqlParams.Add("@TRADE_DT", _TRADE_DT);
			}

			if (_TRADE_TMSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_TM = @TRADE_TM";
				SqlParams.Add("@TRADE_TM", _TRADE_TM);
			}

			if (_TRADE_SEQSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_SEQ = @TRADE_SEQ";
				SqlParams.Add("@TRADE_SEQ", _TRADE_SEQ);
			}

			if (_TRADE_TYPSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_TYP = @TRADE_TYP";
				SqlParams.Add("@TRADE_TYP", _TRADE_TYP);
			}

			if (_FP_MASTER_TYPSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND FP_MASTER_TYP = @FP_MASTER_TYP";
				SqlParams.Add("@FP_MASTER_TYP", _FP_MASTER_TYP);
			}

			if (_TRADE_UNITSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_UNIT = @TRADE_UNIT";
				SqlParams.Add("@TRADE_UNIT", _TRADE_UNIT);
			}

			if (_TRADE_MULTIPLIERSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_MULTIPLIER = @TRADE_MULTIPLIER";
				SqlParams.Add("@TRADE_MULTIPLIER", _TRADE_MULTIPLIER);
			}

			if (_TRADE_CURRSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_CURR = @TRADE_CURR";
				SqlParams.Add("@TRADE_CURR", _TRADE_CURR);
			}

			if (_CURR_RATESelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND CURR_RATE = @CURR_RATE";
				SqlParams.Add("@CURR_RATE", _CURR_RATE);
			}

			if (_TRADE_INDEXUNITSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_INDEXUNIT = @TRADE_INDEXUNIT";
				SqlParams.Add("@TRADE_INDEXUNIT", _TRADE_INDEXUNIT);
			}

			if (_TRADE_INDEXSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_INDEX = @TRADE_INDEX";
				SqlParams.Add("@TRADE_INDEX", _TRADE_INDEX);
			}

			if (_BUY_SELLSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND BUY_SELL = @BUY_SELL";
				SqlParams.Add("@BUY_SELL", _BUY_SELL);
			}

			if (_TRADE_QNTSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_QNT = @TRADE_QNT";
				SqlParams.Add("@TRADE_QNT", _TRADE_QNT);
			}

			if (_TRADE_NOTIONAL_AMTSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_NOTIONAL_AMT = @TRADE_NOTIONAL_AMT";
				SqlParams.Add("@TRADE_NOTIONAL_AMT", _TRADE_NOTIONAL_AMT);
			}

			if (_ACCOUNT_AMTSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND ACCOUNT_AMT = @ACCOUNT_AMT";
				SqlParams.Add("@ACCOUNT_AMT", _ACCOUNT_AMT);
			}

			if (_TRADE_FEE_PAYMENT_DTSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_FEE_PAYMENT_DT = @TRADE_FEE_PAYMENT_DT";
				SqlParams.Add("@TRADE_FEE_PAYMENT_DT", _TRADE_FEE_PAYMENT_DT);
			}

			if (_TRADE_FEESelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_FEE = @TRADE_FEE";
				SqlParams.Add("@TRADE_FEE", _TRADE_FEE);
			}

			if (_TRADE_PLSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND TRADE_PL = @TRADE_PL";
				SqlParams.Add("@TRADE_PL", _TRADE_PL);
			}

			if (_COUNTER_IDSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND COUNTER_ID = @COUNTER_ID";
				SqlParams.Add("@COUNTER_ID", _COUNTER_ID);
			}

			if (_BOOK_CDSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND BOOK_CD = @BOOK_CD";
				SqlParams.Add("@BOOK_CD", _BOOK_CD);
			}

			if (_BOOKED_FLAGSelectFlag == true)
			{
				SqlWhere = SqlWhere + " AND BOOKED_FLAG = @BOOKED_FLAG";
				SqlParams.Add("@BOOKED_FLAG", _BOOKED_FLAG);
			}

			return SqlWhere;
		}

		/// <summary>
		/// Returns the matching rows without changing this object's fields. The column list order
		/// is the order that Create and SelectOwn read by index 0 to 22, so a row from this table
		/// can be passed to Create.
		/// </summary>
		public DataTable Select()
		{
			DataTable dt = new DataTable();
			try
			{
				String SqlCmd = "SELECT TRADE_ID,INSTRUMENT_ID,TRADE_DT,TRADE_TM,TRADE_SEQ,TRADE_TYP,FP_MASTER_TYP,TRADE_UNIT,TRADE_MULTIPLIER,TRADE_CURR,CURR_RATE,TRADE_INDEXUNIT,TRADE_INDEX,BUY_SELL,TRADE_QNT,TRADE_NOTIONAL_AMT,ACCOUNT_AMT,TRADE_FEE_PAYMENT_DT,TRADE_FEE,TRADE_PL,COUNTER_ID,BOOK_CD,BOOKED_FLAG FROM LORVIVIO_TRADEINFO_TB ";
				Dictionary<String, Object> SqlParams = new Dictionary<String, Object>();
				String SqlWhere = BuildWhere(SqlParams);

				// The SQL text holds only placeholders, and the loop below binds the values that
				// BuildWhere collected. Both use the same names, so a column added in one place
				// must be added in the other.
				DbDataAdapter da = ConnectionManager.get_adapter(SqlCmd + SqlWhere);
				foreach (KeyValuePair<String, Object> param in SqlParams)
				{
					AddParameter(da.SelectCommand, param.Key, param.Value);
				}
				da.Fill(dt);

				return dt;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Loads matching rows into this object's own fields and returns how many rows matched. The
		/// fields are written directly, so no PropertyChanged event fires and the select flags stay
		/// as the caller set them.
		/// </summary>
		public Int32 SelectOwn()
		{
			DataTable dt = new DataTable();
			try
			{
				String SqlCmd = "SELECT TRADE_ID,INSTRUMENT_ID,TRADE_DT,TRADE_TM,TRADE_SEQ,TRADE_TYP,FP_MASTER_TYP,TRADE_UNIT,TRADE_MULTIPLIER,TRADE_CURR,CURR_RATE,TRADE_INDEXUNIT,TRADE_INDEX,BUY_SELL,TRADE_QNT,TRADE_NOTIONAL_AMT,ACCOUNT_AMT,TRADE_FEE_PAYMENT_DT,TRADE_FEE,TRADE_PL,COUNTER_ID,BOOK_CD,BOOKED_FLAG FROM LORVIVIO_TRADEINFO_TB ";
				Dictionary<String, Object> SqlParams = new Dictionary<String, Object>();
				String SqlWhere = BuildWhere(SqlParams);

				DbDataAdapter da = ConnectionManager.get_adapter(SqlCmd + SqlWhere);
				foreach (KeyValuePair<String, Object> param in SqlParams)
				{
					AddParameter(da.SelectCommand, param.Key, param.Value);
				}
				da.Fill(dt);
				// Each row overwrites the fields, so when several rows match, the values of the
				// last row in the table's order remain. Callers who need a single row should set
				// enough filters to match one.
				foreach (DataRow dr in dt.Select())
				{
					this._TRADE_ID = Convert.ToString(dr[0]);
					this._INSTRUMENT_ID = Convert.ToString(dr[1]);
					this._TRADE_DT = Convert.ToString(dr[2]);
					this._TRADE_TM = Convert.ToString(dr[3]);
					this._TRADE_SEQ = Convert.ToInt32(dr[4]);
					this._TRADE_TYP = Convert.ToInt32(dr[5]);
					this._FP_MASTER_TYP = Convert.ToInt32(dr[6]);
					this._TRADE_UNIT = Convert.ToDouble(dr[7]);
					this._TRADE_MULTIPLIER = Convert.ToDouble(dr[8]);
					this._TRADE_CURR = Convert.ToString(dr[9]);
					this._CURR_RATE = Convert.ToDouble(dr[10]);
					this._TRADE_INDEXUNIT = Convert.ToDouble(dr[11]);
					this._TRADE_INDEX = Convert.ToDouble(dr[12]);
					this._BUY_SELL = Convert.ToInt32(dr[13]);
					this._TRADE_QNT = Convert.ToDouble(dr[14]);
					this._TRADE_NOTIONAL_AMT = Convert.ToDouble(dr[15]);
					this._ACCOUNT_AMT = Convert.ToDouble(dr[16]);
					this._TRADE_FEE_PAYMENT_DT = Convert.ToString(dr[17]);
					this._TRADE_FEE = Convert.ToDouble(dr[18]);
					this._TRADE_PL = Convert.ToDouble(dr[19]);
					this._COUNTER_ID = Convert.ToString(dr[20]);
					this._BOOK_CD = Convert.ToString(dr[21]);
					this._BOOKED_FLAG = Convert.ToInt32(dr[22]);
					// The snapshot is retaken for every row, so it always matches the values the
					// fields end up with. Update later uses it to find the stored row.
					this._original = this.Clone();
				}

				// A count of 0 leaves every field and the snapshot as they were before the call.
				return dt.Rows.Count;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Writes all 23 current values as a new row, whatever the select flags are. It returns
		/// true on success; any failure throws instead of returning false.
		/// </summary>
		public Boolean Insert()
		{
			try
			{
				String SqlCmd = "INSERT INTO LORVIVIO_TRADEINFO_TB ( TRADE_ID,INSTRUMENT_ID,TRADE_DT,TRADE_TM,TRADE_SEQ,TRADE_TYP,FP_MASTER_TYP,TRADE_UNIT,TRADE_MULTIPLIER,TRADE_CURR,CURR_RATE,TRADE_INDEXUNIT,TRADE_INDEX,BUY_SELL,TRADE_QNT,TRADE_NOTIONAL_AMT,ACCOUNT_AMT,TRADE_FEE_PAYMENT_DT,TRADE_FEE,TRADE_PL,COUNTER_ID,BOOK_CD,BOOKED_FLAG ) VALUES ( @TRADE_ID,@INSTRUMENT_ID,@TRADE_DT,@TRADE_TM,@TRADE_SEQ,@TRADE_TYP,@FP_MASTER_TYP,@TRADE_UNIT,@TRADE_MULTIPLIER,@TRADE_CURR,@CURR_RATE,@TRADE_INDEXUNIT,@TRADE_INDEX,@BUY_SELL,@TRADE_QNT,@TRADE_NOTIONAL_AMT,@ACCOUNT_AMT,@TRADE_FEE_PAYMENT_DT,@TRADE_FEE,@TRADE_PL,@COUNTER_ID,@BOOK_CD,@BOOKED_FLAG ) ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				AddAllParameters(DBCmd);
				DBCmd.ExecuteNonQuery();
				// After a successful insert the snapshot equals the stored row, so a later Update
				// can find it by these values.
				this._original = this.Clone();

				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Each line must hold at least 23 fields split by the delimiter. Fields past the 23rd are
		/// ignored, and a line with fewer fields fails with an index error before anything is
		/// written.
		/// </summary>
		public Boolean InsertFromText(String line, Char delimiter)
		{
			try
			{
				String[] lineArr = line.Split(delimiter);
				// Assigning through the setters sets every select flag and raises an event per
				// column. A later Select on the same object therefore filters on all 23 columns.
				this.TRADE_ID = lineArr[0];
				this.INSTRUMENT_ID = lineArr[1];
				this.TRADE_DT = lineArr[2];
				this.TRADE_TM = lineArr[3];
				// Numeric fields are parsed with the current culture, so the decimal separator in
				// the text must match it. An empty numeric field throws FormatException.
				this.TRADE_SEQ = Convert.ToInt32(lineArr[4]);
				this.TRADE_TYP = Convert.ToInt32(lineArr[5]);
				this.FP_MASTER_TYP = Convert.ToInt32(lineArr[6]);
				this.TRADE_UNIT = Convert.ToDouble(lineArr[7]);
				this.TRADE_MULTIPLIER = Convert.ToDouble(lineArr[8]);
				this.TRADE_CURR = lineArr[9];
				this.CURR_RATE = Convert.ToDouble(lineArr[10]);
				this.TRADE_INDEXUNIT = Convert.ToDouble(lineArr[11]);
				this.TRADE_INDEX = Convert.ToDouble(lineArr[12]);
				this.BUY_SELL = Convert.ToInt32(lineArr[13]);
				this.TRADE_QNT = Convert.ToDouble(lineArr[14]);
				this.TRADE_NOTIONAL_AMT = Convert.ToDouble(lineArr[15]);
				this.ACCOUNT_AMT = Convert.ToDouble(lineArr[16]);
				this.TRADE_FEE_PAYMENT_DT = lineArr[17];
				this.TRADE_FEE = Convert.ToDouble(lineArr[18]);
				this.TRADE_PL = Convert.ToDouble(lineArr[19]);
				this.COUNTER_ID = lineArr[20];
				this.BOOK_CD = lineArr[21];
				this.BOOKED_FLAG = Convert.ToInt32(lineArr[22]);
				// Any failure inside Insert is caught and rethrown again by this method's catch,
				// and the message is kept.
				Insert();
				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public Int32 Update()
		{
			try
			{
				// The SET list takes the current values. The WHERE clause requires every column to
				// equal the value last loaded or saved, or the current value when there is none. The
				// return value is the row count that ExecuteNonQuery reports.
				String SqlCmd = "UPDATE LORVIVIO_TRADEINFO_TB SET TRADE_ID = @TRADE_ID,INSTRUMENT_ID = @INSTRUMENT_ID,TRADE_DT = @TRADE_DT,TRADE_TM = @TRADE_TM,TRADE_SEQ = @TRADE_SEQ,TRADE_TYP = @TRADE_TYP,FP_MASTER_TYP = @FP_MASTER_TYP,TRADE_UNIT = @TRADE_UNIT,TRADE_MULTIPLIER = @TRADE_MULTIPLIER,TRADE_CURR = @TRADE_CURR,CURR_RATE = @CURR_RATE,TRADE_INDEXUNIT = @TRADE_INDEXUNIT,TRADE_INDEX = @TRADE_INDEX,BUY_SELL = @BUY_SELL,TRADE_QNT = @TRADE_QNT,TRADE_NOTIONAL_AMT = @TRADE_NOTIONAL_AMT,ACCOUNT_AMT = @ACCOUNT_AMT,TRADE_FEE_PAYMENT_DT = @TRADE_FEE_PAYMENT_DT,TRADE_FEE = @TRADE_FEE,TRADE_PL = @TRADE_PL,COUNTER_ID = @COUNTER_ID,BOOK_CD = @BOOK_CD,BOOKED_FLAG = @BOOKED_FLAG WHERE TRADE_ID = @ORG_TRADE_ID AND INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND TRADE_DT = @ORG_TRADE_DT AND TRADE_TM = @ORG_TRADE_TM AND TRADE_SEQ = @ORG_TRADE_SEQ AND TRADE_TYP = @ORG_TRADE_TYP AND FP_MASTER_TYP = @ORG_FP_MASTER_TYP AND TRADE_UNIT = @ORG_TRADE_UNIT AND TRADE_MULTIPLIER = @ORG_TRADE_MULTIPLIER AND TRADE_CURR = @ORG_TRADE_CURR AND CURR_RATE = @ORG_CURR_RATE AND TRADE_INDEXUNIT = @ORG_TRADE_INDEXUNIT AND TRADE_INDEX = @ORG_TRADE_INDEX AND BUY_SELL = @ORG_BUY_SELL AND TRADE_QNT = @ORG_TRADE_QNT AND TRADE_NOTIONAL_AMT = @ORG_TRADE_NOTIONAL_AMT AND ACCOUNT_AMT = @ORG_ACCOUNT_AMT AND TRADE_FEE_PAYMENT_DT = @ORG_TRADE_FEE_PAYMENT_DT AND TRADE_FEE = @ORG_TRADE_FEE AND TRADE_PL = @ORG_TRADE_PL AND COUNTER_ID = @ORG_COUNTER_ID AND BOOK_CD = @ORG_BOOK_CD AND BOOKED_FLAG = @ORG_BOOKED_FLAG  ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				AddAllParameters(DBCmd);
				// Without a snapshot, as on a new object whose values were only assigned, the
				// WHERE clause uses the current values. It then matches only a row that already
				// holds them, so the SET list changes nothing visible.
				clsLORVIVIO_TRADEINFO_TB org = this._original ?? this;
				AddParameter(DBCmd, "@ORG_TRADE_ID", org.TRADE_ID);
				AddParameter(DBCmd, "@ORG_INSTRUMENT_ID", org.INSTRUMENT_ID);
				AddParameter(DBCmd, "@ORG_TRADE_DT", org.TRADE_DT);
				AddParameter(DBCmd, "@ORG_TRADE_TM", org.TRADE_TM);
				AddParameter(DBCmd, "@ORG_TRADE_SEQ", org.TRADE_SEQ);
				AddParameter(DBCmd, "@ORG_TRADE_TYP", org.TRADE_TYP);
				AddParameter(DBCmd, "@ORG_FP_MASTER_TYP", org.FP_MASTER_TYP);
				AddParameter(DBCmd, "@ORG_TRADE_UNIT", org.TRADE_UNIT);
				AddParameter(DBCmd, "@ORG_TRADE_MULTIPLIER", org.TRADE_MULTIPLIER);
				AddParameter(DBCmd, "@ORG_TRADE_CURR", org.TRADE_CURR);
				AddParameter(DBCmd, "@ORG_CURR_RATE", org.CURR_RATE);
				AddParameter(DBCmd, "@ORG_TRADE_INDEXUNIT", org.TRADE_INDEXUNIT);
				AddParameter(DBCmd, "@ORG_TRADE_INDEX", org.TRADE_INDEX);
				AddParameter(DBCmd, "@ORG_BUY_SELL", org.BUY_SELL);
				AddParameter(DBCmd, "@ORG_TRADE_QNT", org.TRADE_QNT);
				AddParameter(DBCmd, "@ORG_TRADE_NOTIONAL_AMT", org.TRADE_NOTIONAL_AMT);
				AddParameter(DBCmd, "@ORG_ACCOUNT_AMT", org.ACCOUNT_AMT);
				AddParameter(DBCmd, "@ORG_TRADE_FEE_PAYMENT_DT", org.TRADE_FEE_PAYMENT_DT);
				AddParameter(DBCmd, "@ORG_TRADE_FEE", org.TRADE_FEE);
				AddParameter(DBCmd, "@ORG_TRADE_PL", org.TRADE_PL);
				AddParameter(DBCmd, "@ORG_COUNTER_ID", org.COUNTER_ID);
				AddParameter(DBCmd, "@ORG_BOOK_CD", org.BOOK_CD);
				AddParameter(DBCmd, "@ORG_BOOKED_FLAG", org.BOOKED_FLAG);
				Int32 count = DBCmd.ExecuteNonQuery();
				// Only a successful match refreshes the snapshot. When no row matched, the old
				// snapshot stays, so a retry looks for the same stored values.
				if (count > 0)
				{
					this._original = this.Clone();
				}
				return count;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Removes rows equal to the current values in all 23 columns. It returns true whether or
		/// not any row matched, and it leaves the snapshot unchanged.
		/// </summary>
		public Boolean Delete()
		{
			try
			{
				// The WHERE clause binds current values, not the snapshot. After a property is
				// changed but not saved, Delete looks for the changed values, and a stored row
				// still holding the old ones is kept.
				String SqlCmd = "DELETE FROM LORVIVIO_TRADEINFO_TB WHERE TRADE_ID = @TRADE_ID AND INSTRUMENT_ID = @INSTRUMENT_ID AND TRADE_DT = @TRADE_DT AND TRADE_TM = @TRADE_TM AND TRADE_SEQ = @TRADE_SEQ AND TRADE_TYP = @TRADE_TYP AND FP_MASTER_TYP = @FP_MASTER_TYP AND TRADE_UNIT = @TRADE_UNIT AND TRADE_MULTIPLIER = @TRADE_MULTIPLIER AND TRADE_CURR = @TRADE_CURR AND CURR_RATE = @CURR_RATE AND TRADE_INDEXUNIT = @TRADE_INDEXUNIT AND TRADE_INDEX = @TRADE_INDEX AND BUY_SELL = @BUY_SELL AND TRADE_QNT = @TRADE_QNT AND TRADE_NOTIONAL_AMT = @TRADE_NOTIONAL_AMT AND ACCOUNT_AMT = @ACCOUNT_AMT AND TRADE_FEE_PAYMENT_DT = @TRADE_FEE_PAYMENT_DT AND TRADE_FEE = @TRADE_FEE AND TRADE_PL = @TRADE_PL AND COUNTER_ID = @COUNTER_ID AND BOOK_CD = @BOOK_CD AND BOOKED_FLAG = @BOOKED_FLAG  ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				AddAllParameters(DBCmd);
				DBCmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Removes every row but keeps the table and its columns.
		/// </summary>
		public static void TableClear()
		{
			try
			{
				String SqlCmd = "DELETE FROM LORVIVIO_TRADEINFO_TB ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				DBCmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Builds an object from a row whose columns are in the order of Select's column list,
		/// indexed 0 to 22. The select flags stay false, so a Select on the result returns every
		/// row unless filters are set afterwards. NULL handling is the same as in SelectOwn.
		/// </summary>
		public static clsLORVIVIO_TRADEINFO_TB Create(DataRow dr)
		{
			try
			{
				clsLORVIVIO_TRADEINFO_TB res = new clsLORVIVIO_TRADEINFO_TB();
				res._TRADE_ID = Convert.ToString(dr[0]);
				res._INSTRUMENT_ID = Convert.ToString(dr[1]);
				res._TRADE_DT = Convert.ToString(dr[2]);
				res._TRADE_TM = Convert.ToString(dr[3]);
				res._TRADE_SEQ = Convert.ToInt32(dr[4]);
				res._TRADE_TYP = Convert.ToInt32(dr[5]);
				res._FP_MASTER_TYP = Convert.ToInt32(dr[6]);
				res._TRADE_UNIT = Convert.ToDouble(dr[7]);
				res._TRADE_MULTIPLIER = Convert.ToDouble(dr[8]);
				res._TRADE_CURR = Convert.ToString(dr[9]);
				res._CURR_RATE = Convert.ToDouble(dr[10]);
				res._TRADE_INDEXUNIT = Convert.ToDouble(dr[11]);
				res._TRADE_INDEX = Convert.ToDouble(dr[12]);
				res._BUY_SELL = Convert.ToInt32(dr[13]);
				res._TRADE_QNT = Convert.ToDouble(dr[14]);
				res._TRADE_NOTIONAL_AMT = Convert.ToDouble(dr[15]);
				res._ACCOUNT_AMT = Convert.ToDouble(dr[16]);
				res._TRADE_FEE_PAYMENT_DT = Convert.ToString(dr[17]);
				res._TRADE_FEE = Convert.ToDouble(dr[18]);
				res._TRADE_PL = Convert.ToDouble(dr[19]);
				res._COUNTER_ID = Convert.ToString(dr[20]);
				res._BOOK_CD = Convert.ToString(dr[21]);
				res._BOOKED_FLAG = Convert.ToInt32(dr[22]);
				// The snapshot lets Update find this row even after properties are changed.
				res._original = res.Clone();
				return res;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Copies only the 23 column values into a new object. The copy has no select flags set, no
		/// snapshot, no event subscribers and no QuaryLog_, so using it as a snapshot never
		/// triggers further cloning.
		/// </summary>
		public clsLORVIVIO_TRADEINFO_TB Clone()
		{
			try
			{
				clsLORVIVIO_TRADEINFO_TB res = new clsLORVIVIO_TRADEINFO_TB();
				res._TRADE_ID = this._TRADE_ID;
				res._INSTRUMENT_ID = this._INSTRUMENT_ID;
				res._TRADE_DT = this._TRADE_DT;
				res._TRADE_TM = this._TRADE_TM;
				res._TRADE_SEQ = this._TRADE_SEQ;
				res._TRADE_TYP = this._TRADE_TYP;
				res._FP_MASTER_TYP = this._FP_MASTER_TYP;
				res._TRADE_UNIT = this._TRADE_UNIT;
				res._TRADE_MULTIPLIER = this._TRADE_MULTIPLIER;
				res._TRADE_CURR = this._TRADE_CURR;
				res._CURR_RATE = this._CURR_RATE;
				res._TRADE_INDEXUNIT = this._TRADE_INDEXUNIT;
				res._TRADE_INDEX = this._TRADE_INDEX;
				res._BUY_SELL = this._BUY_SELL;
				res._TRADE_QNT = this._TRADE_QNT;
				res._TRADE_NOTIONAL_AMT = this._TRADE_NOTIONAL_AMT;
				res._ACCOUNT_AMT = this._ACCOUNT_AMT;
				res._TRADE_FEE_PAYMENT_DT = this._TRADE_FEE_PAYMENT_DT;
				res._TRADE_FEE = this._TRADE_FEE;
				res._TRADE_PL = this._TRADE_PL;
				res._COUNTER_ID = this._COUNTER_ID;
				res._BOOK_CD = this._BOOK_CD;
				res._BOOKED_FLAG = this._BOOKED_FLAG;
				return res;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Creates the table with Unicode string columns. TRADE_CURR is fixed-length NChar(3), and
		/// the date and time columns are strings of length 8 and 6. It returns whatever
		/// ExecuteNonQuery reports for the statement.
		/// </summary>
		public static Int32 TableCreate()
		{
			try
			{
				String SqlCmd = "CREATE TABLE LORVIVIO_TRADEINFO_TB (  TRADE_ID NVarChar(15),  INSTRUMENT_ID NVarChar(12),  TRADE_DT NVarChar(8),  TRADE_TM NVarChar(6),  TRADE_SEQ Int,  TRADE_TYP Int,  FP_MASTER_TYP Int,  TRADE_UNIT Float,  TRADE_MULTIPLIER Float,  TRADE_CURR NChar(3),  CURR_RATE Float,  TRADE_INDEXUNIT Float,  TRADE_INDEX Float,  BUY_SELL Int,  TRADE_QNT Float,  TRADE_NOTIONAL_AMT Float,  ACCOUNT_AMT Float,  TRADE_FEE_PAYMENT_DT NVarChar(8),  TRADE_FEE Float,  TRADE_PL Float,  COUNTER_ID NVarChar(12),  BOOK_CD NVarChar(12),  BOOKED_FLAG Int ) ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				return DBCmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Differs from TableCreate in one column only: TRADE_CURR is declared Char(3) instead of
		/// NChar(3).
		/// </summary>
		public static Int32 TableCreate_MariaDB()
		{
			try
			{
				String SqlCmd = "CREATE TABLE LORVIVIO_TRADEINFO_TB (  TRADE_ID NVarChar(15),  INSTRUMENT_ID NVarChar(12),  TRADE_DT NVarChar(8),  TRADE_TM NVarChar(6),  TRADE_SEQ Int,  TRADE_TYP Int,  FP_MASTER_TYP Int,  TRADE_UNIT Float,  TRADE_MULTIPLIER Float,  TRADE_CURR Char(3),  CURR_RATE Float,  TRADE_INDEXUNIT Float,  TRADE_INDEX Float,  BUY_SELL Int,  TRADE_QNT Float,  TRADE_NOTIONAL_AMT Float,  ACCOUNT_AMT Float,  TRADE_FEE_PAYMENT_DT NVarChar(8),  TRADE_FEE Float,  TRADE_PL Float,  COUNTER_ID NVarChar(12),  BOOK_CD NVarChar(12),  BOOKED_FLAG Int ) ";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				return DBCmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Drops the table together with all its rows. Every other method here fails until
		/// TableCreate or TableCreate_MariaDB runs again.
		/// </summary>
		public static Int32 TableDelete()
		{
			try
			{
				String SqlCmd = "DROP TABLE LORVIVIO_TRADEINFO_TB";

				IDbCommand DBCmd = null;
				DBCmd = ConnectionManager.get_dbcommand(SqlCmd);
				return DBCmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
	}
}

/*
 * Maps rows of the LORVIVIO_FP_POSITION_TB table onto an object with 23 bindable properties, and
 * runs the table's SQL through command and adapter objects obtained from ConnectionManager. Each
 * property setter sets a per-column flag and raises PropertyChanged. Select and SelectOwn build
 * their WHERE clause only from flagged columns, so an instance also serves as a query-by-example
 * filter. Insert, Update, Delete and the narrower update and delete methods bind the current
 * values as named parameters through AddParameter. Create, Clone and SelectOwn write the backing
 * fields directly, so they set no flags and raise no events, while static members create, empty
 * and drop the table itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.SQLite;

namespace DatabaseLayer
{
	/// <summary>
	/// Public class
	/// </summary>
	public class clsLORVIVIO_FP_POSITION_TB: INotifyPropertyChanged
	{
		// ////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Event For DataBinding
		/// </summary>
		private  PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit add and remove accessors change the subscriber list with a compare-and-swap on
        /// _propertyChanged instead of taking a lock.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Start from a snapshot of the current delegate; the loop retries until the field
                // still holds that snapshot at the moment of the swap.
                PropertyChangedEventHandler EventHendler = _propertyChanged;
                PropertyChangedEventHandler __eventHandler;
                do {
                    __eventHandler = EventHendler;
                    // Combining delegates builds a new invocation list and leaves the snapshot
                    // untouched, so a failed swap leaves nothing to undo.
                    PropertyChangedEventHandler __NewEventHandler = __eventHandler + value;
                    // CompareExchange stores the new list only if the field still equals
                    // __eventHandler, and it returns what it found. If another thread changed the
                    // field in the meantime, the returned value differs and the loop runs again on
                    // that newer list.
                    EventHendler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, __NewEventHandler, __eventHandler);
                } while (EventHendler != __eventHandler);
            }
            // This mirrors add. Subtracting a handler that is not subscribed yields the same list,
            // so the swap succeeds and nothing changes.
            remove
            {
                PropertyChangedEventHandler EventHendler = _propertyChanged;
                PropertyChangedEventHandler __eventHandler;
                do {
                    __eventHandler = EventHendler;
                    // Removing the last handler gives null, which is stored so that
                    // RaisePropertyChangedEvent sees no subscribers.
                    PropertyChangedEventHandler __NewEventHandler = __eventHandler - value;
                    EventHendler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, __NewEventHandler, __eventHandler);
                } while (EventHendler != __eventHandler);
            }
        }
        /// <summary>
        /// Every property setter calls this after writing its field, so handlers that read the
        /// property see the new value. The name is passed as a literal string, so renaming a
        /// property means changing this argument as well.
        /// </summary>
        protected  void RaisePropertyChangedEvent(string propertyName)
		{
			// The field is copied into a local so that a handler removed on another thread after
			// the null check cannot turn the call into a null dereference.
			PropertyChangedEventHandler EventHendler = _propertyChanged;
			if (EventHendler != null)
			{
				EventHendler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		// ////////////////////////////////////////////////////////////////////
		public static SqlConnection SqlConnection_ {
			get;set;
		}
		public static SqlTransaction SqlTransaction_ {
			get;set;
		}
		// ////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Property Declared
		/// </summary>
		private string _POSITION_ID ;
		/// <summary>
		/// Every column follows the same pattern: a backing field, a property whose setter sets the
		/// matching SelectFlag, stores the value and raises PropertyChanged, and then the flag
		/// field. Assigning a value the property already holds still sets the flag and raises the
		/// event.
		/// </summary>
		public string POSITION_ID {
			get{
				return _POSITION_ID ;
			}
			// Assigning POSITION_ID, even to null, adds "POSITION_ID = @POSITION_ID" to the next
			// Select or SelectOwn. A null is then sent as an empty string by AddParameter.
			set{
				_POSITION_IDSelectFlag = true;
				_POSITION_ID = value;

				RaisePropertyChangedEvent("POSITION_ID");
			}
		}

		/// <summary>
		/// No member of this class clears a flag. Once a property has been assigned, it stays in
		/// the filter for the life of this instance, so a different set of criteria needs a fresh
		/// instance.
		/// </summary>
		private bool _POSITION_IDSelectFlag ;
		/// <summary>
		/// FP_MASTER_TYP is the only int column. If it is never assigned, its default of 0 is still
		/// written by Insert and Update.
		/// </summary>
		private int _FP_MASTER_TYP ;
		public int FP_MASTER_TYP {
			get{
				return _FP_MASTER_TYP ;
			}
			set{
				_FP_MASTER_TYPSelectFlag = true;
				_FP_MASTER_TYP = value;

				RaisePropertyChangedEvent("FP_MASTER_TYP");
			}
		}

		private bool _FP_MASTER_TYPSelectFlag ;
		/// <summary>
		/// POSITION_DT is held as a string. TableCreate gives it eight characters, and it is one of
		/// the three columns Update and UpdateCalculatedPosition use to locate a row.
		/// </summary>
		private string _POSITION_DT ;
		public string POSITION_DT {
			get{
				return _POSITION_DT ;
			}
			set{
				_POSITION_DTSelectFlag = true;
				_POSITION_DT = value;

				RaisePropertyChangedEvent("POSITION_DT");
			}
		}

		private bool _POSITION_DTSelectFlag ;
		/// <summary>
		/// UpdateBookChange writes this value to every row that shares this object's INSTRUMENT_ID.
		/// </summary>
		private string _BOOK_CD ;
		public string BOOK_CD {
			get{
				return _BOOK_CD ;
			}
			set{
				_BOOK_CDSelectFlag = true;
				_BOOK_CD = value;

				RaisePropertyChangedEvent("BOOK_CD");
			}
		}

		private bool _BOOK_CDSelectFlag ;
		/// <summary>
		/// INSTRUMENT_ID is the only key for UpdateBookChange. It is part of the key for Update,
		/// UpdateCalculatedPosition and DeleteInstDate.
		/// </summary>
		private string _INSTRUMENT_ID ;
		public string INSTRUMENT_ID {
			get{
				return _INSTRUMENT_ID ;
			}
			set{
				_INSTRUMENT_IDSelectFlag = true;
				_INSTRUMENT_ID = value;

				RaisePropertyChangedEvent("INSTRUMENT_ID");
			}
		}

		private bool _INSTRUMENT_IDSelectFlag ;
		/// <summary>
		/// From here on every column except EVAL_CURR is a double. An unassigned double is 0.0, and
		/// Insert and Update write that value as it is.
		/// </summary>
		private double _INSTRUMENT_QNT ;
		public double INSTRUMENT_QNT {
			get{
				return _INSTRUMENT_QNT ;
			}
			set{
				_INSTRUMENT_QNTSelectFlag = true;
				_INSTRUMENT_QNT = value;

				RaisePropertyChangedEvent("INSTRUMENT_QNT");
			}
		}

		private bool _INSTRUMENT_QNTSelectFlag ;
		/// <summary>
		/// TableCreate gives EVAL_CURR three characters. UpdateCalculatedPosition does not write
		/// this column.
		/// </summary>
		private string _EVAL_CURR ;
		public string EVAL_CURR {
			get{
				return _EVAL_CURR ;
			}
			set{
				_EVAL_CURRSelectFlag = true;
				_EVAL_CURR = value;

				RaisePropertyChangedEvent("EVAL_CURR");
			}
		}

		private bool _EVAL_CURRSelectFlag ;
		private double _CURR_RATE ;
		public double CURR_RATE {
			get{
				return _CURR_RATE ;
			}
			set{
				_CURR_RATESelectFlag = true;
				_CURR_RATE = value;

				RaisePropertyChangedEvent("CURR_RATE");
			}
		}

		private bool _CURR_RATESelectFlag ;
		private double _NOTIONAL_AMT ;
		public double NOTIONAL_AMT {
			get{
				return _NOTIONAL_AMT ;
			}
			set{
				_NOTIONAL_AMTSelectFlag = true;
				_NOTIONAL_AMT = value;

				RaisePropertyChangedEvent("NOTIONAL_AMT");
			}
		}

		private bool _NOTIONAL_AMTSelectFlag ;
		private double _ACCOUNT_AMT ;
		public double ACCOUNT_AMT {
			get{
				return _ACCOUNT_AMT ;
			}
			set{
				_ACCOUNT_AMTSelectFlag = true;
				_ACCOUNT_AMT = value;

				RaisePropertyChangedEvent("ACCOUNT_AMT");
			}
		}

		private bool _ACCOUNT_AMTSelectFlag ;
		private double _ACCOUNT_UNIT ;
		public double ACCOUNT_UNIT {
			get{
				return _ACCOUNT_UNIT ;
			}
			set{
				_ACCOUNT_UNITSelectFlag = true;
				_ACCOUNT_UNIT = value;

				RaisePropertyChangedEvent("ACCOUNT_UNIT");
			}
		}

		private bool _ACCOUNT_UNITSelectFlag ;
		/// <summary>
		/// Unlike its neighbouring amount columns, ACCOUNT_INDEX is left untouched by
		/// UpdateCalculatedPosition.
		/// </summary>
		private double _ACCOUNT_INDEX ;
		public double ACCOUNT_INDEX {
			get{
				return _ACCOUNT_INDEX ;
			}
			set{
				_ACCOUNT_INDEXSelectFlag = true;
				_ACCOUNT_INDEX = value;

				RaisePropertyChangedEvent("ACCOUNT_INDEX");
			}
		}

		private bool _ACCOUNT_INDEXSelectFlag ;
		private double _EVAL_AMT ;
		public double EVAL_AMT {
			get{
				return _EVAL_AMT ;
			}
			set{
				_EVAL_AMTSelectFlag = true;
				_EVAL_AMT = value;

				RaisePropertyChangedEvent("EVAL_AMT");
			}
		}

		private bool _EVAL_AMTSelectFlag ;
		private double _EVAL_PRICE ;
		public double EVAL_PRICE {
			get{
				return _EVAL_PRICE ;
			}
			set{
				_EVAL_PRICESelectFlag = true;
				_EVAL_PRICE = value;

				RaisePropertyChangedEvent("EVAL_PRICE");
			}
		}

		private bool _EVAL_PRICESelectFlag ;
		private double _EVAL_ACCOUNT_PL ;
		public double EVAL_ACCOUNT_PL {
			get{
				return _EVAL_ACCOUNT_PL ;
			}
			set{
				_EVAL_ACCOUNT_PLSelectFlag = true;
				_EVAL_ACCOUNT_PL = value;

				RaisePropertyChangedEvent("EVAL_ACCOUNT_PL");
			}
		}

		private bool _EVAL_ACCOUNT_PLSelectFlag ;
		private double _TRADE_PROFIT ;
		public double TRADE_PROFIT {
			get{
				return _TRADE_PROFIT ;
			}
			set{
				_TRADE_PROFITSelectFlag = true;
				_TRADE_PROFIT = value;

				RaisePropertyChangedEvent("TRADE_PROFIT");
			}
		}

		private bool _TRADE_PROFITSelectFlag ;
		private double _TRADE_LOSS ;
		public double TRADE_LOSS {
			get{
				return _TRADE_LOSS ;
			}
			set{
				_TRADE_LOSSSelectFlag = true;
				_TRADE_LOSS = value;

				RaisePropertyChangedEvent("TRADE_LOSS");
			}
		}

		private bool _TRADE_LOSSSelectFlag ;
		private double _TRADE_TOTAL ;
		public double TRADE_TOTAL {
			get{
				return _TRADE_TOTAL ;
			}
			set{
				_TRADE_TOTALSelectFlag = true;
				_TRADE_TOTAL = value;

				RaisePropertyChangedEvent("TRADE_TOTAL");
			}
		}

		private bool _TRADE_TOTALSelectFlag ;
		private double _TRANSACTION_FEE ;
		public double TRANSACTION_FEE {
			get{
				return _TRANSACTION_FEE ;
			}
			set{
				_TRANSACTION_FEESelectFlag = true;
				_TRANSACTION_FEE = value;

				RaisePropertyChangedEvent("TRANSACTION_FEE");
			}
		}

		private bool _TRANSACTION_FEESelectFlag ;
		private double _ETC_PL ;
		public double ETC_PL {
			get{
				return _ETC_PL ;
			}
			set{
				_ETC_PLSelectFlag = true;
				_ETC_PL = value;

				RaisePropertyChangedEvent("ETC_PL");
			}
		}

		private bool _ETC_PLSelectFlag ;
		private double _TOTAL_ACCOUNT_PL ;
		public double TOTAL_ACCOUNT_PL {
			get{
				return _TOTAL_ACCOUNT_PL ;
			}
			set{
				_TOTAL_ACCOUNT_PLSelectFlag = true;
				_TOTAL_ACCOUNT_PL = value;

				RaisePropertyChangedEvent("TOTAL_ACCOUNT_PL");
			}
		}

		private bool _TOTAL_ACCOUNT_PLSelectFlag ;
		private double _DAILY_EVAL_PL ;
		public double DAILY_EVAL_PL {
			get{
				return _DAILY_EVAL_PL ;
			}
			set{
				_DAILY_EVAL_PLSelectFlag = true;
				_DAILY_EVAL_PL = value;

				RaisePropertyChangedEvent("DAILY_EVAL_PL");
			}
		}

		private bool _DAILY_EVAL_PLSelectFlag ;
		private double _DAILY_TOTAL_PL ;
		public double DAILY_TOTAL_PL {
			get{
				return _DAILY_TOTAL_PL ;
			}
			set{
				_DAILY_TOTAL_PLSelectFlag = true;
				_DAILY_TOTAL_PL = value;

				RaisePropertyChangedEvent("DAILY_TOTAL_PL");
			}
		}

		private bool _DAILY_TOTAL_PLSelectFlag ;

		public string QuaryLog_ { get; set; }

		// ////////////////////////////////////////////////////////////////////
		// Select
		public DataTable Select()
		{
			// Returns the matching rows as a new DataTable without changing this object's fields.
			// When no flag is set, the clause stays "WHERE 1=1" and every row of the table comes
			// back.
			DataTable SqlDT = new DataTable();

			try
			{
				// This column order fixes the positions 0 to 22 that SelectOwn and Create read by
				// index. Adding or moving a column here means changing those indices too.
				string strQuery = "SELECT POSITION_ID,FP_MASTER_TYP,POSITION_DT,BOOK_CD,INSTRUMENT_ID,INSTRUMENT_QNT,EVAL_CURR,CURR_RATE,NOTIONAL_AMT,ACCOUNT_AMT,ACCOUNT_UNIT,ACCOUNT_INDEX,EVAL_AMT,EVAL_PRICE,EVAL_ACCOUNT_PL,TRADE_PROFIT,TRADE_LOSS,TRADE_TOTAL,TRANSACTION_FEE,ETC_PL,TOTAL_ACCOUNT_PL,DAILY_EVAL_PL,DAILY_TOTAL_PL FROM LORVIVIO_FP_POSITION_TB " ;

				// "1=1" lets every condition below start with " AND", whichever flags happen to be
				// set.
				string Criteria = "WHERE 1=1";
				// The keys are the placeholder names used in Criteria, which keeps each condition
				// paired with its value. The values are the field contents at the moment Select
				// runs.
				Dictionary<string, object> QueryParameters = new Dictionary<string, object>();
				// Example: with only BOOK_CD and INSTRUMENT_ID assigned, Criteria becomes "WHERE
				// 1=1 AND BOOK_CD = @BOOK_CD AND INSTRUMENT_ID = @INSTRUMENT_ID" with two
				// parameters, and the other 21 columns play no part.
				if (_POSITION_IDSelectFlag)
				{
					Criteria += " AND POSITION_ID = @POSITION_ID";
					QueryParameters["@POSITION_ID"] = _POSITION_ID;
				}
					 
				if (_FP_MASTER_TYPSelectFlag)
				{
					Criteria += " AND FP_MASTER_TYP = @FP_MASTER_TYP";
					QueryParameters["@FP_MASTER_TYP"] = _FP_MASTER_TYP;
				}
					 
				if (_POSITION_DTSelectFlag)
				{
					Criteria += " AND POSITION_DT = @POSITION_DT";
					QueryParameters["@POSITION_DT"] = _POSITION_DT;
				}
					 
				if (_BOOK_CDSelectFlag)
				{
					Criteria += " AND BOOK_CD = @BOOK_CD";
					QueryParameters["@BOOK_CD"] = _BOOK_CD;
				}
					 
				if (_INSTRUMENT_IDSelectFlag)
				{
					Criteria += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
					QueryParameters["@INSTRUMENT_ID"] = _INSTRUMENT_ID;
				}
					 
				// Doubles are compared with "=", so a row matches only when its stored value
				// equals the property exactly.
				if (_INSTRUMENT_QNTSelectFlag)
				{
					Criteria += " AND INSTRUMENT_QNT = @INSTRUMENT_QNT";
					QueryParameters["@INSTRUMENT_QNT"] = _INSTRUMENT_QNT;
				}
					 
				if (_EVAL_CURRSelectFlag)
				{
					Criteria += " AND EVAL_CURR = @EVAL_CURR";
					QueryParameters["@EVAL_CURR"] = _EVAL_CURR;
				}
					 
				if (_CURR_RATESelectFlag)
				{
					Criteria += " AND CURR_RATE = @CURR_RATE";
					QueryParameters["@CURR_RATE"] = _CURR_RATE;
				}
					 
				if (_NOTIONAL_AMTSelectFlag)
				{
					Criteria += " AND NOTIONAL_AMT = @NOTIONAL_AMT";
					QueryParameters["@NOTIONAL_AMT"] = _NOTIONAL_AMT;
				}
					 
				if (_ACCOUNT_AMTSelectFlag)
				{
					Criteria += " AND ACCOUNT_AMT = @ACCOUNT_AMT";
					QueryParameters["@ACCOUNT_AMT"] = _ACCOUNT_AMT;
				}
					 
				if (_ACCOUNT_UNITSelectFlag)
				{
					Criteria += " AND ACCOUNT_UNIT = @ACCOUNT_UNIT";
					QueryParameters["@ACCOUNT_UNIT"] = _ACCOUNT_UNIT;
				}
					 
				if (_ACCOUNT_INDEXSelectFlag)
				{
					Criteria += " AND ACCOUNT_INDEX = @ACCOUNT_INDEX";
					QueryParameters["@ACCOUNT_INDEX"] = _ACCOUNT_INDEX;
				}
					 
				if (_EVAL_AMTSelectFlag)
				{
					Criteria += " AND EVAL_AMT = @EVAL_AMT";
					QueryParameters["@EVAL_AMT"] = _EVAL_AMT;
				}
					 
				if (_EVAL_PRICESelectFlag)
				{
					Criteria += " AND EVAL_PRICE = @EVAL_PRICE";
					QueryParameters["@EVAL_PRICE"] = _EVAL_PRICE;
				}
					 
				if (_EVAL_ACCOUNT_PLSelectFlag)
				{
					Criteria += " AND EVAL_ACCOUNT_PL = @EVAL_ACCOUNT_PL";
					QueryParameters["@EVAL_ACCOUNT_PL"] = _EVAL_ACCOUNT_PL;
				}
					 
				if (_TRADE_PROFITSelectFlag)
				{
					Criteria += " AND TRADE_PROFIT = @TRADE_PROFIT";
					QueryParameters["@TRADE_PROFIT"] = _TRADE_PROFIT;
				}
					 
				if (_TRADE_LOSSSelectFlag)
				{
					Criteria += " AND TRADE_LOSS = @TRADE_LOSS";
					QueryParameters["@TRADE_LOSS"] = _TRADE_LOSS;
				}
					 
				if (_TRADE_TOTALSelectFlag)
				{
					Criteria += " AND TRADE_TOTAL = @TRADE_TOTAL";
					QueryParameters["@TRADE_TOTAL"] = _TRADE_TOTAL;
				}
					 
				if (_TRANSACTION_FEESelectFlag)
				{
					Criteria += " AND TRANSACTION_FEE = @TRANSACTION_FEE";
					QueryParameters["@TRANSACTION_FEE"] = _TRANSACTION_FEE;
				}
					 
				if (_ETC_PLSelectFlag)
				{
					Criteria += " AND ETC_PL = @ETC_PL";
					QueryParameters["@ETC_PL"] = _ETC_PL;
				}
					 
				if (_TOTAL_ACCOUNT_PLSelectFlag)
				{
					Criteria += " AND TOTAL_ACCOUNT_PL = @TOTAL_ACCOUNT_PL";
					QueryParameters["@TOTAL_ACCOUNT_PL"] = _TOTAL_ACCOUNT_PL;
				}
					 
				if (_DAILY_EVAL_PLSelectFlag)
				{
					Criteria += " AND DAILY_EVAL_PL = @DAILY_EVAL_PL";
					QueryParameters["@DAILY_EVAL_PL"] = _DAILY_EVAL_PL;
				}
					 
				if (_DAILY_TOTAL_PLSelectFlag)
				{
					Criteria += " AND DAILY_TOTAL_PL = @DAILY_TOTAL_PL";
					QueryParameters["@DAILY_TOTAL_PL"] = _DAILY_TOTAL_PL;
				}
				// ConnectionManager.get_adapter receives the finished query text. Its
				// SelectCommand must have the parameters attached before Fill runs.
				var Da = ConnectionManager.get_adapter(strQuery+Criteria);
				// Each collected pair becomes one named parameter, so the number of parameters
				// equals the number of AND conditions.
				foreach (KeyValuePair<string, object> QueryParameter in QueryParameters)
				{
					AddParameter(Da.SelectCommand, QueryParameter.Key, QueryParameter.Value);
				}
                // Fill adds the result columns and rows to the empty SqlDT.
                Da.Fill(SqlDT);

				return SqlDT ;
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as a new Exception that carries only the original
				// message; the original exception type is not passed on to the caller.
				throw new Exception(ex.Message);
			}
			
		}

		// ////////////////////////////////////////////////////////////////////
		// Select
		public int SelectOwn()
		{
			// Runs the same filtered query as Select, then loads the result into this object's
			// fields and returns the number of rows found.
			DataTable SqlDT = new DataTable();
			try
			{
				string strQuery = "SELECT POSITION_ID,FP_MASTER_TYP,POSITION_DT,BOOK_CD,INSTRUMENT_ID,INSTRUMENT_QNT,EVAL_CURR,CURR_RATE,NOTIONAL_AMT,ACCOUNT_AMT,ACCOUNT_UNIT,ACCOUNT_INDEX,EVAL_AMT,EVAL_PRICE,EVAL_ACCOUNT_PL,TRADE_PROFIT,TRADE_LOSS,TRADE_TOTAL,TRANSACTION_FEE,ETC_PL,TOTAL_ACCOUNT_PL,DAILY_EVAL_PL,DAILY_TOTAL_PL FROM LORVIVIO_FP_POSITION_TB ";


				// The filter building below matches Select line for line, so a change to one
				// method's criteria belongs in the other as well.
				string Criteria = "WHERE 1=1";
				Dictionary<string, object> QueryParameters = new Dictionary<string, object>();
				if (_POSITION_IDSelectFlag)
				{
					Criteria += " AND POSITION_ID = @POSITION_ID";
					QueryParameters["@POSITION_ID"] = _POSITION_ID;
				}
					 
				if (_FP_MASTER_TYPSelectFlag)
				{
					Criteria += " AND FP_MASTER_TYP = @FP_MASTER_TYP";
					QueryParameters["@FP_MASTER_TYP"] = _FP_MASTER_TYP;
				}
					 
				if (_POSITION_DTSelectFlag)
				{
					Criteria += " AND POSITION_DT = @POSITION_DT";
					QueryParameters["@POSITION_DT"] = _POSITION_DT;
				}
					 
				if (_BOOK_CDSelectFlag)
				{
					Criteria += " AND BOOK_CD = @BOOK_CD";
					QueryParameters["@BOOK_CD"] = _BOOK_CD;
				}
					 
				if (_INSTRUMENT_IDSelectFlag)
				{
					Criteria += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
					QueryParameters["@INSTRUMENT_ID"] = _INSTRUMENT_ID;
				}
					 
				if (_INSTRUMENT_QNTSelectFlag)
				{
					Criteria += " AND INSTRUMENT_QNT = @INSTRUMENT_QNT";
					QueryParameters["@INSTRUMENT_QNT"] = _INSTRUMENT_QNT;
				}
					 
				if (_EVAL_CURRSelectFlag)
				{
					Criteria += " AND EVAL_CURR = @EVAL_CURR";
					QueryParameters["@EVAL_CURR"] = _EVAL_CURR;
				}
					 
				if (_CURR_RATESelectFlag)
				{
					Criteria += " AND CURR_RATE = @CURR_RATE";
					QueryParameters["@CURR_RATE"] = _CURR_RATE;
				}
					 
				if (_NOTIONAL_AMTSelectFlag)
				{
					Criteria += " AND NOTIONAL_AMT = @NOTIONAL_AMT";
					QueryParameters["@NOTIONAL_AMT"] = _NOTIONAL_AMT;
				}
					 
				if (_ACCOUNT_AMTSelectFlag)
				{
					Criteria += " AND ACCOUNT_AMT = @ACCOUNT_AMT";
					QueryParameters["@ACCOUNT_AMT"] = _ACCOUNT_AMT;
				}
					 
				if (_ACCOUNT_UNITSelectFlag)
				{
					Criteria += " AND ACCOUNT_UNIT = @ACCOUNT_UNIT";
					QueryParameters["@ACCOUNT_UNIT"] = _ACCOUNT_UNIT;
				}
					 
				if (_ACCOUNT_INDEXSelectFlag)
				{
					Criteria += " AND ACCOUNT_INDEX = @ACCOUNT_INDEX";
					QueryParameters["@ACCOUNT_INDEX"] = _ACCOUNT_INDEX;
				}
					 
				if (_EVAL_AMTSelectFlag)
				{
					Criteria += " AND EVAL_AMT = @EVAL_AMT";
					QueryParameters["@EVAL_AMT"] = _EVAL_AMT;
				}
					 
				if (_EVAL_PRICESelectFlag)
				{
					Criteria += " AND EVAL_PRICE = @EVAL_PRICE";
					QueryParameters["@EVAL_PRICE"] = _EVAL_PRICE;
				}
					 
				if (_EVAL_ACCOUNT_PLSelectFlag)
				{
					Criteria += " AND EVAL_ACCOUNT_PL = @EVAL_ACCOUNT_PL";
					QueryParameters["@EVAL_ACCOUNT_PL"] = _EVAL_ACCOUNT_PL;
				}
					 
				if (_TRADE_PROFITSelectFlag)
				{
					Criteria += " AND TRADE_PROFIT = @TRADE_PROFIT";
					QueryParameters["@TRADE_PROFIT"] = _TRADE_PROFIT;
				}
					 
				if (_TRADE_LOSSSelectFlag)
				{
					Criteria += " AND TRADE_LOSS = @TRADE_LOSS";
					QueryParameters["@TRADE_LOSS"] = _TRADE_LOSS;
				}
					 
				if (_TRADE_TOTALSelectFlag)
				{
					Criteria += " AND TRADE_TOTAL = @TRADE_TOTAL";
					QueryParameters["@TRADE_TOTAL"] = _TRADE_TOTAL;
				}
					 
				if (_TRANSACTION_FEESelectFlag)
				{
					Criteria += " AND TRANSACTION_FEE = @TRANSACTION_FEE";
					QueryParameters["@TRANSACTION_FEE"] = _TRANSACTION_FEE;
				}
					 
				if (_ETC_PLSelectFlag)
				{
					Criteria += " AND ETC_PL = @ETC_PL";
					QueryParameters["@ETC_PL"] = _ETC_PL;
				}
					 
				if (_TOTAL_ACCOUNT_PLSelectFlag)
				{
					Criteria += " AND TOTAL_ACCOUNT_PL = @TOTAL_ACCOUNT_PL";
					QueryParameters["@TOTAL_ACCOUNT_PL"] = _TOTAL_ACCOUNT_PL;
				}
					 
				if (_DAILY_EVAL_PLSelectFlag)
				{
					Criteria += " AND DAILY_EVAL_PL = @DAILY_EVAL_PL";
					QueryParameters["@DAILY_EVAL_PL"] = _DAILY_EVAL_PL;
				}
					 
				if (_DAILY_TOTAL_PLSelectFlag)
				{
					Criteria += " AND DAILY_TOTAL_PL = @DAILY_TOTAL_PL";
					QueryParameters["@DAILY_TOTAL_PL"] = _DAILY_TOTAL_PL;
				}
				// The parameters are attached to the adapter's SelectCommand before Fill, exactly
				// as in Select.
				var Da = ConnectionManager.get_adapter(strQuery+Criteria);
				foreach (KeyValuePair<string, object> QueryParameter in QueryParameters)
				{
					AddParameter(Da.SelectCommand, QueryParameter.Key, QueryParameter.Value);
				}
                Da.Fill(SqlDT);

				// Each row overwrites all 23 fields. With several matches the fields end up
				// holding the last row in the table's order; with no match they keep their earlier
				// values.
				foreach (DataRow dr in SqlDT.Select())
				{
					
					// The fields are written directly rather than through the properties. No
					// PropertyChanged event fires, no flag changes, and a bound view is not told
					// about the load.
					_POSITION_ID			= Convert.ToString(dr[0]);
					
					
					_FP_MASTER_TYP			= Convert.ToInt32(dr[1]);
					
					
					_POSITION_DT			= Convert.ToString(dr[2]);
					
					
					_BOOK_CD			= Convert.ToString(dr[3]);
					
					
					_INSTRUMENT_ID			= Convert.ToString(dr[4]);
					
					
					_INSTRUMENT_QNT			= Convert.ToDouble(dr[5]);
					
					
					_EVAL_CURR			= Convert.ToString(dr[6]);
					
					
					_CURR_RATE			= Convert.ToDouble(dr[7]);
					
					
					_NOTIONAL_AMT			= Convert.ToDouble(dr[8]);
					
					
					_ACCOUNT_AMT			= Convert.ToDouble(dr[9]);
					
					
					_ACCOUNT_UNIT			= Convert.ToDouble(dr[10]);
					
					
					_ACCOUNT_INDEX			= Convert.ToDouble(dr[11]);
					
					
					_EVAL_AMT			= Convert.ToDouble(dr[12]);
					
					
					_EVAL_PRICE			= Convert.ToDouble(dr[13]);
					
					
					_EVAL_ACCOUNT_PL			= Convert.ToDouble(dr[14]);
					
					
					_TRADE_PROFIT			= Convert.ToDouble(dr[15]);
					
					
					_TRADE_LOSS			= Convert.ToDouble(dr[16]);
					
					
					_TRADE_TOTAL			= Convert.ToDouble(dr[17]);
					
					
					_TRANSACTION_FEE			= Convert.ToDouble(dr[18]);
					
					
					_ETC_PL			= Convert.ToDouble(dr[19]);
					
					
					_TOTAL_ACCOUNT_PL			= Convert.ToDouble(dr[20]);
					
					
					_DAILY_EVAL_PL			= Convert.ToDouble(dr[21]);
					
					
					_DAILY_TOTAL_PL			= Convert.ToDouble(dr[22]);
					
				}
				// Example: two matching rows return 2, and the fields hold the second row.
				return SqlDT.Rows.Count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}


		// ////////////////////////////////////////////////////////////////////
		// Insert
		public bool Insert()
		{
			try
			{
				// All 23 columns are inserted from the properties, including any never assigned.
				// Those go in as 0 for numbers, and null strings go in as empty strings through
				// AddParameter.
				string strQuery = "INSERT INTO LORVIVIO_FP_POSITION_TB ( POSITION_ID,FP_MASTER_TYP,POSITION_DT,BOOK_CD,INSTRUMENT_ID,INSTRUMENT_QNT,EVAL_CURR,CURR_RATE,NOTIONAL_AMT,ACCOUNT_AMT,ACCOUNT_UNIT,ACCOUNT_INDEX,EVAL_AMT,EVAL_PRICE,EVAL_ACCOUNT_PL,TRADE_PROFIT,TRADE_LOSS,TRADE_TOTAL,TRANSACTION_FEE,ETC_PL,TOTAL_ACCOUNT_PL,DAILY_EVAL_PL,DAILY_TOTAL_PL ) VALUES ( @POSITION_ID,@FP_MASTER_TYP,@POSITION_DT,@BOOK_CD,@INSTRUMENT_ID,@INSTRUMENT_QNT,@EVAL_CURR,@CURR_RATE,@NOTIONAL_AMT,@ACCOUNT_AMT,@ACCOUNT_UNIT,@ACCOUNT_INDEX,@EVAL_AMT,@EVAL_PRICE,@EVAL_ACCOUNT_PL,@TRADE_PROFIT,@TRADE_LOSS,@TRADE_TOTAL,@TRANSACTION_FEE,@ETC_PL,@TOTAL_ACCOUNT_PL,@DAILY_EVAL_PL,@DAILY_TOTAL_PL ) ";

                // ConnectionManager.get_dbcommand supplies the command that is filled and executed
                // here.
                var cmd = ConnectionManager.get_dbcommand(strQuery);

				// Each name matches a placeholder in strQuery, and the parameters are added in
				// column-list order.
				AddParameter(cmd, "@POSITION_ID", POSITION_ID);
				AddParameter(cmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
				AddParameter(cmd, "@POSITION_DT", POSITION_DT);
				AddParameter(cmd, "@BOOK_CD", BOOK_CD);
				AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(cmd, "@INSTRUMENT_QNT", INSTRUMENT_QNT);
				AddParameter(cmd, "@EVAL_CURR", EVAL_CURR);
				AddParameter(cmd, "@CURR_RATE", CURR_RATE);
				AddParameter(cmd, "@NOTIONAL_AMT", NOTIONAL_AMT);
				AddParameter(cmd, "@ACCOUNT_AMT", ACCOUNT_AMT);
				AddParameter(cmd, "@ACCOUNT_UNIT", ACCOUNT_UNIT);
				AddParameter(cmd, "@ACCOUNT_INDEX", ACCOUNT_INDEX);
				AddParameter(cmd, "@EVAL_AMT", EVAL_AMT);
				AddParameter(cmd, "@EVAL_PRICE", EVAL_PRICE);
				AddParameter(cmd, "@EVAL_ACCOUNT_PL", EVAL_ACCOUNT_PL);
				AddParameter(cmd, "@TRADE_PROFIT", TRADE_PROFIT);
				AddParameter(cmd, "@TRADE_LOSS", TRADE_LOSS);
				AddParameter(cmd, "@TRADE_TOTAL", TRADE_TOTAL);
				AddParameter(cmd, "@TRANSACTION_FEE", TRANSACTION_FEE);
				AddParameter(cmd, "@ETC_PL", ETC_PL);
				AddParameter(cmd, "@TOTAL_ACCOUNT_PL", TOTAL_ACCOUNT_PL);
				AddParameter(cmd, "@DAILY_EVAL_PL", DAILY_EVAL_PL);
				AddParameter(cmd, "@DAILY_TOTAL_PL", DAILY_TOTAL_PL);

                // The row count from ExecuteNonQuery is discarded. The method returns true
                // whenever no exception is thrown.
                cmd.ExecuteNonQuery();
                return true;
            }
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}

		// ////////////////////////////////////////////////////////////////////
		// InsertFromText
		/// <summary>
		/// Insert From Text
		/// </summary>
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
                // Split keeps empty fields, so "a,,b" gives three entries. A line with fewer than
                // 23 fields throws at the first missing index, and any fields after index 22 are
                // ignored.
                String[] args = line.Split(delimiter);


                // Values go through the property setters, so every filter flag ends up set and 23
                // PropertyChanged events fire before the insert.
                POSITION_ID	 = args[0];
                
                // Numbers are parsed with Convert, which follows the current culture's number
                // format. Text that does not parse throws FormatException before anything is
                // inserted, leaving the properties assigned so far in place.
                FP_MASTER_TYP	 = Convert.ToInt32(args[1]) ;
                
                POSITION_DT	 = args[2];
                
                BOOK_CD	 = args[3];
                
                INSTRUMENT_ID	 = args[4];
                
                INSTRUMENT_QNT	 = Convert.ToDouble(args[5]) ;
                
                EVAL_CURR	 = args[6];
                
                CURR_RATE	 = Convert.ToDouble(args[7]) ;
                
                NOTIONAL_AMT	 = Convert.ToDouble(args[8]) ;
                
                ACCOUNT_AMT	 = Convert.ToDouble(args[9]) ;
                
                ACCOUNT_UNIT	 = Convert.ToDouble(args[10]) ;
                
                ACCOUNT_INDEX	 = Convert.ToDouble(args[11]) ;
                
                EVAL_AMT	 = Convert.ToDouble(args[12]) ;
                
                EVAL_PRICE	 = Convert.ToDouble(args[13]) ;
                
                EVAL_ACCOUNT_PL	 = Convert.ToDouble(args[14]) ;
                
                TRADE_PROFIT	 = Convert.ToDouble(args[15]) ;
                
                TRADE_LOSS	 = Convert.ToDouble(args[16]) ;
                
                TRADE_TOTAL	 = Convert.ToDouble(args[17]) ;
                
                TRANSACTION_FEE	 = Convert.ToDouble(args[18]) ;
                
                ETC_PL	 = Convert.ToDouble(args[19]) ;
                
                TOTAL_ACCOUNT_PL	 = Convert.ToDouble(args[20]) ;
                
                DAILY_EVAL_PL	 = Convert.ToDouble(args[21]) ;
                
                DAILY_TOTAL_PL	 = Convert.ToDouble(args[22]) ;
            

				// Insert writes the values just assigned. If it throws, this instance keeps the
				// parsed values.
				Insert();
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}

		

		// ////////////////////////////////////////////////////////////////////
		// Update
		public int Update()
		{
			try
			{
				// The row is found by POSITION_ID, POSITION_DT and INSTRUMENT_ID, as in
				// UpdateCalculatedPosition, and all 23 columns are set to the current values. The
				// result is the number of rows found.
				string strQuery = "UPDATE LORVIVIO_FP_POSITION_TB SET POSITION_ID = @POSITION_ID,FP_MASTER_TYP = @FP_MASTER_TYP,POSITION_DT = @POSITION_DT,BOOK_CD = @BOOK_CD,INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_QNT = @INSTRUMENT_QNT,EVAL_CURR = @EVAL_CURR,CURR_RATE = @CURR_RATE,NOTIONAL_AMT = @NOTIONAL_AMT,ACCOUNT_AMT = @ACCOUNT_AMT,ACCOUNT_UNIT = @ACCOUNT_UNIT,ACCOUNT_INDEX = @ACCOUNT_INDEX,EVAL_AMT = @EVAL_AMT,EVAL_PRICE = @EVAL_PRICE,EVAL_ACCOUNT_PL = @EVAL_ACCOUNT_PL,TRADE_PROFIT = @TRADE_PROFIT,TRADE_LOSS = @TRADE_LOSS,TRADE_TOTAL = @TRADE_TOTAL,TRANSACTION_FEE = @TRANSACTION_FEE,ETC_PL = @ETC_PL,TOTAL_ACCOUNT_PL = @TOTAL_ACCOUNT_PL,DAILY_EVAL_PL = @DAILY_EVAL_PL,DAILY_TOTAL_PL = @DAILY_TOTAL_PL WHERE POSITION_ID = @POSITION_ID AND POSITION_DT = @POSITION_DT AND INSTRUMENT_ID = @INSTRUMENT_ID  ";

                // The key columns also appear in the SET list and receive the same values, so the
                // located row keeps its key.
                var cmd = ConnectionManager.get_dbcommand(strQuery);

				AddParameter(cmd, "@POSITION_ID", POSITION_ID);
				AddParameter(cmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
				AddParameter(cmd, "@POSITION_DT", POSITION_DT);
				AddParameter(cmd, "@BOOK_CD", BOOK_CD);
				AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(cmd, "@INSTRUMENT_QNT", INSTRUMENT_QNT);
				AddParameter(cmd, "@EVAL_CURR", EVAL_CURR);
				AddParameter(cmd, "@CURR_RATE", CURR_RATE);
				AddParameter(cmd, "@NOTIONAL_AMT", NOTIONAL_AMT);
				AddParameter(cmd, "@ACCOUNT_AMT", ACCOUNT_AMT);
				AddParameter(cmd, "@ACCOUNT_UNIT", ACCOUNT_UNIT);
				AddParameter(cmd, "@ACCOUNT_INDEX", ACCOUNT_INDEX);
				AddParameter(cmd, "@EVAL_AMT", EVAL_AMT);
				AddParameter(cmd, "@EVAL_PRICE", EVAL_PRICE);
				AddParameter(cmd, "@EVAL_ACCOUNT_PL", EVAL_ACCOUNT_PL);
				AddParameter(cmd, "@TRADE_PROFIT", TRADE_PROFIT);
				AddParameter(cmd, "@TRADE_LOSS", TRADE_LOSS);
				AddParameter(cmd, "@TRADE_TOTAL", TRADE_TOTAL);
				AddParameter(cmd, "@TRANSACTION_FEE", TRANSACTION_FEE);
				AddParameter(cmd, "@ETC_PL", ETC_PL);
				AddParameter(cmd, "@TOTAL_ACCOUNT_PL", TOTAL_ACCOUNT_PL);
				AddParameter(cmd, "@DAILY_EVAL_PL", DAILY_EVAL_PL);
				AddParameter(cmd, "@DAILY_TOTAL_PL", DAILY_TOTAL_PL);

                // The count comes from ExecuteNonQuery. A result of 0 means no row had those three
                // key values, and nothing is inserted in its place.
                return cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}

		// ////////////////////////////////////////////////////////////////////
		// Delete
		public bool Delete()
		{
			try
			{
				// All 23 columns must equal the current values, so only rows identical to this
				// object in every column are removed, and duplicates of it all go together.
				string strQuery = "DELETE FROM LORVIVIO_FP_POSITION_TB WHERE POSITION_ID = @POSITION_ID AND FP_MASTER_TYP = @FP_MASTER_TYP AND POSITION_DT = @POSITION_DT AND BOOK_CD = @BOOK_CD AND INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_QNT = @INSTRUMENT_QNT AND EVAL_CURR = @EVAL_CURR AND CURR_RATE = @CURR_RATE AND NOTIONAL_AMT = @NOTIONAL_AMT AND ACCOUNT_AMT = @ACCOUNT_AMT AND ACCOUNT_UNIT = @ACCOUNT_UNIT AND ACCOUNT_INDEX = @ACCOUNT_INDEX AND EVAL_AMT = @EVAL_AMT AND EVAL_PRICE = @EVAL_PRICE AND EVAL_ACCOUNT_PL = @EVAL_ACCOUNT_PL AND TRADE_PROFIT = @TRADE_PROFIT AND TRADE_LOSS = @TRADE_LOSS AND TRADE_TOTAL = @TRADE_TOTAL AND TRANSACTION_FEE = @TRANSACTION_FEE AND ETC_PL = @ETC_PL AND TOTAL_ACCOUNT_PL = @TOTAL_ACCOUNT_PL AND DAILY_EVAL_PL = @DAILY_EVAL_PL AND DAILY_TOTAL_PL = @DAILY_TOTAL_PL  ";

                var cmd = ConnectionManager.get_dbcommand(strQuery);

				AddParameter(cmd, "@POSITION_ID", POSITION_ID);
				AddParameter(cmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
				AddParameter(cmd, "@POSITION_DT", POSITION_DT);
				AddParameter(cmd, "@BOOK_CD", BOOK_CD);
				AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(cmd, "@INSTRUMENT_QNT", INSTRUMENT_QNT);
				AddParameter(cmd, "@EVAL_CURR", EVAL_CURR);
				AddParameter(cmd, "@CURR_RATE", CURR_RATE);
				AddParameter(cmd, "@NOTIONAL_AMT", NOTIONAL_AMT);
				AddParameter(cmd, "@ACCOUNT_AMT", ACCOUNT_AMT);
				AddParameter(cmd, "@ACCOUNT_UNIT", ACCOUNT_UNIT);
				AddParameter(cmd, "@ACCOUNT_INDEX", ACCOUNT_INDEX);
				AddParameter(cmd, "@EVAL_AMT", EVAL_AMT);
				AddParameter(cmd, "@EVAL_PRICE", EVAL_PRICE);
				AddParameter(cmd, "@EVAL_ACCOUNT_PL", EVAL_ACCOUNT_PL);
				AddParameter(cmd, "@TRADE_PROFIT", TRADE_PROFIT);
				AddParameter(cmd, "@TRADE_LOSS", TRADE_LOSS);
				AddParameter(cmd, "@TRADE_TOTAL", TRADE_TOTAL);
				AddParameter(cmd, "@TRANSACTION_FEE", TRANSACTION_FEE);
				AddParameter(cmd, "@ETC_PL", ETC_PL);
				AddParameter(cmd, "@TOTAL_ACCOUNT_PL", TOTAL_ACCOUNT_PL);
				AddParameter(cmd, "@DAILY_EVAL_PL", DAILY_EVAL_PL);
				AddParameter(cmd, "@DAILY_TOTAL_PL", DAILY_TOTAL_PL);

                // Returns true whether no row or many rows were deleted.
                cmd.ExecuteNonQuery();
                return true;
            }
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}


        // ////////////////////////////////////////////////////////////////////
        // TableClear
        public static void TableClear()
        {
            try
            {
                // Removes every row but keeps the table and its columns, unlike TableDelete.
                string strQuery = "DELETE FROM LORVIVIO_FP_POSITION_TB ";

                var cmd = ConnectionManager.get_dbcommand(strQuery);
                // The number of deleted rows is not returned to the caller.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }


        // ////////////////////////////////////////////////////////////////////
        // Create
        public static clsLORVIVIO_FP_POSITION_TB Create(DataRow dr)
		{
			// Builds a new instance from a DataRow whose columns follow Select's order. Columns
			// are read by position, not by name, so a row from a differently ordered query fills
			// the wrong fields.
			try
			{
				// The new instance has no filter flags set, so calling Select on it returns the
				// whole table until a property is assigned.
				clsLORVIVIO_FP_POSITION_TB MyTable = new clsLORVIVIO_FP_POSITION_TB();
				
				// Direct field writes raise no PropertyChanged events, which is expected since the
				// new instance has no subscribers yet.
				MyTable._POSITION_ID	 = Convert.ToString(dr[0]);
				
				MyTable._FP_MASTER_TYP	 = Convert.ToInt32(dr[1]);
				
				MyTable._POSITION_DT	 = Convert.ToString(dr[2]);
				
				MyTable._BOOK_CD	 = Convert.ToString(dr[3]);
				
				MyTable._INSTRUMENT_ID	 = Convert.ToString(dr[4]);
				
				MyTable._INSTRUMENT_QNT	 = Convert.ToDouble(dr[5]);
				
				MyTable._EVAL_CURR	 = Convert.ToString(dr[6]);
				
				MyTable._CURR_RATE	 = Convert.ToDouble(dr[7]);
				
				MyTable._NOTIONAL_AMT	 = Convert.ToDouble(dr[8]);
				
				MyTable._ACCOUNT_AMT	 = Convert.ToDouble(dr[9]);
				
				MyTable._ACCOUNT_UNIT	 = Convert.ToDouble(dr[10]);
				
				MyTable._ACCOUNT_INDEX	 = Convert.ToDouble(dr[11]);
				
				MyTable._EVAL_AMT	 = Convert.ToDouble(dr[12]);
				
				MyTable._EVAL_PRICE	 = Convert.ToDouble(dr[13]);
				
				MyTable._EVAL_ACCOUNT_PL	 = Convert.ToDouble(dr[14]);
				
				MyTable._TRADE_PROFIT	 = Convert.ToDouble(dr[15]);
				
				MyTable._TRADE_LOSS	 = Convert.ToDouble(dr[16]);
				
				MyTable._TRADE_TOTAL	 = Convert.ToDouble(dr[17]);
				
				MyTable._TRANSACTION_FEE	 = Convert.ToDouble(dr[18]);
				
				MyTable._ETC_PL	 = Convert.ToDouble(dr[19]);
				
				MyTable._TOTAL_ACCOUNT_PL	 = Convert.ToDouble(dr[20]);
				
				MyTable._DAILY_EVAL_PL	 = Convert.ToDouble(dr[21]);
				
				MyTable._DAILY_TOTAL_PL	 = Convert.ToDouble(dr[22]);

                return MyTable;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}

		// ////////////////////////////////////////////////////////////////////
		// Clone
		public clsLORVIVIO_FP_POSITION_TB Clone()
		{
			// Copies the 23 column values into a new instance but not the filter flags or event
			// subscribers, so the copy starts with an unfiltered Select and no handlers. String
			// fields share references, which is harmless because strings cannot be changed.
			try
			{
				clsLORVIVIO_FP_POSITION_TB MyTable = new clsLORVIVIO_FP_POSITION_TB();
				
				MyTable._POSITION_ID = _POSITION_ID;
				
				MyTable._FP_MASTER_TYP = _FP_MASTER_TYP;
				
				MyTable._POSITION_DT = _POSITION_DT;
				
				MyTable._BOOK_CD = _BOOK_CD;
				
				MyTable._INSTRUMENT_ID = _INSTRUMENT_ID;
				
				MyTable._INSTRUMENT_QNT = _INSTRUMENT_QNT;
				
				MyTable._EVAL_CURR = _EVAL_CURR;
				
				MyTable._CURR_RATE = _CURR_RATE;
				
				MyTable._NOTIONAL_AMT = _NOTIONAL_AMT;
				
				MyTable._ACCOUNT_AMT = _ACCOUNT_AMT;
				
				MyTable._ACCOUNT_UNIT = _ACCOUNT_UNIT;
				
				MyTable._ACCOUNT_INDEX = _ACCOUNT_INDEX;
				
				MyTable._EVAL_AMT = _EVAL_AMT;
				
				MyTable._EVAL_PRICE = _EVAL_PRICE;
				
				MyTable._EVAL_ACCOUNT_PL = _EVAL_ACCOUNT_PL;
				
				MyTable._TRADE_PROFIT = _TRADE_PROFIT;
				
				MyTable._TRADE_LOSS = _TRADE_LOSS;
				
				MyTable._TRADE_TOTAL = _TRADE_TOTAL;
				
				MyTable._TRANSACTION_FEE = _TRANSACTION_FEE;
				
				MyTable._ETC_PL = _ETC_PL;
				
				MyTable._TOTAL_ACCOUNT_PL = _TOTAL_ACCOUNT_PL;
				
				MyTable._DAILY_EVAL_PL = _DAILY_EVAL_PL;
				
				MyTable._DAILY_TOTAL_PL = _DAILY_TOTAL_PL;

                return MyTable;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}
		
		
		// ////////////////////////////////////////////////////////////////////
		public static int TableCreate()
		{
			try
			{
				// Sizes declared here are 20 characters for POSITION_ID, 8 for POSITION_DT, 12 for
				// BOOK_CD and INSTRUMENT_ID, and 3 for EVAL_CURR. The property setters accept
				// strings of any length.
				string strQuery = "CREATE TABLE LORVIVIO_FP_POSITION_TB (  POSITION_ID NChar(20),  FP_MASTER_TYP Int,  POSITION_DT NChar(8),  BOOK_CD NVarChar(12),  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_QNT Float,  EVAL_CURR NChar(3),  CURR_RATE Float,  NOTIONAL_AMT Float,  ACCOUNT_AMT Float,  ACCOUNT_UNIT Float,  ACCOUNT_INDEX Float,  EVAL_AMT Float,  EVAL_PRICE Float,  EVAL_ACCOUNT_PL Float,  TRADE_PROFIT Float,  TRADE_LOSS Float,  TRADE_TOTAL Float,  TRANSACTION_FEE Float,  ETC_PL Float,  TOTAL_ACCOUNT_PL Float,  DAILY_EVAL_PL Float,  DAILY_TOTAL_PL Float ) ";

                var cmd = ConnectionManager.get_dbcommand(strQuery);
                // Returns the value from ExecuteNonQuery. The table name is fixed, so any database
                // error, such as one raised for an existing table, surfaces as an Exception
                // carrying the database's message.
                return cmd.ExecuteNonQuery();
            }
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}
        // MariaDB 호환
        public static int TableCreate_MariaDB()
        {
            try
            {
                // Differs from TableCreate only in declaring POSITION_ID, POSITION_DT and
                // EVAL_CURR as Char rather than NChar. The other 20 column definitions are the
                // same.
                string strQuery = "CREATE TABLE LORVIVIO_FP_POSITION_TB (  POSITION_ID Char(20),  FP_MASTER_TYP Int,  POSITION_DT Char(8),  BOOK_CD NVarChar(12),  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_QNT Float,  EVAL_CURR Char(3),  CURR_RATE Float,  NOTIONAL_AMT Float,  ACCOUNT_AMT Float,  ACCOUNT_UNIT Float,  ACCOUNT_INDEX Float,  EVAL_AMT Float,  EVAL_PRICE Float,  EVAL_ACCOUNT_PL Float,  TRADE_PROFIT Float,  TRADE_LOSS Float,  TRADE_TOTAL Float,  TRANSACTION_FEE Float,  ETC_PL Float,  TOTAL_ACCOUNT_PL Float,  DAILY_EVAL_PL Float,  DAILY_TOTAL_PL Float ) ";

                var cmd = ConnectionManager.get_dbcommand(strQuery);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public static int TableDelete()
		{
			try
			{
				// Drops the table together with its rows. TableCreate or TableCreate_MariaDB has
				// to run again before the other queries here can work on it.
				string strQuery = "DROP TABLE LORVIVIO_FP_POSITION_TB";

                var cmd = ConnectionManager.get_dbcommand(strQuery);
                return cmd.ExecuteNonQuery();
            }
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
		}

        /// <summary>
        /// Every query method in this class uses this helper. It works through IDbCommand, so the
        /// same code serves whatever command type ConnectionManager returns.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // Only a null reference is replaced, so a null string is sent as "". Ints and doubles
            // arrive boxed and are never null.
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        // Book 변경 업데이트 (Ownposition에서)
        public int UpdateBookChange()
        {
            try
            {
                // Changes BOOK_CD on every row with this INSTRUMENT_ID, across all POSITION_ID and
                // POSITION_DT values. It returns that row count, which is 0 when nothing matches.
                string strQuery = "UPDATE LORVIVIO_FP_POSITION_TB SET BOOK_CD = @BOOK_CD WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                var connection = ConnectionManager.get_dbcommand(strQuery);

                AddParameter(connection, "@BOOK_CD", BOOK_CD);
                AddParameter(connection, "@INSTRUMENT_ID", INSTRUMENT_ID);

                return connection.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        // 업데이트 계산된 Position
        public int UpdateCalculatedPosition()
        {

            try
            {
                // Writes the 16 computed columns of the row found by POSITION_ID, POSITION_DT and
                // INSTRUMENT_ID. FP_MASTER_TYP, BOOK_CD, EVAL_CURR, ACCOUNT_INDEX and the three
                // keys keep their stored values.
                string strQuery = "UPDATE LORVIVIO_FP_POSITION_TB SET INSTRUMENT_QNT = @INSTRUMENT_QNT, CURR_RATE = @CURR_RATE , NOTIONAL_AMT = @NOTIONAL_AMT , ACCOUNT_AMT = @ACCOUNT_AMT , ACCOUNT_UNIT = @ACCOUNT_UNIT,EVAL_AMT = @EVAL_AMT ,EVAL_PRICE = @EVAL_PRICE , EVAL_ACCOUNT_PL = @EVAL_ACCOUNT_PL, TRADE_PROFIT = @TRADE_PROFIT, TRADE_LOSS = @TRADE_LOSS,TRADE_TOTAL = @TRADE_TOTAL,TRANSACTION_FEE = @TRANSACTION_FEE,ETC_PL = @ETC_PL,TOTAL_ACCOUNT_PL = @TOTAL_ACCOUNT_PL,DAILY_EVAL_PL = @DAILY_EVAL_PL,DAILY_TOTAL_PL = @DAILY_TOTAL_PL WHERE POSITION_ID = @POSITION_ID AND POSITION_DT = @POSITION_DT AND INSTRUMENT_ID = @INSTRUMENT_ID ";

                var connection = ConnectionManager.get_dbcommand(strQuery);

                // Only the 19 placeholders in strQuery get parameters, so whatever BOOK_CD,
                // EVAL_CURR and the other skipped properties hold has no effect here.
                AddParameter(connection, "@POSITION_ID", POSITION_ID);
                AddParameter(connection, "@POSITION_DT", POSITION_DT);
                AddParameter(connection, "@INSTRUMENT_ID", INSTRUMENT_ID);

                AddParameter(connection, "@INSTRUMENT_QNT", INSTRUMENT_QNT);

                AddParameter(connection, "@CURR_RATE", CURR_RATE);


                AddParameter(connection, "@NOTIONAL_AMT", NOTIONAL_AMT);
                AddParameter(connection, "@ACCOUNT_AMT", ACCOUNT_AMT);
                AddParameter(connection, "@ACCOUNT_UNIT", ACCOUNT_UNIT);

                AddParameter(connection, "@EVAL_AMT", EVAL_AMT);
                AddParameter(connection, "@EVAL_PRICE", EVAL_PRICE);
                AddParameter(connection, "@EVAL_ACCOUNT_PL", EVAL_ACCOUNT_PL);
                AddParameter(connection, "@TRADE_PROFIT", TRADE_PROFIT);
                AddParameter(connection, "@TRADE_LOSS", TRADE_LOSS);
                AddParameter(connection, "@TRADE_TOTAL", TRADE_TOTAL);
                AddParameter(connection, "@TRANSACTION_FEE", TRANSACTION_FEE);
                AddParameter(connection, "@ETC_PL", ETC_PL);
                AddParameter(connection, "@TOTAL_ACCOUNT_PL", TOTAL_ACCOUNT_PL);
                AddParameter(connection, "@DAILY_EVAL_PL", DAILY_EVAL_PL);
                AddParameter(connection, "@DAILY_TOTAL_PL", DAILY_TOTAL_PL);

                // Returns the affected row count. A result of 0 means no row had that key, and no
                // row is created.
                return connection.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        // 날짜에 의한 삭제
        public bool DeleteDate()
        {
            try
            {
                // Removes every row with this object's POSITION_DT, whatever its instrument or
                // position, and returns true even when none matched.
                string strQuery = "DELETE FROM LORVIVIO_FP_POSITION_TB WHERE POSITION_DT = @POSITION_DT ";

                var connection = ConnectionManager.get_dbcommand(strQuery);
                // The date is read from the POSITION_DT property, so that property must be
                // assigned first. A null is sent as an empty string.
                AddParameter(connection, "@POSITION_DT", POSITION_DT);
                connection.ExecuteNonQuery();
                

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }


        // 포지션 종목에 의한 삭제
        public bool DeleteInst(string instID)
        {
            try
            {
                // Uses the instID argument, not this object's INSTRUMENT_ID property, and deletes
                // that instrument's rows for every date.
                string strQuery = "DELETE FROM LORVIVIO_FP_POSITION_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                var connection = ConnectionManager.get_dbcommand(strQuery);
                AddParameter(connection, "@INSTRUMENT_ID", instID);
                connection.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }


        // 날짜와 포지션 종목에 의한 삭제
        public bool DeleteInstDate(string positionDateStr, string instID)
        {
            try
            {
                // Both values come from the arguments, not from this object's properties. Only
                // rows matching the date and the instrument together are removed, and the result
                // is true whether or not any were.
                string strQuery = "DELETE FROM LORVIVIO_FP_POSITION_TB WHERE POSITION_DT = @POSITION_DT AND INSTRUMENT_ID = @INSTRUMENT_ID ";

                var cmd = ConnectionManager.get_dbcommand(strQuery);
                AddParameter(cmd, "@POSITION_DT", positionDateStr);
                AddParameter(cmd, "@INSTRUMENT_ID", instID);

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

    }
}

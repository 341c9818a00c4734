/*
 * Maps rows of the HDAT_SCENARIO_GEN_RESULT_TB table, with 22 columns, onto one object and runs
 * parameterized SQL through commands and adapters obtained from ConnectionManager. Each property
 * setter marks its column as chosen, and Select and SelectOwn turn exactly the chosen columns into
 * equality conditions, so one instance serves both as a search filter and as a record. SelectOwn,
 * Create, Insert and a successful Update store a Clone as a snapshot, which Update uses to find
 * the stored row before overwriting it with current values. Static methods create, empty or drop
 * the table itself. The data, table, Create and Clone methods catch any exception and throw a new
 * Exception carrying only its message.
 */
namespace DatabaseLayer
{
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

    /// <summary>
    /// This is HDAT_SCENARIO_GEN_RESULT_TB Class.
    /// </summary>
    public class clsHDAT_SCENARIO_GEN_RESULT_TB : INotifyPropertyChanged
    {

    #region member variable
        /// <summary>
        /// Holds the combined PropertyChanged handlers; only the event's add and remove accessors
        /// replace it, and RaisePropertyChangedEvent reads it.
        /// </summary>
        private PropertyChangedEventHandler m = null;
        /// <summary>
        /// One flag per column. A property setter turns its flag on and nothing in this class turns
        /// it off again, so once a column has been assigned it stays in every later Select and
        /// SelectOwn filter. Direct writes to backing fields, as SelectOwn, Create and Clone make,
        /// leave the flags untouched.
        /// </summary>
        private bool _SCENARIO_IDSelectFlag = false;
        private bool _REF_DTSelectFlag = false;
        private bool _REF_DT_NUMSelectFlag = false;
        private bool _GRID_DTSelectFlag = false;
        private bool _GRID_DT_NUMSelectFlag = false;
        private bool _FRACSelectFlag = false;
        private bool _SEQSelectFlag = false;
        private bool _UNDER_NMSelectFlag = false;
        private bool _UNDER_TYPSelectFlag = false;
        private bool _MODEL_TYPSelectFlag = false;
        private bool _VALUE1SelectFlag = false;
        private bool _VALUE2SelectFlag = false;
        private bool _VALUE3SelectFlag = false;
        private bool _VALUE4SelectFlag = false;
        private bool _VALUE5SelectFlag = false;
        private bool _VALUE6SelectFlag = false;
        private bool _VALUE7SelectFlag = false;
        private bool _VALUE8SelectFlag = false;
        private bool _VALUE9SelectFlag = false;
        private bool _VALUE10SelectFlag = false;
        private bool _GEN_TYPESelectFlag = false;
        private bool _CALCULATED_TIMESelectFlag = false;
        // Values as last read from or written to the table; Update finds the stored row by them.
        private clsHDAT_SCENARIO_GEN_RESULT_TB _original;
    #endregion

	
		#region property
		public static System.Data.SqlClient.SqlConnection SqlConnection_{ get; set; }
		public static System.Data.SqlClient.SqlTransaction SqlTransaction_{ get; set; }
        #endregion
	/// <summary>
	/// Starts as null until assigned; Insert then writes an empty string for it, because
	/// AddParameter replaces null with string.Empty.
	/// </summary>
	private string _SCENARIO_ID;
		public string SCENARIO_ID
		{
			
			get
			{ 
				return _SCENARIO_ID; 
			}
			set
			{
				// The flag is set even when the new value is null or equal to the old one; a null
				// filter value is sent as an empty string, so it matches '' rather than NULL.
				_SCENARIO_IDSelectFlag = true;
				_SCENARIO_ID = value;
				RaisePropertyChangedEvent("SCENARIO_ID");
			}
		}
		private string _REF_DT;
		public string REF_DT
		{
			
			get
			{ 
				return _REF_DT; 
			}
			set
			{
				_REF_DTSelectFlag = true;
				_REF_DT = value;
				RaisePropertyChangedEvent("REF_DT");
			}
		}
		/// <summary>
		/// Numeric fields start at 0 with their flags off; Insert still writes that 0 for any
		/// column never assigned, because AddRecordParameters ignores the flags.
		/// </summary>
		private int _REF_DT_NUM;
		public int REF_DT_NUM
		{
			
			get
			{ 
				return _REF_DT_NUM; 
			}
			set
			{
				_REF_DT_NUMSelectFlag = true;
				_REF_DT_NUM = value;
				RaisePropertyChangedEvent("REF_DT_NUM");
			}
		}
		private string _GRID_DT;
		public string GRID_DT
		{
			
			get
			{ 
				return _GRID_DT; 
			}
			set
			{
				_GRID_DTSelectFlag = true;
				_GRID_DT = value;
				RaisePropertyChangedEvent("GRID_DT");
			}
		}
		private int _GRID_DT_NUM;
		public int GRID_DT_NUM
		{
			
			get
			{ 
				return _GRID_DT_NUM; 
			}
			set
			{
				_GRID_DT_NUMSelectFlag = true;
				_GRID_DT_NUM = value;
				RaisePropertyChangedEvent("GRID_DT_NUM");
			}
		}
		/// <summary>
		/// As a filter this double is compared for exact equality, so a value computed as 0.1 +
		/// 0.2, which is 0.30000000000000004, does not match a stored 0.3.
		/// </summary>
		private double _FRAC;
		public double FRAC
		{
			
			get
			{ 
				return _FRAC; 
			}
			set
			{
				_FRACSelectFlag = true;
				_FRAC = value;
				RaisePropertyChangedEvent("FRAC");
			}
		}
		private int _SEQ;
		public int SEQ
		{
			
			get
			{ 
				return _SEQ; 
			}
			set
			{
				_SEQSelectFlag = true;
				_SEQ = value;
				RaisePropertyChangedEvent("SEQ");
			}
		}
		private string _UNDER_NM;
		public string UNDER_NM
		{
			
			get
			{ 
				return _UNDER_NM; 
			}
			set
			{
				_UNDER_NMSelectFlag = true;
				_UNDER_NM = value;
				RaisePropertyChangedEvent("UNDER_NM");
			}
		}
		private int _UNDER_TYP;
		public int UNDER_TYP
		{
			
			get
			{ 
				return _UNDER_TYP; 
			}
			set
			{
				_UNDER_TYPSelectFlag = true;
				_UNDER_TYP = value;
				RaisePropertyChangedEvent("UNDER_TYP");
			}
		}
		private int _MODEL_TYP;
		public int MODEL_TYP
		{
			
			get
			{ 
				return _MODEL_TYP; 
			}
			set
			{
				_MODEL_TYPSelectFlag = true;
				_MODEL_TYP = value;
				RaisePropertyChangedEvent("MODEL_TYP");
			}
		}
		private double _VALUE1;
		public double VALUE1
		{
			
			get
			{ 
				return _VALUE1; 
			}
			set
			{
				_VALUE1SelectFlag = true;
				_VALUE1 = value;
				RaisePropertyChangedEvent("VALUE1");
			}
		}
		private double _VALUE2;
		public double VALUE2
		{
			
			get
			{ 
				return _VALUE2; 
			}
			set
			{
				_VALUE2SelectFlag = true;
				_VALUE2 = value;
				RaisePropertyChangedEvent("VALUE2");
			}
		}
		private double _VALUE3;
		public double VALUE3
		{
			
			get
			{ 
				return _VALUE3; 
			}
			set
			{
				_VALUE3SelectFlag = true;
				_VALUE3 = value;
				RaisePropertyChangedEvent("VALUE3");
			}
		}
		private double _VALUE4;
		public double VALUE4
		{
			
			get
			{ 
				return _VALUE4; 
			}
			set
			{
				_VALUE4SelectFlag = true;
				_VALUE4 = value;
				RaisePropertyChangedEvent("VALUE4");
			}
		}
		private double _VALUE5;
		public double VALUE5
		{
			
			get
			{ 
				return _VALUE5; 
			}
			set
			{
				_VALUE5SelectFlag = true;
				_VALUE5 = value;
				RaisePropertyChangedEvent("VALUE5");
			}
		}
		private double _VALUE6;
		public double VALUE6
		{
			
			get
			{ 
				return _VALUE6; 
			}
			set
			{
				_VALUE6SelectFlag = true;
				_VALUE6 = value;
				RaisePropertyChangedEvent("VALUE6");
			}
		}
		private double _VALUE7;
		public double VALUE7
		{
			
			get
			{ 
				return _VALUE7; 
			}
			set
			{
				_VALUE7SelectFlag = true;
				_VALUE7 = value;
				RaisePropertyChangedEvent("VALUE7");
			}
		}
		private double _VALUE8;
		public double VALUE8
		{
			
			get
			{ 
				return _VALUE8; 
			}
			set
			{
				_VALUE8SelectFlag = true;
				_VALUE8 = value;
				RaisePropertyChangedEvent("VALUE8");
			}
		}
		private double _VALUE9;
		public double VALUE9
		{
			
			get
			{ 
				return _VALUE9; 
			}
			set
			{
				_VALUE9SelectFlag = true;
				_VALUE9 = value;
				RaisePropertyChangedEvent("VALUE9");
			}
		}
		private double _VALUE10;
		public double VALUE10
		{
			
			get
			{ 
				return _VALUE10; 
			}
			set
			{
				_VALUE10SelectFlag = true;
				_VALUE10 = value;
				RaisePropertyChangedEvent("VALUE10");
			}
		}
		private int _GEN_TYPE;
		public int GEN_TYPE
		{
			
			get
			{ 
				return _GEN_TYPE; 
			}
			set
			{
				_GEN_TYPESelectFlag = true;
				_GEN_TYPE = value;
				RaisePropertyChangedEvent("GEN_TYPE");
			}
		}
		/// <summary>
		/// Kept as plain text and compared as text when used as a filter; TableCreate sizes the
		/// column at 17 characters.
		/// </summary>
		private string _CALCULATED_TIME;
		public string CALCULATED_TIME
		{
			
			get
			{ 
				return _CALCULATED_TIME; 
			}
			set
			{
				_CALCULATED_TIMESelectFlag = true;
				_CALCULATED_TIME = value;
				RaisePropertyChangedEvent("CALCULATED_TIME");
			}
		}
    #region constructor
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public clsHDAT_SCENARIO_GEN_RESULT_TB()
        {
        }
        #endregion

        #region event
        /// <summary>
        /// Adds a handler without a lock: it combines the handler into a copy of the current list
        /// and publishes it with CompareExchange only if m still holds the list that was read; if
        /// another thread changed m in between, CompareExchange returns that newer list and the
        /// loop retries with it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                PropertyChangedEventHandler handler = m;
                PropertyChangedEventHandler x;
                do {
                    x = handler;
                    PropertyChangedEventHandler y = ((PropertyChangedEventHandler) (System.Delegate.Combine(x, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref m, y, x);
                }
                while ((handler != x));
            }
            // Mirrors add: Delegate.Remove builds the reduced list and CompareExchange publishes
            // it only over the unchanged original, retrying otherwise; removing a handler that was
            // never added leaves the list as it was.
            remove {
                PropertyChangedEventHandler handler = m;
                PropertyChangedEventHandler x;
                do {
                    x = handler;
            
                    PropertyChangedEventHandler y = ((PropertyChangedEventHandler) (System.Delegate.Remove(x, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref m, y, x);
                }
                while ((handler != x));
            }
        }

        /// <summary>
        /// Each setter calls this after storing the new value, so a handler that reads the property
        /// back sees the updated value.
        /// </summary>
        protected void RaisePropertyChangedEvent(String propertyName)
        {
            // Copying m to a local first means a handler removed on another thread after the null
            // check cannot make the call below hit a null delegate.
            PropertyChangedEventHandler handler = m;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		public string QuaryLog_ { get; set; }
		#endregion
        #region method
        /// <summary>
        /// Adds a named parameter to a command.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            // A null value becomes an empty string, so a command never gets a null parameter
            // value; for example, a null UNDER_NM is inserted as '' and searched for as ''. Ints
            // and doubles pass through boxed and unchanged.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Adds the parameters of the selected search conditions.
        /// </summary>
        private void AddSelectParameters(IDbCommand cmd)
        {
            // Must stay in step with the flag checks in Select and SelectOwn: each condition they
            // append names a parameter that has to be added here under the same flag, or the query
            // refers to an undeclared parameter.
            if (_SCENARIO_IDSelectFlag == true) AddParameter(cmd, "@SCENARIO_ID", _SCENARIO_ID);
            if (_REF_DTSelectFlag == true) AddParameter(cmd, "@REF_DT", _REF_DT);
            if (_REF_DT_NUMSelectFlag == true) AddParameter(cmd, "@REF_DT_NUM", _REF_DT_NUM);
            if (_GRID_DTSelectFlag == true) AddParameter(cmd, "@GRID_DT", _GRID_DT);
            if (_GRID_DT_NUMSelectFlag == true) AddParameter(cmd, "@GRID_DT_NUM", _GRID_DT_NUM);
            if (_FRACSelectFlag == true) AddParameter(cmd, "@FRAC", _FRAC);
            if (_SEQSelectFlag == true) AddParameter(cmd, "@SEQ", _SEQ);
            if (_UNDER_NMSelectFlag == true) AddParameter(cmd, "@UNDER_NM", _UNDER_NM);
            if (_UNDER_TYPSelectFlag == true) AddParameter(cmd, "@UNDER_TYP", _UNDER_TYP);
            if (_MODEL_TYPSelectFlag == true) AddParameter(cmd, "@MODEL_TYP", _MODEL_TYP);
            if (_VALUE1SelectFlag == true) AddParameter(cmd, "@VALUE1", _VALUE1);
            if (_VALUE2SelectFlag == true) AddParameter(cmd, "@VALUE2", _VALUE2);
            if (_VALUE3SelectFlag == true) AddParameter(cmd, "@VALUE3", _VALUE3);
            if (_VALUE4SelectFlag == true) AddParameter(cmd, "@VALUE4", _VALUE4);
            if (_VALUE5SelectFlag == true) AddParameter(cmd, "@VALUE5", _VALUE5);
            if (_VALUE6SelectFlag == true) AddParameter(cmd, "@VALUE6", _VALUE6);
            if (_VALUE7SelectFlag == true) AddParameter(cmd, "@VALUE7", _VALUE7);
            if (_VALUE8SelectFlag == true) AddParameter(cmd, "@VALUE8", _VALUE8);
            if (_VALUE9SelectFlag == true) AddParameter(cmd, "@VALUE9", _VALUE9);
            if (_VALUE10SelectFlag == true) AddParameter(cmd, "@VALUE10", _VALUE10);
            if (_GEN_TYPESelectFlag == true) AddParameter(cmd, "@GEN_TYPE", _GEN_TYPE);
            if (_CALCULATED_TIMESelectFlag == true) AddParameter(cmd, "@CALCULATED_TIME", _CALCULATED_TIME);
        }

        /// <summary>
        /// Adds the parameters of all columns.
        /// </summary>
        private void AddRecordParameters(IDbCommand cmd)
        {
            // Adds all 22 columns regardless of flags; Insert, Update and Delete depend on this
            // full set because their SQL names every one of these parameters.
            AddParameter(cmd, "@SCENARIO_ID", SCENARIO_ID);
            AddParameter(cmd, "@REF_DT", REF_DT);
            AddParameter(cmd, "@REF_DT_NUM", REF_DT_NUM);
            AddParameter(cmd, "@GRID_DT", GRID_DT);
            AddParameter(cmd, "@GRID_DT_NUM", GRID_DT_NUM);
            AddParameter(cmd, "@FRAC", FRAC);
            AddParameter(cmd, "@SEQ", SEQ);
            AddParameter(cmd, "@UNDER_NM", UNDER_NM);
            AddParameter(cmd, "@UNDER_TYP", UNDER_TYP);
            AddParameter(cmd, "@MODEL_TYP", MODEL_TYP);
            AddParameter(cmd, "@VALUE1", VALUE1);
            AddParameter(cmd, "@VALUE2", VALUE2);
            AddParameter(cmd, "@VALUE3", VALUE3);
            AddParameter(cmd, "@VALUE4", VALUE4);
            AddParameter(cmd, "@VALUE5", VALUE5);
            AddParameter(cmd, "@VALUE6", VALUE6);
            AddParameter(cmd, "@VALUE7", VALUE7);
            AddParameter(cmd, "@VALUE8", VALUE8);
            AddParameter(cmd, "@VALUE9", VALUE9);
            AddParameter(cmd, "@VALUE10", VALUE10);
            AddParameter(cmd, "@GEN_TYPE", GEN_TYPE);
            AddParameter(cmd, "@CALCULATED_TIME", CALCULATED_TIME);
        }

        /// <summary>
        /// Select Method.
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            string SQL = "";
            // Starting with an always-true condition lets every chosen column be appended as " AND
            // ..." without tracking whether it is the first; with no flag set the query returns
            // the whole table.
            string whereSQL = "WHERE 1=1";

            try
            {
                // The trailing space before the closing quote separates the table name from the
                // WHERE clause when the two strings are joined. For example, with only SCENARIO_ID
                // and SEQ assigned, the final text ends in "FROM HDAT_SCENARIO_GEN_RESULT_TB WHERE
                // 1=1 AND SCENARIO_ID = @SCENARIO_ID AND SEQ = @SEQ".
                SQL = "SELECT SCENARIO_ID,REF_DT,REF_DT_NUM,GRID_DT,GRID_DT_NUM,FRAC,SEQ,UNDER_NM,UNDER_TYP,MODEL_TYP,VALUE1,VALUE2,VALUE3,VALUE4,VALUE5,VALUE6,VALUE7,VALUE8,VALUE9,VALUE10,GEN_TYPE,CALCULATED_TIME FROM HDAT_SCENARIO_GEN_RESULT_TB ";
                
                if (_SCENARIO_IDSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND SCENARIO_ID = @SCENARIO_ID";
                }
                if (_REF_DTSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND REF_DT = @REF_DT";
                }
                if (_REF_DT_NUMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND REF_DT_NUM = @REF_DT_NUM";
                }
                if (_GRID_DTSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GRID_DT = @GRID_DT";
                }
                if (_GRID_DT_NUMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GRID_DT_NUM = @GRID_DT_NUM";
                }
                if (_FRACSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND FRAC = @FRAC";
                }
                if (_SEQSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND SEQ = @SEQ";
                }
                if (_UNDER_NMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND UNDER_NM = @UNDER_NM";
                }
                if (_UNDER_TYPSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND UNDER_TYP = @UNDER_TYP";
                }
                if (_MODEL_TYPSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND MODEL_TYP = @MODEL_TYP";
                }
                if (_VALUE1SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE1 = @VALUE1";
                }
                if (_VALUE2SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE2 = @VALUE2";
                }
                if (_VALUE3SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE3 = @VALUE3";
                }
                if (_VALUE4SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE4 = @VALUE4";
                }
                if (_VALUE5SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE5 = @VALUE5";
                }
                if (_VALUE6SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE6 = @VALUE6";
                }
                if (_VALUE7SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE7 = @VALUE7";
                }
                if (_VALUE8SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE8 = @VALUE8";
                }
                if (_VALUE9SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE9 = @VALUE9";
                }
                if (_VALUE10SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE10 = @VALUE10";
                }
                if (_GEN_TYPESelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GEN_TYPE = @GEN_TYPE";
                }
                if (_CALCULATED_TIMESelectFlag == true)
                {
                    whereSQL = whereSQL + " AND CALCULATED_TIME = @CALCULATED_TIME";
                }
                // The adapter receives only column names and parameter placeholders; the filter
                // values travel as parameters added on the next line, not as SQL text.
                DbDataAdapter da = ConnectionManager.get_adapter(SQL + whereSQL);
                // Parameters go onto the adapter's SelectCommand, which Fill executes; result
                // columns arrive in the order of the select list, the same order Create reads by
                // position.
                AddSelectParameters(da.SelectCommand);
                // With no match the returned table has no rows; it is returned as an empty table,
                // not null.
                da.Fill(dt);
            }
            catch(Exception ex)
            {
                // The new exception carries only the message text, so callers see the base
                // Exception type rather than the provider's own exception type.
                throw new Exception(ex.Message);
            }
            // The returned table is detached from this object; no method here writes changes made
            // to its rows back to the database.
            return dt;
        }

        /// <summary>
        /// Select Method.
        /// </summary>
        /// <returns>int</returns>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            string SQL = "";
            string whereSQL = "WHERE 1=1";
            int rowCount = 0;

            try
            {
                SQL = "SELECT SCENARIO_ID,REF_DT,REF_DT_NUM,GRID_DT,GRID_DT_NUM,FRAC,SEQ,UNDER_NM,UNDER_TYP,MODEL_TYP,VALUE1,VALUE2,VALUE3,VALUE4,VALUE5,VALUE6,VALUE7,VALUE8,VALUE9,VALUE10,GEN_TYPE,CALCULATED_TIME FROM HDAT_SCENARIO_GEN_RESULT_TB ";
                
                // Builds the same query as Select; a change to the conditions in either method
                // must be made in both and in AddSelectParameters.
                if (_SCENARIO_IDSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND SCENARIO_ID = @SCENARIO_ID";
                }
                if (_REF_DTSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND REF_DT = @REF_DT";
                }
                if (_REF_DT_NUMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND REF_DT_NUM = @REF_DT_NUM";
                }
                if (_GRID_DTSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GRID_DT = @GRID_DT";
                }
                if (_GRID_DT_NUMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GRID_DT_NUM = @GRID_DT_NUM";
                }
                if (_FRACSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND FRAC = @FRAC";
                }
                if (_SEQSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND SEQ = @SEQ";
                }
                if (_UNDER_NMSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND UNDER_NM = @UNDER_NM";
                }
                if (_UNDER_TYPSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND UNDER_TYP = @UNDER_TYP";
                }
                if (_MODEL_TYPSelectFlag == true)
                {
                    whereSQL = whereSQL + " AND MODEL_TYP = @MODEL_TYP";
                }
                if (_VALUE1SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE1 = @VALUE1";
                }
                if (_VALUE2SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE2 = @VALUE2";
                }
                if (_VALUE3SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE3 = @VALUE3";
                }
                if (_VALUE4SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE4 = @VALUE4";
                }
                if (_VALUE5SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE5 = @VALUE5";
                }
                if (_VALUE6SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE6 = @VALUE6";
                }
                if (_VALUE7SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE7 = @VALUE7";
                }
                if (_VALUE8SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE8 = @VALUE8";
                }
                if (_VALUE9SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE9 = @VALUE9";
                }
                if (_VALUE10SelectFlag == true)
                {
                    whereSQL = whereSQL + " AND VALUE10 = @VALUE10";
                }
                if (_GEN_TYPESelectFlag == true)
                {
                    whereSQL = whereSQL + " AND GEN_TYPE = @GEN_TYPE";
                }
                if (_CALCULATED_TIMESelectFlag == true)
                {
                    whereSQL = whereSQL + " AND CALCULATED_TIME = @CALCULATED_TIME";
                }
                DbDataAdapter da = ConnectionManager.get_adapter(SQL + whereSQL);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                // Each matching row is copied into the fields in turn, so with several matches the
                // object ends up holding the last row returned; with none, the fields and snapshot
                // stay as they were and 0 is returned. The query has no ORDER BY, so which row is
                // last depends on the database.
                foreach (DataRow dr in dt.Select())
                {
                    _SCENARIO_ID = Convert.ToString(dr[0]);
                    _REF_DT = Convert.ToString(dr[1]);
                    _REF_DT_NUM = Convert.ToInt32(dr[2]);
                    _GRID_DT = Convert.ToString(dr[3]);
                    _GRID_DT_NUM = Convert.ToInt32(dr[4]);
                    _FRAC = Convert.ToDouble(dr[5]);
                    _SEQ = Convert.ToInt32(dr[6]);
                    _UNDER_NM = Convert.ToString(dr[7]);
                    _UNDER_TYP = Convert.ToInt32(dr[8]);
                    _MODEL_TYP = Convert.ToInt32(dr[9]);
                    _VALUE1 = Convert.ToDouble(dr[10]);
                    _VALUE2 = Convert.ToDouble(dr[11]);
                    _VALUE3 = Convert.ToDouble(dr[12]);
                    _VALUE4 = Convert.ToDouble(dr[13]);
                    _VALUE5 = Convert.ToDouble(dr[14]);
                    _VALUE6 = Convert.ToDouble(dr[15]);
                    _VALUE7 = Convert.ToDouble(dr[16]);
                    _VALUE8 = Convert.ToDouble(dr[17]);
                    _VALUE9 = Convert.ToDouble(dr[18]);
                    _VALUE10 = Convert.ToDouble(dr[19]);
                    _GEN_TYPE = Convert.ToInt32(dr[20]);
                    _CALCULATED_TIME = Convert.ToString(dr[21]);
                    // Taking the snapshot here lets a following Update find this row by the values
                    // just read, even after properties are changed. The backing fields are written
                    // directly, so no PropertyChanged events are raised and no flags change.
                    _original = Clone();
                }
                // The count covers all matching rows, not only the one kept; a result above 1
                // means the object holds only the last of them.
                rowCount = dt.Rows.Count;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return rowCount;
        }



        /// <summary>
        /// Insert Method.
        /// </summary>
        /// <returns>bool</returns>
        public bool Insert()
        {
            try
            {
                string SQL;

                // Every column is written from the current values; the table as TableCreate
                // defines it has no key, so inserting the same values twice gives two identical
                // rows.
                SQL = "INSERT INTO HDAT_SCENARIO_GEN_RESULT_TB ( SCENARIO_ID,REF_DT,REF_DT_NUM,GRID_DT,GRID_DT_NUM,FRAC,SEQ,UNDER_NM,UNDER_TYP,MODEL_TYP,VALUE1,VALUE2,VALUE3,VALUE4,VALUE5,VALUE6,VALUE7,VALUE8,VALUE9,VALUE10,GEN_TYPE,CALCULATED_TIME ) VALUES ( @SCENARIO_ID,@REF_DT,@REF_DT_NUM,@GRID_DT,@GRID_DT_NUM,@FRAC,@SEQ,@UNDER_NM,@UNDER_TYP,@MODEL_TYP,@VALUE1,@VALUE2,@VALUE3,@VALUE4,@VALUE5,@VALUE6,@VALUE7,@VALUE8,@VALUE9,@VALUE10,@GEN_TYPE,@CALCULATED_TIME ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                AddRecordParameters(cmd);
                cmd.ExecuteNonQuery();
                // The snapshot taken after the insert succeeds makes a later Update on this object
                // target the row just written.
                _original = Clone();
                // Returns true whenever the statement ran; a failure arrives as an exception, not
                // as false.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Text line Insert Method.
        /// </summary>
        /// <param name="line"> : insert Record - delimited by delimiter </param>
        /// <returns>bool</returns>
        public bool InsertFromText(string line, char delimiter)
        {
            string[] Arr;

            try
            {
                // The line needs at least 22 fields; with fewer, an Arr index throws before Insert
                // runs, while extra fields are ignored. Split does not treat quotes specially, so
                // a delimiter inside a value shifts every later field.
                Arr = line.Split(delimiter);
                // Values go through the property setters, so each raises PropertyChanged and turns
                // on its select flag; after this call every column is part of any later Select or
                // SelectOwn filter on this instance. If a conversion fails partway, the fields
                // assigned before it keep their new values.
                SCENARIO_ID = Arr[0];
                REF_DT = Arr[1];
                REF_DT_NUM = Convert.ToInt32(Arr[2]);
                GRID_DT = Arr[3];
                GRID_DT_NUM = Convert.ToInt32(Arr[4]);
                FRAC = Convert.ToDouble(Arr[5]);
                SEQ = Convert.ToInt32(Arr[6]);
                UNDER_NM = Arr[7];
                UNDER_TYP = Convert.ToInt32(Arr[8]);
                MODEL_TYP = Convert.ToInt32(Arr[9]);
                VALUE1 = Convert.ToDouble(Arr[10]);
                VALUE2 = Convert.ToDouble(Arr[11]);
                VALUE3 = Convert.ToDouble(Arr[12]);
                VALUE4 = Convert.ToDouble(Arr[13]);
                VALUE5 = Convert.ToDouble(Arr[14]);
                VALUE6 = Convert.ToDouble(Arr[15]);
                VALUE7 = Convert.ToDouble(Arr[16]);
                VALUE8 = Convert.ToDouble(Arr[17]);
                VALUE9 = Convert.ToDouble(Arr[18]);
                VALUE10 = Convert.ToDouble(Arr[19]);
                GEN_TYPE = Convert.ToInt32(Arr[20]);
                // The last field is stored exactly as split, so any trailing characters the caller
                // left on the line become part of CALCULATED_TIME.
                CALCULATED_TIME = Arr[21];
                
                // Insert either returns true or throws, so reaching the next line means the row
                // was written and the snapshot was taken.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Update Method.
        /// </summary>
        /// <returns>int</returns>
        public int Update()
        {
            try
            {
                // Every WHERE term uses "=", so a row holding NULL in any column is never matched.
                // WHERE takes the values last read or written, or the current ones when none were.
                // The count returned is the number of rows the provider reports as affected.
                string SQL = "UPDATE HDAT_SCENARIO_GEN_RESULT_TB SET SCENARIO_ID = @SCENARIO_ID,REF_DT = @REF_DT,REF_DT_NUM = @REF_DT_NUM,GRID_DT = @GRID_DT,GRID_DT_NUM = @GRID_DT_NUM,FRAC = @FRAC,SEQ = @SEQ,UNDER_NM = @UNDER_NM,UNDER_TYP = @UNDER_TYP,MODEL_TYP = @MODEL_TYP,VALUE1 = @VALUE1,VALUE2 = @VALUE2,VALUE3 = @VALUE3,VALUE4 = @VALUE4,VALUE5 = @VALUE5,VALUE6 = @VALUE6,VALUE7 = @VALUE7,VALUE8 = @VALUE8,VALUE9 = @VALUE9,VALUE10 = @VALUE10,GEN_TYPE = @GEN_TYPE,CALCULATED_TIME = @CALCULATED_TIME WHERE SCENARIO_ID = @ORG_SCENARIO_ID AND REF_DT = @ORG_REF_DT AND REF_DT_NUM = @ORG_REF_DT_NUM AND GRID_DT = @ORG_GRID_DT AND GRID_DT_NUM = @ORG_GRID_DT_NUM AND FRAC = @ORG_FRAC AND SEQ = @ORG_SEQ AND UNDER_NM = @ORG_UNDER_NM AND UNDER_TYP = @ORG_UNDER_TYP AND MODEL_TYP = @ORG_MODEL_TYP AND VALUE1 = @ORG_VALUE1 AND VALUE2 = @ORG_VALUE2 AND VALUE3 = @ORG_VALUE3 AND VALUE4 = @ORG_VALUE4 AND VALUE5 = @ORG_VALUE5 AND VALUE6 = @ORG_VALUE6 AND VALUE7 = @ORG_VALUE7 AND VALUE8 = @ORG_VALUE8 AND VALUE9 = @ORG_VALUE9 AND VALUE10 = @ORG_VALUE10 AND GEN_TYPE = @ORG_GEN_TYPE AND CALCULATED_TIME = @ORG_CALCULATED_TIME  ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                // The SET values come from the current fields; the @ORG_ parameters added next
                // carry the snapshot values under distinct names, so old and new values are bound
                // separately.
                AddRecordParameters(cmd);
                // Example: SelectOwn reads a row with SEQ 3, then SEQ is set to 4; the WHERE
                // matches SEQ 3 from the snapshot and the row is rewritten with SEQ 4. On an
                // object never loaded or inserted, this uses the current values, so the statement
                // matches only a row already equal to them.
                clsHDAT_SCENARIO_GEN_RESULT_TB original = _original ?? this;
                AddParameter(cmd, "@ORG_SCENARIO_ID", original._SCENARIO_ID);
                AddParameter(cmd, "@ORG_REF_DT", original._REF_DT);
                AddParameter(cmd, "@ORG_REF_DT_NUM", original._REF_DT_NUM);
                AddParameter(cmd, "@ORG_GRID_DT", original._GRID_DT);
                AddParameter(cmd, "@ORG_GRID_DT_NUM", original._GRID_DT_NUM);
                AddParameter(cmd, "@ORG_FRAC", original._FRAC);
                AddParameter(cmd, "@ORG_SEQ", original._SEQ);
                AddParameter(cmd, "@ORG_UNDER_NM", original._UNDER_NM);
                AddParameter(cmd, "@ORG_UNDER_TYP", original._UNDER_TYP);
                AddParameter(cmd, "@ORG_MODEL_TYP", original._MODEL_TYP);
                AddParameter(cmd, "@ORG_VALUE1", original._VALUE1);
                AddParameter(cmd, "@ORG_VALUE2", original._VALUE2);
                AddParameter(cmd, "@ORG_VALUE3", original._VALUE3);
                AddParameter(cmd, "@ORG_VALUE4", original._VALUE4);
                AddParameter(cmd, "@ORG_VALUE5", original._VALUE5);
                AddParameter(cmd, "@ORG_VALUE6", original._VALUE6);
                AddParameter(cmd, "@ORG_VALUE7", original._VALUE7);
                AddParameter(cmd, "@ORG_VALUE8", original._VALUE8);
                AddParameter(cmd, "@ORG_VALUE9", original._VALUE9);
                AddParameter(cmd, "@ORG_VALUE10", original._VALUE10);
                AddParameter(cmd, "@ORG_GEN_TYPE", original._GEN_TYPE);
                AddParameter(cmd, "@ORG_CALCULATED_TIME", original._CALCULATED_TIME);
                int count = cmd.ExecuteNonQuery();
                // The snapshot advances only when a row changed, so a second Update after success
                // looks for the new values; after a count of 0 the old snapshot stays and a retry
                // searches for the same row. If several identical rows match, all are changed and
                // the count exceeds 1.
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Delete Method.
        /// </summary>
        /// <returns>bool</returns>
        public bool Delete()
        {
            try
            {
                string SQL;

                // Deletion matches on the current field values, not the snapshot, so properties
                // changed since the last read must hold the stored values again for the row to be
                // found. Every row identical in all 22 columns is removed, not just one.
                SQL = "DELETE FROM" + " HDAT_SCENARIO_GEN_RESULT_TB WHERE SCENARIO_ID = @SCENARIO_ID AND REF_DT = @REF_DT AND REF_DT_NUM = @REF_DT_NUM AND GRID_DT = @GRID_DT AND GRID_DT_NUM = @GRID_DT_NUM AND FRAC = @FRAC AND SEQ = @SEQ AND UNDER_NM = @UNDER_NM AND UNDER_TYP = @UNDER_TYP AND MODEL_TYP = @MODEL_TYP AND VALUE1 = @VALUE1 AND VALUE2 = @VALUE2 AND VALUE3 = @VALUE3 AND VALUE4 = @VALUE4 AND VALUE5 = @VALUE5 AND VALUE6 = @VALUE6 AND VALUE7 = @VALUE7 AND VALUE8 = @VALUE8 AND VALUE9 = @VALUE9 AND VALUE10 = @VALUE10 AND GEN_TYPE = @GEN_TYPE AND CALCULATED_TIME = @CALCULATED_TIME  ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                // The snapshot is left in place after deleting, so a later Update on this object
                // searches for the deleted values and reports 0 unless an identical row remains.
                AddRecordParameters(cmd);
                cmd.ExecuteNonQuery();
                // Returns true whether or not any row was deleted; the affected count is not read.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// TableClear Method.
        /// </summary>        
        public static void TableClear()
        {
            try
            {
                string SQL;

                // Removes every row but keeps the table and its definition, unlike TableDelete,
                // which drops the table.
                SQL = "DELETE FROM HDAT_SCENARIO_GEN_RESULT_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Create Method.
        /// </summary>
        /// <returns>clsHDAT_SCENARIO_GEN_RESULT_TB</returns>
        public static clsHDAT_SCENARIO_GEN_RESULT_TB Create(DataRow dr)
        {
            try
            {
                // The new object has all select flags off and no handlers. Columns are read by
                // position 0 to 21, matching the order of Select's column list, so a DataRow from
                // Select's table can be passed in directly.
                clsHDAT_SCENARIO_GEN_RESULT_TB pHDAT_SCENARIO_GEN_RESULT_TB = new clsHDAT_SCENARIO_GEN_RESULT_TB();
                
                pHDAT_SCENARIO_GEN_RESULT_TB._SCENARIO_ID = Convert.ToString(dr[0]);
                pHDAT_SCENARIO_GEN_RESULT_TB._REF_DT = Convert.ToString(dr[1]);
                pHDAT_SCENARIO_GEN_RESULT_TB._REF_DT_NUM = Convert.ToInt32(dr[2]);
                pHDAT_SCENARIO_GEN_RESULT_TB._GRID_DT = Convert.ToString(dr[3]);
                pHDAT_SCENARIO_GEN_RESULT_TB._GRID_DT_NUM = Convert.ToInt32(dr[4]);
                pHDAT_SCENARIO_GEN_RESULT_TB._FRAC = Convert.ToDouble(dr[5]);
                pHDAT_SCENARIO_GEN_RESULT_TB._SEQ = Convert.ToInt32(dr[6]);
                pHDAT_SCENARIO_GEN_RESULT_TB._UNDER_NM = Convert.ToString(dr[7]);
                pHDAT_SCENARIO_GEN_RESULT_TB._UNDER_TYP = Convert.ToInt32(dr[8]);
                pHDAT_SCENARIO_GEN_RESULT_TB._MODEL_TYP = Convert.ToInt32(dr[9]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE1 = Convert.ToDouble(dr[10]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE2 = Convert.ToDouble(dr[11]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE3 = Convert.ToDouble(dr[12]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE4 = Convert.ToDouble(dr[13]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE5 = Convert.ToDouble(dr[14]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE6 = Convert.ToDouble(dr[15]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE7 = Convert.ToDouble(dr[16]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE8 = Convert.ToDouble(dr[17]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE9 = Convert.ToDouble(dr[18]);
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE10 = Convert.ToDouble(dr[19]);
                pHDAT_SCENARIO_GEN_RESULT_TB._GEN_TYPE = Convert.ToInt32(dr[20]);
                pHDAT_SCENARIO_GEN_RESULT_TB._CALCULATED_TIME = Convert.ToString(dr[21]);
                // The snapshot is taken at once, so Update on an object built from a row targets
                // that stored row.
                pHDAT_SCENARIO_GEN_RESULT_TB._original = pHDAT_SCENARIO_GEN_RESULT_TB.Clone();
                return pHDAT_SCENARIO_GEN_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Clone Method.
        /// </summary>
        /// <returns>clsHDAT_SCENARIO_GEN_RESULT_TB</returns>
        public clsHDAT_SCENARIO_GEN_RESULT_TB Clone() 
        {
            try
            {
                // Copies only the 22 column values: the copy has its flags off, no PropertyChanged
                // handlers and no snapshot of its own, so a clone used as a filter matches every
                // row until properties are assigned. Strings are shared references, which has no
                // effect because strings cannot be changed.
                clsHDAT_SCENARIO_GEN_RESULT_TB pHDAT_SCENARIO_GEN_RESULT_TB = new clsHDAT_SCENARIO_GEN_RESULT_TB();
                pHDAT_SCENARIO_GEN_RESULT_TB._SCENARIO_ID = this._SCENARIO_ID;
                pHDAT_SCENARIO_GEN_RESULT_TB._REF_DT = this._REF_DT;
                pHDAT_SCENARIO_GEN_RESULT_TB._REF_DT_NUM = this._REF_DT_NUM;
                pHDAT_SCENARIO_GEN_RESULT_TB._GRID_DT = this._GRID_DT;
                pHDAT_SCENARIO_GEN_RESULT_TB._GRID_DT_NUM = this._GRID_DT_NUM;
                pHDAT_SCENARIO_GEN_RESULT_TB._FRAC = this._FRAC;
                pHDAT_SCENARIO_GEN_RESULT_TB._SEQ = this._SEQ;
                pHDAT_SCENARIO_GEN_RESULT_TB._UNDER_NM = this._UNDER_NM;
                pHDAT_SCENARIO_GEN_RESULT_TB._UNDER_TYP = this._UNDER_TYP;
                pHDAT_SCENARIO_GEN_RESULT_TB._MODEL_TYP = this._MODEL_TYP;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE1 = this._VALUE1;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE2 = this._VALUE2;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE3 = this._VALUE3;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE4 = this._VALUE4;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE5 = this._VALUE5;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE6 = this._VALUE6;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE7 = this._VALUE7;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE8 = this._VALUE8;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE9 = this._VALUE9;
                pHDAT_SCENARIO_GEN_RESULT_TB._VALUE10 = this._VALUE10;
                pHDAT_SCENARIO_GEN_RESULT_TB._GEN_TYPE = this._GEN_TYPE;
                pHDAT_SCENARIO_GEN_RESULT_TB._CALCULATED_TIME = this._CALCULATED_TIME;
                return pHDAT_SCENARIO_GEN_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create Table.
        /// </summary>
        /// <returns>int</returns>
        public static int TableCreate()
        {
            try
            {
                // Declares no key and no NOT NULL constraint, so duplicate rows and NULL values
                // are allowed. The widths bound the text columns: SCENARIO_ID and UNDER_NM at 12
                // characters, REF_DT and GRID_DT at 8, CALCULATED_TIME at 17. The method returns
                // whatever count the command reports.
                string SQL = "CREATE TABLE HDAT_SCENARIO_GEN_RESULT_TB (  SCENARIO_ID NVarChar(12),  REF_DT NVarChar(8),  REF_DT_NUM Int,  GRID_DT NVarChar(8),  GRID_DT_NUM Int,  FRAC Float,  SEQ Int,  UNDER_NM NVarChar(12),  UNDER_TYP Int,  MODEL_TYP Int,  VALUE1 Float,  VALUE2 Float,  VALUE3 Float,  VALUE4 Float,  VALUE5 Float,  VALUE6 Float,  VALUE7 Float,  VALUE8 Float,  VALUE9 Float,  VALUE10 Float,  GEN_TYPE Int,  CALCULATED_TIME NVarChar(17) ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

		/// <summary>
        /// Create Table.(MariaDB)
        /// </summary>
        /// <returns>int</returns>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // The statement text is the same as in TableCreate, and it goes through the same
                // ConnectionManager.get_dbcommand call.
                string SQL = "CREATE TABLE HDAT_SCENARIO_GEN_RESULT_TB (  SCENARIO_ID NVarChar(12),  REF_DT NVarChar(8),  REF_DT_NUM Int,  GRID_DT NVarChar(8),  GRID_DT_NUM Int,  FRAC Float,  SEQ Int,  UNDER_NM NVarChar(12),  UNDER_TYP Int,  MODEL_TYP Int,  VALUE1 Float,  VALUE2 Float,  VALUE3 Float,  VALUE4 Float,  VALUE5 Float,  VALUE6 Float,  VALUE7 Float,  VALUE8 Float,  VALUE9 Float,  VALUE10 Float,  GEN_TYPE Int,  CALCULATED_TIME NVarChar(17) ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
		/// <summary>
        /// Drop Table.
        /// </summary>
        /// <returns>int</returns>
        public static int TableDelete()
        {
            try
            {
                string SQL;

                // Removes the table with all its rows; the other data methods here then throw the
                // rethrown Exception until TableCreate runs again.
                SQL = "DROP TABLE HDAT_SCENARIO_GEN_RESULT_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}

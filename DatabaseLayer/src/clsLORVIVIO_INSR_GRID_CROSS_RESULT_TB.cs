/*
 * Maps rows of the eighteen-column table LORVIVIO_INSR_GRID_CROSS_RESULT_TB to objects and back.
 * Property setters store a value and mark its column. Select and SelectOwn turn the marked columns
 * into an equality WHERE clause. SelectOwn and Create copy a row into the fields and keep a
 * snapshot in _original. Insert, Update and Delete each write all eighteen columns, and the static
 * methods clear, create or drop the table itself. All SQL text goes through ConnectionManager, and
 * every value is bound as a named parameter by AddParameter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DatabaseLayer;

namespace DatabaseLayer
{
    /// <summary>
    /// Active-record wrapper for one row of LORVIVIO_INSR_GRID_CROSS_RESULT_TB. Each field has a select
    /// flag that only its property setter turns on. Nothing in this class ever turns a flag off, so
    /// once a property is assigned it keeps filtering every later Select or SelectOwn on the same
    /// object.
    /// </summary>
    public class clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB : System.ComponentModel.INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Each column value is paired with a select flag. Until a value is assigned or loaded it
        /// holds the C# default (null for strings, 0 for numbers), and Insert writes those defaults
        /// for any column left unset.
        /// </summary>
        private string _CALC_DT;
        private bool _CALC_DTSelectFlag;

        private long _POLICY_NO;
        private bool _POLICY_NOSelectFlag;

        private int _POLICY_TYP;
        private bool _POLICY_TYPSelectFlag;

        private int _OPTION_TYP;
        private bool _OPTION_TYPSelectFlag;

        private string _UNDERLYING_ID;
        private bool _UNDERLYING_IDSelectFlag;

        private double _UNDERLYING_VALUE;
        private bool _UNDERLYING_VALUESelectFlag;

        private string _OTHER_UNDERLYING_ID;
        private bool _OTHER_UNDERLYING_IDSelectFlag;

        private double _OTHER_UNDERLYING_VALUE;
        private bool _OTHER_UNDERLYING_VALUESelectFlag;

        private int _SEQ;
        private bool _SEQSelectFlag;

        private double _VALUE_U_D;
        private bool _VALUE_U_DSelectFlag;

        private double _VALUE_UU_DD;
        private bool _VALUE_UU_DDSelectFlag;

        private double _VALUE_UUU_DDD;
        private bool _VALUE_UUU_DDDSelectFlag;

        private double _VALUE_D_U;
        private bool _VALUE_D_USelectFlag;

        private double _VALUE_DD_UU;
        private bool _VALUE_DD_UUSelectFlag;

        private double _VALUE_DDD_UUU;
        private bool _VALUE_DDD_UUUSelectFlag;

        private int _CALCULATED_FLAG;
        private bool _CALCULATED_FLAGSelectFlag;

        private string _CALCULATED_TIME;
        private bool _CALCULATED_TIMESelectFlag;

        private int _CALCULATE_TYP;
        private bool _CALCULATE_TYPSelectFlag;

        // Values last loaded or saved; Update finds the stored row by them.
        private clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB _original;

        #endregion

        #region clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB
        /// <summary>
        /// A new object has every flag false and _original null. Select on it therefore returns the
        /// whole table, and Update on it matches rows by its current values.
        /// </summary>
        public clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB()
        {
        }
        #endregion

        #region Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by every property setter on each assignment, even when the new value equals the
        /// old one. Rows loaded by SelectOwn or Create write the fields directly, so they raise
        /// nothing.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The handler is read into a local first. A subscriber removed between the null check
            // and the call then cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public Properties

        
        //스태틱으로 임의의 SQLConnection값과 SqlTransaction값을 할당 (외부 프로그램에서 Connection관련 정보 클래스를 만들어 할당)
        public static System.Data.SqlClient.SqlConnection SqlConnection_ {get; set;}
        public static System.Data.SqlClient.SqlTransaction SqlTransaction_ {get; set;}
        
        /// <summary>
        /// All eighteen setters follow this pattern: flag, then value, then event. Assigning null
        /// still sets the flag, and AddParameter binds null as an empty string, so the filter
        /// becomes CALC_DT = '' rather than a NULL test.
        /// </summary>
        public string CALC_DT
        {
            get { return _CALC_DT;}
            set {
                _CALC_DTSelectFlag = true;
                _CALC_DT = value;
                RaisePropertyChangedEvent("CALC_DT");
            }
        }
    
        /// <summary>
        /// Setting 0 still turns the flag on. A POLICY_NO of zero therefore filters for zero, which
        /// differs from never having set it.
        /// </summary>
        public long POLICY_NO
        {
            get { return _POLICY_NO;}
            set {
                _POLICY_NOSelectFlag = true;
                _POLICY_NO = value;
                RaisePropertyChangedEvent("POLICY_NO");
            }
        }
    
        public int POLICY_TYP
        {
            get { return _POLICY_TYP;}
            set {
                _POLICY_TYPSelectFlag = true;
                _POLICY_TYP = value;
                RaisePropertyChangedEvent("POLICY_TYP");
            }
        }
    
        public int OPTION_TYP
        {
            get { return _OPTION_TYP;}
            set {
                _OPTION_TYPSelectFlag = true;
                _OPTION_TYP = value;
                RaisePropertyChangedEvent("OPTION_TYP");
            }
        }
    
        public string UNDERLYING_ID
        {
            get { return _UNDERLYING_ID;}
            set {
                _UNDERLYING_IDSelectFlag = true;
                _UNDERLYING_ID = value;
                RaisePropertyChangedEvent("UNDERLYING_ID");
            }
        }
    
        /// <summary>
        /// Filters on double columns test exact equality. A value computed as 0.1 + 0.2 will not
        /// match a stored 0.3, so float filters only hit values copied from the table itself.
        /// </summary>
        public double UNDERLYING_VALUE
        {
            get { return _UNDERLYING_VALUE;}
            set {
                _UNDERLYING_VALUESelectFlag = true;
                _UNDERLYING_VALUE = value;
                RaisePropertyChangedEvent("UNDERLYING_VALUE");
            }
        }
    
        public string OTHER_UNDERLYING_ID
        {
            get { return _OTHER_UNDERLYING_ID;}
            set {
                _OTHER_UNDERLYING_IDSelectFlag = true;
                _OTHER_UNDERLYING_ID = value;
                RaisePropertyChangedEvent("OTHER_UNDERLYING_ID");
            }
        }
    
        public double OTHER_UNDERLYING_VALUE
        {
            get { return _OTHER_UNDERLYING_VALUE;}
            set {
                _OTHER_UNDERLYING_VALUESelectFlag = true;
                _OTHER_UNDERLYING_VALUE = value;
                RaisePropertyChangedEvent("OTHER_UNDERLYING_VALUE");
            }
        }
    
        public int SEQ
        {
            get { return _SEQ;}
            set {
                _SEQSelectFlag = true;
                _SEQ = value;
                RaisePropertyChangedEvent("SEQ");
            }
        }
    
        public double VALUE_U_D
        {
            get { return _VALUE_U_D;}
            set {
                _VALUE_U_DSelectFlag = true;
                _VALUE_U_D = value;
                RaisePropertyChangedEvent("VALUE_U_D");
            }
        }
    
        public double VALUE_UU_DD
        {
            get { return _VALUE_UU_DD;}
            set {
                _VALUE_UU_DDSelectFlag = true;
                _VALUE_UU_DD = value;
                RaisePropertyChangedEvent("VALUE_UU_DD");
            }
        }
    
        public double VALUE_UUU_DDD
        {
            get { return _VALUE_UUU_DDD;}
            set {
                _VALUE_UUU_DDDSelectFlag = true;
                _VALUE_UUU_DDD = value;
                RaisePropertyChangedEvent("VALUE_UUU_DDD");
            }
        }
    
        public double VALUE_D_U
        {
            get { return _VALUE_D_U;}
            set {
                _VALUE_D_USelectFlag = true;
                _VALUE_D_U = value;
                RaisePropertyChangedEvent("VALUE_D_U");
            }
        }
    
        public double VALUE_DD_UU
        {
            get { return _VALUE_DD_UU;}
            set {
                _VALUE_DD_UUSelectFlag = true;
                _VALUE_DD_UU = value;
                RaisePropertyChangedEvent("VALUE_DD_UU");
            }
        }
    
        public double VALUE_DDD_UUU
        {
            get { return _VALUE_DDD_UUU;}
            set {
                _VALUE_DDD_UUUSelectFlag = true;
                _VALUE_DDD_UUU = value;
                RaisePropertyChangedEvent("VALUE_DDD_UUU");
            }
        }
    
        public int CALCULATED_FLAG
        {
            get { return _CALCULATED_FLAG;}
            set {
                _CALCULATED_FLAGSelectFlag = true;
                _CALCULATED_FLAG = value;
                RaisePropertyChangedEvent("CALCULATED_FLAG");
            }
        }
    
        public string CALCULATED_TIME
        {
            get { return _CALCULATED_TIME;}
            set {
                _CALCULATED_TIMESelectFlag = true;
                _CALCULATED_TIME = value;
                RaisePropertyChangedEvent("CALCULATED_TIME");
            }
        }
    
        public int CALCULATE_TYP
        {
            get { return _CALCULATE_TYP;}
            set {
                _CALCULATE_TYPSelectFlag = true;
                _CALCULATE_TYP = value;
                RaisePropertyChangedEvent("CALCULATE_TYP");
            }
        }
    
        public String QuaryLog_ { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns every matching row as a new DataTable and leaves this object's fields untouched.
        /// With no flag set the query has no real condition and the whole table comes back.
        /// </summary>
        public System.Data.DataTable Select()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // The column order here is the ordinal order that SelectOwn and Create read with
                // dr[0] to dr[17]. Reordering this list without changing those readers would put
                // values into the wrong fields.
                string strQuery_forBasic = "SELECT CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,OTHER_UNDERLYING_ID,OTHER_UNDERLYING_VALUE,SEQ,VALUE_U_D,VALUE_UU_DD,VALUE_UUU_DDD,VALUE_D_U,VALUE_DD_UU,VALUE_DDD_UUU,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GRID_CROSS_RESULT_TB ";
                // Starting with an always-true condition lets each flagged column append " AND
                // ..." without checking whether it is the first condition.
                string strQuery_forFilter = "WHERE 1=1";
                // Keys are the placeholder names used in the SQL. Each column's block runs at most
                // once per call, so no key is added twice.
                Dictionary<string, object> filterParameters = new Dictionary<string, object>();

                // Example: with only POLICY_NO = 1001 and SEQ = 2 assigned, the filter becomes
                // "WHERE 1=1 AND POLICY_NO = @POLICY_NO AND SEQ = @SEQ", and the dictionary holds
                // those two values.
                if (_CALC_DTSelectFlag == true) {
                    strQuery_forFilter += " AND CALC_DT = @CALC_DT";
                    filterParameters.Add("@CALC_DT", _CALC_DT);
                }
    
                if (_POLICY_NOSelectFlag == true) {
                    strQuery_forFilter += " AND POLICY_NO = @POLICY_NO";
                    filterParameters.Add("@POLICY_NO", _POLICY_NO);
                }
    
                if (_POLICY_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND POLICY_TYP = @POLICY_TYP";
                    filterParameters.Add("@POLICY_TYP", _POLICY_TYP);
                }
    
                if (_OPTION_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND OPTION_TYP = @OPTION_TYP";
                    filterParameters.Add("@OPTION_TYP", _OPTION_TYP);
                }
    
                if (_UNDERLYING_IDSelectFlag == true) {
                    strQuery_forFilter += " AND UNDERLYING_ID = @UNDERLYING_ID";
                    filterParameters.Add("@UNDERLYING_ID", _UNDERLYING_ID);
                }
    
                if (_UNDERLYING_VALUESelectFlag == true) {
                    strQuery_forFilter += " AND UNDERLYING_VALUE = @UNDERLYING_VALUE";
                    filterParameters.Add("@UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }
    
                if (_OTHER_UNDERLYING_IDSelectFlag == true) {
                    strQuery_forFilter += " AND OTHER_UNDERLYING_ID = @OTHER_UNDERLYING_ID";
                    filterParameters.Add("@OTHER_UNDERLYING_ID", _OTHER_UNDERLYING_ID);
                }
    
                if (_OTHER_UNDERLYING_VALUESelectFlag == true) {
                    strQuery_forFilter += " AND OTHER_UNDERLYING_VALUE = @OTHER_UNDERLYING_VALUE";
                    filterParameters.Add("@OTHER_UNDERLYING_VALUE", _OTHER_UNDERLYING_VALUE);
                }
    
                if (_SEQSelectFlag == true) {
                    strQuery_forFilter += " AND SEQ = @SEQ";
                    filterParameters.Add("@SEQ", _SEQ);
                }
    
                if (_VALUE_U_DSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_U_D = @VALUE_U_D";
                    filterParameters.Add("@VALUE_U_D", _VALUE_U_D);
                }
    
                if (_VALUE_UU_DDSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_UU_DD = @VALUE_UU_DD";
                    filterParameters.Add("@VALUE_UU_DD", _VALUE_UU_DD);
                }
    
                if (_VALUE_UUU_DDDSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_UUU_DDD = @VALUE_UUU_DDD";
                    filterParameters.Add("@VALUE_UUU_DDD", _VALUE_UUU_DDD);
                }
    
                if (_VALUE_D_USelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_D_U = @VALUE_D_U";
                    filterParameters.Add("@VALUE_D_U", _VALUE_D_U);
                }
    
                if (_VALUE_DD_UUSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_DD_UU = @VALUE_DD_UU";
                    filterParameters.Add("@VALUE_DD_UU", _VALUE_DD_UU);
                }
    
                if (_VALUE_DDD_UUUSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_DDD_UUU = @VALUE_DDD_UUU";
                    filterParameters.Add("@VALUE_DDD_UUU", _VALUE_DDD_UUU);
                }
    
                if (_CALCULATED_FLAGSelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATED_FLAG = @CALCULATED_FLAG";
                    filterParameters.Add("@CALCULATED_FLAG", _CALCULATED_FLAG);
                }
    
                if (_CALCULATED_TIMESelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATED_TIME = @CALCULATED_TIME";
                    filterParameters.Add("@CALCULATED_TIME", _CALCULATED_TIME);
                }
    
                if (_CALCULATE_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATE_TYP = @CALCULATE_TYP";
                    filterParameters.Add("@CALCULATE_TYP", _CALCULATE_TYP);
                }
    
                // Parameters are attached to the adapter's SelectCommand after it is built and
                // before Fill runs. Every placeholder in the text therefore has a bound value by
                // the time the query executes.
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(strQuery_forBasic + strQuery_forFilter);
                foreach (KeyValuePair<string, object> filterParameter in filterParameters)
                {
                    AddParameter(adapter.SelectCommand, filterParameter.Key, filterParameter.Value);
                }
                adapter.Fill(dt);

                return dt;

            }
            catch (Exception ex)
            {
                 // A failure reaches the caller as a plain Exception that carries only the
                 // original message. The original exception type and its stack are not passed on.
                 throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Runs the same filtered query as Select but loads the result into this object. It returns
        /// the number of matching rows, not the data.
        /// </summary>
        public int SelectOwn()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string strQuery_forBasic = "SELECT CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,OTHER_UNDERLYING_ID,OTHER_UNDERLYING_VALUE,SEQ,VALUE_U_D,VALUE_UU_DD,VALUE_UUU_DDD,VALUE_D_U,VALUE_DD_UU,VALUE_DDD_UUU,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GRID_CROSS_RESULT_TB ";
                string strQuery_forFilter = "WHERE 1=1";
                Dictionary<string, object> filterParameters = new Dictionary<string, object>();

                if (_CALC_DTSelectFlag == true) {
                    strQuery_forFilter += " AND CALC_DT = @CALC_DT";
                    filterParameters.Add("@CALC_DT", _CALC_DT);
                }

                if (_POLICY_NOSelectFlag == true) {
                    strQuery_forFilter += " AND POLICY_NO = @POLICY_NO";
                    filterParameters.Add("@POLICY_NO", _POLICY_NO);
                }

                if (_POLICY_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND POLICY_TYP = @POLICY_TYP";
                    filterParameters.Add("@POLICY_TYP", _POLICY_TYP);
                }

                if (_OPTION_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND OPTION_TYP = @OPTION_TYP";
                    filterParameters.Add("@OPTION_TYP", _OPTION_TYP);
                }

                if (_UNDERLYING_IDSelectFlag == true) {
                    strQuery_forFilter += " AND UNDERLYING_ID = @UNDERLYING_ID";
                    filterParameters.Add("@UNDERLYING_ID", _UNDERLYING_ID);
                }

                if (_UNDERLYING_VALUESelectFlag == true) {
                    strQuery_forFilter += " AND UNDERLYING_VALUE = @UNDERLYING_VALUE";
                    filterParameters.Add("@UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }

                if (_OTHER_UNDERLYING_IDSelectFlag == true) {
                    strQuery_forFilter += " AND OTHER_UNDERLYING_ID = @OTHER_UNDERLYING_ID";
                    filterParameters.Add("@OTHER_UNDERLYING_ID", _OTHER_UNDERLYING_ID);
                }

                if (_OTHER_UNDERLYING_VALUESelectFlag == true) {
                    strQuery_forFilter += " AND OTHER_UNDERLYING_VALUE = @OTHER_UNDERLYING_VALUE";
                    filterParameters.Add("@OTHER_UNDERLYING_VALUE", _OTHER_UNDERLYING_VALUE);
                }

                if (_SEQSelectFlag == true) {
                    strQuery_forFilter += " AND SEQ = @SEQ";
                    filterParameters.Add("@SEQ", _SEQ);
                }

                if (_VALUE_U_DSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_U_D = @VALUE_U_D";
                    filterParameters.Add("@VALUE_U_D", _VALUE_U_D);
                }

                if (_VALUE_UU_DDSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_UU_DD = @VALUE_UU_DD";
                    filterParameters.Add("@VALUE_UU_DD", _VALUE_UU_DD);
                }

                if (_VALUE_UUU_DDDSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_UUU_DDD = @VALUE_UUU_DDD";
                    filterParameters.Add("@VALUE_UUU_DDD", _VALUE_UUU_DDD);
                }

                if (_VALUE_D_USelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_D_U = @VALUE_D_U";
                    filterParameters.Add("@VALUE_D_U", _VALUE_D_U);
                }

                if (_VALUE_DD_UUSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_DD_UU = @VALUE_DD_UU";
                    filterParameters.Add("@VALUE_DD_UU", _VALUE_DD_UU);
                }

                if (_VALUE_DDD_UUUSelectFlag == true) {
                    strQuery_forFilter += " AND VALUE_DDD_UUU = @VALUE_DDD_UUU";
                    filterParameters.Add("@VALUE_DDD_UUU", _VALUE_DDD_UUU);
                }

                if (_CALCULATED_FLAGSelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATED_FLAG = @CALCULATED_FLAG";
                    filterParameters.Add("@CALCULATED_FLAG", _CALCULATED_FLAG);
                }

                if (_CALCULATED_TIMESelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATED_TIME = @CALCULATED_TIME";
                    filterParameters.Add("@CALCULATED_TIME", _CALCULATED_TIME);
                }

                if (_CALCULATE_TYPSelectFlag == true) {
                    strQuery_forFilter += " AND CALCULATE_TYP = @CALCULATE_TYP";
                    filterParameters.Add("@CALCULATE_TYP", _CALCULATE_TYP);
                }

                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(strQuery_forBasic + strQuery_forFilter);
                foreach (KeyValuePair<string, object> filterParameter in filterParameters)
                {
                    AddParameter(adapter.SelectCommand, filterParameter.Key, filterParameter.Value);
                }
                adapter.Fill(dt);

                // Each row overwrites the same fields, so with several matches the object ends up
                // holding the last row returned. With no match the loop never runs, and the fields
                // and _original stay as they were.
                foreach (System.Data.DataRow dr in dt.Select())
                {
                    // Fields are written directly rather than through the setters. Loading
                    // therefore sets no flag and raises no PropertyChanged, and the filter used
                    // for this call stays exactly as it was. A NULL in a numeric column makes its
                    // Convert call throw.
                    _CALC_DT = Convert.ToString(dr[0]);
                    _POLICY_NO = Convert.ToInt64(dr[1]);
                    _POLICY_TYP = Convert.ToInt32(dr[2]);
                    _OPTION_TYP = Convert.ToInt32(dr[3]);
                    _UNDERLYING_ID = Convert.ToString(dr[4]);
                    _UNDERLYING_VALUE = Convert.ToDouble(dr[5]);
                    _OTHER_UNDERLYING_ID = Convert.ToString(dr[6]);
                    _OTHER_UNDERLYING_VALUE = Convert.ToDouble(dr[7]);
                    _SEQ = Convert.ToInt32(dr[8]);
                    _VALUE_U_D = Convert.ToDouble(dr[9]);
                    _VALUE_UU_DD = Convert.ToDouble(dr[10]);
                    _VALUE_UUU_DDD = Convert.ToDouble(dr[11]);
                    _VALUE_D_U = Convert.ToDouble(dr[12]);
                    _VALUE_DD_UU = Convert.ToDouble(dr[13]);
                    _VALUE_DDD_UUU = Convert.ToDouble(dr[14]);
                    _CALCULATED_FLAG = Convert.ToInt32(dr[15]);
                    _CALCULATED_TIME = Convert.ToString(dr[16]);
                    _CALCULATE_TYP = Convert.ToInt32(dr[17]);
                    // The snapshot is retaken for each row, so it always matches the row that ends
                    // up in the fields. Update later uses it to find that row.
                    _original = Clone();
                }

                // A count above 1 tells the caller the filter was not unique and that only the
                // last row was kept.
                return dt.Rows.Count;

            }
            catch (Exception ex)
            {
                 throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Adds one row built from the current property values. It returns true or throws, never
        /// false.
        /// </summary>
        public bool Insert()
        {
            try
            {

                string variable = "";
                // All eighteen columns are written whatever the flags say. Unassigned numbers go
                // in as 0, and unassigned strings as empty strings.
                variable = "INSERT INTO LORVIVIO_INSR_GRID_CROSS_RESULT_TB ( CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,OTHER_UNDERLYING_ID,OTHER_UNDERLYING_VALUE,SEQ,VALUE_U_D,VALUE_UU_DD,VALUE_UUU_DDD,VALUE_D_U,VALUE_DD_UU,VALUE_DDD_UUU,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP ) VALUES ( @CALC_DT,@POLICY_NO,@POLICY_TYP,@OPTION_TYP,@UNDERLYING_ID,@UNDERLYING_VALUE,@OTHER_UNDERLYING_ID,@OTHER_UNDERLYING_VALUE,@SEQ,@VALUE_U_D,@VALUE_UU_DD,@VALUE_UUU_DDD,@VALUE_D_U,@VALUE_DD_UU,@VALUE_DDD_UUU,@CALCULATED_FLAG,@CALCULATED_TIME,@CALCULATE_TYP ) ";

                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(variable);
                // Values are read through the getters, which only return the fields. The order of
                // these calls must match the placeholder names, not the column order.
                AddParameter(dbcmd, "@CALC_DT", CALC_DT);
                AddParameter(dbcmd, "@POLICY_NO", POLICY_NO);
                AddParameter(dbcmd, "@POLICY_TYP", POLICY_TYP);
                AddParameter(dbcmd, "@OPTION_TYP", OPTION_TYP);
                AddParameter(dbcmd, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(dbcmd, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_ID", OTHER_UNDERLYING_ID);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_VALUE", OTHER_UNDERLYING_VALUE);
                AddParameter(dbcmd, "@SEQ", SEQ);
                AddParameter(dbcmd, "@VALUE_U_D", VALUE_U_D);
                AddParameter(dbcmd, "@VALUE_UU_DD", VALUE_UU_DD);
                AddParameter(dbcmd, "@VALUE_UUU_DDD", VALUE_UUU_DDD);
                AddParameter(dbcmd, "@VALUE_D_U", VALUE_D_U);
                AddParameter(dbcmd, "@VALUE_DD_UU", VALUE_DD_UU);
                AddParameter(dbcmd, "@VALUE_DDD_UUU", VALUE_DDD_UUU);
                AddParameter(dbcmd, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(dbcmd, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(dbcmd, "@CALCULATE_TYP", CALCULATE_TYP);
                dbcmd.ExecuteNonQuery();
                // After a successful insert the snapshot is taken. An Update right after then
                // finds the new row by these exact values.
                _original = Clone();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Parses one delimited line into the eighteen columns in table order and inserts it. It
        /// returns true or throws.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // The line must have at least 18 fields; with fewer, indexing throws, and any
                // beyond the eighteenth are ignored. A delimiter character inside a value shifts
                // every later field by one position.
                string[] val = line.Split(delimiter);
                // Fields are assigned through the setters, so all eighteen flags end up on. A
                // later Select or SelectOwn on the same object filters on every column.
                CALC_DT = val[0];
                // Convert.ToInt64 and the other numeric conversions parse with the current
                // culture. An empty field or a non-number throws a FormatException, and for
                // doubles the decimal separator follows the machine's culture.
                POLICY_NO = Convert.ToInt64(val[1]);
                POLICY_TYP = Convert.ToInt32(val[2]);
                OPTION_TYP = Convert.ToInt32(val[3]);
                UNDERLYING_ID = val[4];
                UNDERLYING_VALUE = Convert.ToDouble(val[5]);
                OTHER_UNDERLYING_ID = val[6];
                OTHER_UNDERLYING_VALUE = Convert.ToDouble(val[7]);
                SEQ = Convert.ToInt32(val[8]);
                VALUE_U_D = Convert.ToDouble(val[9]);
                VALUE_UU_DD = Convert.ToDouble(val[10]);
                VALUE_UUU_DDD = Convert.ToDouble(val[11]);
                VALUE_D_U = Convert.ToDouble(val[12]);
                VALUE_DD_UU = Convert.ToDouble(val[13]);
                VALUE_DDD_UUU = Convert.ToDouble(val[14]);
                CALCULATED_FLAG = Convert.ToInt32(val[15]);
                CALCULATED_TIME = val[16];
                CALCULATE_TYP = Convert.ToInt32(val[17]);

                // Insert either succeeds or throws, so its result needs no check here. It also
                // refreshes _original.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        

        
        /// <summary>
        /// Writes the current property values back to the rows that hold the values last loaded
        /// or saved, or the current values when there are none; the flags play no part. Returns
        /// the affected row count, which can be 0 or more than 1.
        /// </summary>
        public int Update()
        {
            try
            {

                string variable = "";
                // The SET list takes the current property values and the WHERE list the values
                // last loaded or saved. A row is matched only when all eighteen columns, including
                // the doubles, equal those values exactly. The return value is the number of rows
                // matched.
                variable = "UPDATE LORVIVIO_INSR_GRID_CROSS_RESULT_TB SET CALC_DT = @CALC_DT,POLICY_NO = @POLICY_NO,POLICY_TYP = @POLICY_TYP,OPTION_TYP = @OPTION_TYP,UNDERLYING_ID = @UNDERLYING_ID,UNDERLYING_VALUE = @UNDERLYING_VALUE,OTHER_UNDERLYING_ID = @OTHER_UNDERLYING_ID,OTHER_UNDERLYING_VALUE = @OTHER_UNDERLYING_VALUE,SEQ = @SEQ,VALUE_U_D = @VALUE_U_D,VALUE_UU_DD = @VALUE_UU_DD,VALUE_UUU_DDD = @VALUE_UUU_DDD,VALUE_D_U = @VALUE_D_U,VALUE_DD_UU = @VALUE_DD_UU,VALUE_DDD_UUU = @VALUE_DDD_UUU,CALCULATED_FLAG = @CALCULATED_FLAG,CALCULATED_TIME = @CALCULATED_TIME,CALCULATE_TYP = @CALCULATE_TYP WHERE CALC_DT = @ORG_CALC_DT AND POLICY_NO = @ORG_POLICY_NO AND POLICY_TYP = @ORG_POLICY_TYP AND OPTION_TYP = @ORG_OPTION_TYP AND UNDERLYING_ID = @ORG_UNDERLYING_ID AND UNDERLYING_VALUE = @ORG_UNDERLYING_VALUE AND OTHER_UNDERLYING_ID = @ORG_OTHER_UNDERLYING_ID AND OTHER_UNDERLYING_VALUE = @ORG_OTHER_UNDERLYING_VALUE AND SEQ = @ORG_SEQ AND VALUE_U_D = @ORG_VALUE_U_D AND VALUE_UU_DD = @ORG_VALUE_UU_DD AND VALUE_UUU_DDD = @ORG_VALUE_UUU_DDD AND VALUE_D_U = @ORG_VALUE_D_U AND VALUE_DD_UU = @ORG_VALUE_DD_UU AND VALUE_DDD_UUU = @ORG_VALUE_DDD_UUU AND CALCULATED_FLAG = @ORG_CALCULATED_FLAG AND CALCULATED_TIME = @ORG_CALCULATED_TIME AND CALCULATE_TYP = @ORG_CALCULATE_TYP  ";

                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(variable);
                AddParameter(dbcmd, "@CALC_DT", CALC_DT);
                AddParameter(dbcmd, "@POLICY_NO", POLICY_NO);
                AddParameter(dbcmd, "@POLICY_TYP", POLICY_TYP);
                AddParameter(dbcmd, "@OPTION_TYP", OPTION_TYP);
                AddParameter(dbcmd, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(dbcmd, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_ID", OTHER_UNDERLYING_ID);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_VALUE", OTHER_UNDERLYING_VALUE);
                AddParameter(dbcmd, "@SEQ", SEQ);
                AddParameter(dbcmd, "@VALUE_U_D", VALUE_U_D);
                AddParameter(dbcmd, "@VALUE_UU_DD", VALUE_UU_DD);
                AddParameter(dbcmd, "@VALUE_UUU_DDD", VALUE_UUU_DDD);
                AddParameter(dbcmd, "@VALUE_D_U", VALUE_D_U);
                AddParameter(dbcmd, "@VALUE_DD_UU", VALUE_DD_UU);
                AddParameter(dbcmd, "@VALUE_DDD_UUU", VALUE_DDD_UUU);
                AddParameter(dbcmd, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(dbcmd, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(dbcmd, "@CALCULATE_TYP", CALCULATE_TYP);
                // Example: SelectOwn loads a row with SEQ = 3, and the caller sets SEQ = 4. The
                // command then becomes SET SEQ = 4 ... WHERE SEQ = 3 ..., with the other seventeen
                // columns equal on both sides.
                clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB org = _original ?? this;
                AddParameter(dbcmd, "@ORG_CALC_DT", org.CALC_DT);
                AddParameter(dbcmd, "@ORG_POLICY_NO", org.POLICY_NO);
                AddParameter(dbcmd, "@ORG_POLICY_TYP", org.POLICY_TYP);
                AddParameter(dbcmd, "@ORG_OPTION_TYP", org.OPTION_TYP);
                AddParameter(dbcmd, "@ORG_UNDERLYING_ID", org.UNDERLYING_ID);
                AddParameter(dbcmd, "@ORG_UNDERLYING_VALUE", org.UNDERLYING_VALUE);
                AddParameter(dbcmd, "@ORG_OTHER_UNDERLYING_ID", org.OTHER_UNDERLYING_ID);
                AddParameter(dbcmd, "@ORG_OTHER_UNDERLYING_VALUE", org.OTHER_UNDERLYING_VALUE);
                AddParameter(dbcmd, "@ORG_SEQ", org.SEQ);
                AddParameter(dbcmd, "@ORG_VALUE_U_D", org.VALUE_U_D);
                AddParameter(dbcmd, "@ORG_VALUE_UU_DD", org.VALUE_UU_DD);
                AddParameter(dbcmd, "@ORG_VALUE_UUU_DDD", org.VALUE_UUU_DDD);
                AddParameter(dbcmd, "@ORG_VALUE_D_U", org.VALUE_D_U);
                AddParameter(dbcmd, "@ORG_VALUE_DD_UU", org.VALUE_DD_UU);
                AddParameter(dbcmd, "@ORG_VALUE_DDD_UUU", org.VALUE_DDD_UUU);
                AddParameter(dbcmd, "@ORG_CALCULATED_FLAG", org.CALCULATED_FLAG);
                AddParameter(dbcmd, "@ORG_CALCULATED_TIME", org.CALCULATED_TIME);
                AddParameter(dbcmd, "@ORG_CALCULATE_TYP", org.CALCULATE_TYP);
                int count = dbcmd.ExecuteNonQuery();
                // The snapshot moves to the new values only when some row changed. After a 0-row
                // update it still holds the old values, and a second call looks for the same row
                // again.
                if (count > 0) {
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
        /// Removes the rows that equal the object's current values in all eighteen columns. It
        /// returns true whenever no exception occurs.
        /// </summary>
        public bool Delete()
        {
            try
            {

                string variable = "";
                // The WHERE list uses the current values, not _original. If properties were
                // changed after loading, the command targets rows holding the edited values, and
                // the loaded row can remain.
                variable = "DELETE FROM LORVIVIO_INSR_GRID_CROSS_RESULT_TB WHERE CALC_DT = @CALC_DT AND POLICY_NO = @POLICY_NO AND POLICY_TYP = @POLICY_TYP AND OPTION_TYP = @OPTION_TYP AND UNDERLYING_ID = @UNDERLYING_ID AND UNDERLYING_VALUE = @UNDERLYING_VALUE AND OTHER_UNDERLYING_ID = @OTHER_UNDERLYING_ID AND OTHER_UNDERLYING_VALUE = @OTHER_UNDERLYING_VALUE AND SEQ = @SEQ AND VALUE_U_D = @VALUE_U_D AND VALUE_UU_DD = @VALUE_UU_DD AND VALUE_UUU_DDD = @VALUE_UUU_DDD AND VALUE_D_U = @VALUE_D_U AND VALUE_DD_UU = @VALUE_DD_UU AND VALUE_DDD_UUU = @VALUE_DDD_UUU AND CALCULATED_FLAG = @CALCULATED_FLAG AND CALCULATED_TIME = @CALCULATED_TIME AND CALCULATE_TYP = @CALCULATE_TYP  ";

                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(variable);
                AddParameter(dbcmd, "@CALC_DT", CALC_DT);
                AddParameter(dbcmd, "@POLICY_NO", POLICY_NO);
                AddParameter(dbcmd, "@POLICY_TYP", POLICY_TYP);
                AddParameter(dbcmd, "@OPTION_TYP", OPTION_TYP);
                AddParameter(dbcmd, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(dbcmd, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_ID", OTHER_UNDERLYING_ID);
                AddParameter(dbcmd, "@OTHER_UNDERLYING_VALUE", OTHER_UNDERLYING_VALUE);
                AddParameter(dbcmd, "@SEQ", SEQ);
                AddParameter(dbcmd, "@VALUE_U_D", VALUE_U_D);
                AddParameter(dbcmd, "@VALUE_UU_DD", VALUE_UU_DD);
                AddParameter(dbcmd, "@VALUE_UUU_DDD", VALUE_UUU_DDD);
                AddParameter(dbcmd, "@VALUE_D_U", VALUE_D_U);
                AddParameter(dbcmd, "@VALUE_DD_UU", VALUE_DD_UU);
                AddParameter(dbcmd, "@VALUE_DDD_UUU", VALUE_DDD_UUU);
                AddParameter(dbcmd, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(dbcmd, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(dbcmd, "@CALCULATE_TYP", CALCULATE_TYP);
                // The affected-row count is discarded, so a delete that matched nothing also
                // returns true. _original is left as it was.
                dbcmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Deletes every row and keeps the table and its columns. It is static and touches no
        /// object's fields.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string variable_forFilter = "DELETE FROM LORVIVIO_INSR_GRID_CROSS_RESULT_TB ";
                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(variable_forFilter);
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Builds an object from a row shaped like the Select result. Values are read by position 0
        /// to 17, so the row's columns must be in that SELECT order.
        /// </summary>
        public static clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB Create(System.Data.DataRow dr)
        {
            try
            {
                clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB rtnObj = new clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB();
                // Direct field writes leave every flag false. A Select on the returned object is
                // therefore unfiltered until a property is assigned.
                rtnObj._CALC_DT = Convert.ToString(dr[0]);
                rtnObj._POLICY_NO = Convert.ToInt64(dr[1]);
                rtnObj._POLICY_TYP = Convert.ToInt32(dr[2]);
                rtnObj._OPTION_TYP = Convert.ToInt32(dr[3]);
                rtnObj._UNDERLYING_ID = Convert.ToString(dr[4]);
                rtnObj._UNDERLYING_VALUE = Convert.ToDouble(dr[5]);
                rtnObj._OTHER_UNDERLYING_ID = Convert.ToString(dr[6]);
                rtnObj._OTHER_UNDERLYING_VALUE = Convert.ToDouble(dr[7]);
                rtnObj._SEQ = Convert.ToInt32(dr[8]);
                rtnObj._VALUE_U_D = Convert.ToDouble(dr[9]);
                rtnObj._VALUE_UU_DD = Convert.ToDouble(dr[10]);
                rtnObj._VALUE_UUU_DDD = Convert.ToDouble(dr[11]);
                rtnObj._VALUE_D_U = Convert.ToDouble(dr[12]);
                rtnObj._VALUE_DD_UU = Convert.ToDouble(dr[13]);
                rtnObj._VALUE_DDD_UUU = Convert.ToDouble(dr[14]);
                rtnObj._CALCULATED_FLAG = Convert.ToInt32(dr[15]);
                rtnObj._CALCULATED_TIME = Convert.ToString(dr[16]);
                rtnObj._CALCULATE_TYP = Convert.ToInt32(dr[17]);
                // The snapshot lets Update on the new object find its source row, with no
                // SelectOwn needed first.
                rtnObj._original = rtnObj.Clone();
                return rtnObj;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
       
        /// <summary>
        /// Copies the eighteen values only. The copy has all flags false, a null _original and no
        /// PropertyChanged subscribers. Clone is how each snapshot in _original is made.
        /// </summary>
        public clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB Clone()
        {
            try
            {
                clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB rtnObj = new clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB();
                rtnObj._CALC_DT = this._CALC_DT;
                rtnObj._POLICY_NO = this._POLICY_NO;
                rtnObj._POLICY_TYP = this._POLICY_TYP;
                rtnObj._OPTION_TYP = this._OPTION_TYP;
                rtnObj._UNDERLYING_ID = this._UNDERLYING_ID;
                rtnObj._UNDERLYING_VALUE = this._UNDERLYING_VALUE;
                rtnObj._OTHER_UNDERLYING_ID = this._OTHER_UNDERLYING_ID;
                rtnObj._OTHER_UNDERLYING_VALUE = this._OTHER_UNDERLYING_VALUE;
                rtnObj._SEQ = this._SEQ;
                rtnObj._VALUE_U_D = this._VALUE_U_D;
                rtnObj._VALUE_UU_DD = this._VALUE_UU_DD;
                rtnObj._VALUE_UUU_DDD = this._VALUE_UUU_DDD;
                rtnObj._VALUE_D_U = this._VALUE_D_U;
                rtnObj._VALUE_DD_UU = this._VALUE_DD_UU;
                rtnObj._VALUE_DDD_UUU = this._VALUE_DDD_UUU;
                rtnObj._CALCULATED_FLAG = this._CALCULATED_FLAG;
                rtnObj._CALCULATED_TIME = this._CALCULATED_TIME;
                rtnObj._CALCULATE_TYP = this._CALCULATE_TYP;
                return rtnObj;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }        

        /// <summary>
        /// Column types line up with the property types. NVarChar maps to string, BigInt to long,
        /// Int to int and Float to double. CALC_DT holds up to 8 characters, each underlying id up
        /// to 12, and CALCULATED_TIME exactly 8.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string filterVariable = "CREATE TABLE LORVIVIO_INSR_GRID_CROSS_RESULT_TB (  CALC_DT NVarChar(8),  POLICY_NO BigInt,  POLICY_TYP Int,  OPTION_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  OTHER_UNDERLYING_ID NVarChar(12),  OTHER_UNDERLYING_VALUE Float,  SEQ Int,  VALUE_U_D Float,  VALUE_UU_DD Float,  VALUE_UUU_DDD Float,  VALUE_D_U Float,  VALUE_DD_UU Float,  VALUE_DDD_UUU Float,  CALCULATED_FLAG Int,  CALCULATED_TIME NChar(8),  CALCULATE_TYP Int ) ";
                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(filterVariable);
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Identical to TableCreate except that CALCULATED_TIME is Char(8) instead of NChar(8).
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string filterVariable = "CREATE TABLE LORVIVIO_INSR_GRID_CROSS_RESULT_TB (  CALC_DT NVarChar(8),  POLICY_NO BigInt,  POLICY_TYP Int,  OPTION_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  OTHER_UNDERLYING_ID NVarChar(12),  OTHER_UNDERLYING_VALUE Float,  SEQ Int,  VALUE_U_D Float,  VALUE_UU_DD Float,  VALUE_UUU_DDD Float,  VALUE_D_U Float,  VALUE_DD_UU Float,  VALUE_DDD_UUU Float,  CALCULATED_FLAG Int,  CALCULATED_TIME Char(8),  CALCULATE_TYP Int ) ";
                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(filterVariable);
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        
        /// <summary>
        /// Drops the table with its rows. Instance commands then raise database errors until
        /// TableCreate or TableCreate_MariaDB runs again.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string filterVariable = "DROP TABLE LORVIVIO_INSR_GRID_CROSS_RESULT_TB";
                System.Data.IDbCommand dbcmd = ConnectionManager.get_dbcommand(filterVariable);
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The parameter comes from the command's own CreateParameter, so its class matches the
        /// command's provider. No DbType is set, so the provider infers it from the value's .NET
        /// type. The name must match a placeholder in the command text.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand dbcmd, string name, object value)
        {
            System.Data.IDbDataParameter parameter = dbcmd.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes an empty string. A null string property is therefore stored, matched or
            // deleted as an empty string, never as SQL NULL.
            parameter.Value = value ?? "";
            dbcmd.Parameters.Add(parameter);
        }
        #endregion
    }
}

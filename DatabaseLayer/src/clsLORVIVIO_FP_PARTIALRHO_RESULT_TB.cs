/*
 * Maps rows of the LORVIVIO_FP_PARTIALRHO_RESULT_TB table to an object holding one row's 14 column
 * values, and runs the SQL that reads, inserts, updates and deletes those rows, plus statements
 * that create, empty and drop the table. Each property setter stores its value, flags that column
 * and raises PropertyChanged. Select and SelectOwn turn the flagged columns into an AND-ed WHERE
 * clause. SelectOwn, Create, Insert and a successful Update store a Clone of the values in
 * _original, and a later Update uses that snapshot to find the row it rewrites. Commands come from
 * ConnectionManager, and failures in the SQL and conversion methods are rethrown as a plain
 * Exception that keeps only the message.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <summary>
    /// An instance holds one row. No constructor sets anything, so a new instance has null strings,
    /// zero numbers, no flags and no snapshot.
    /// </summary>
    public class clsLORVIVIO_FP_PARTIALRHO_RESULT_TB : INotifyPropertyChanged
    {
        #region Notify Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter, even when the new value equals the old one. Fields written
        /// directly, as in SelectOwn, Create and Clone, raise nothing.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(
                    this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        /// <summary>
        /// These are static, so a single connection and a single transaction value are shared by
        /// every instance of the class.
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }

        /// <summary>
        /// Each value field is paired with a SelectFlag. Its property setter sets the flag to true
        /// and nothing in the class resets it. BuildSelectFilter and AddSelectParameters both read
        /// the flags.
        /// </summary>
        private string _FP_PARTIALRHO_RESULT_ID;
        private bool _FP_PARTIALRHO_RESULT_IDSelectFlag;

        private string _CALC_DT;
        private bool _CALC_DTSelectFlag;

        private string _INSTRUMENT_ID;
        private bool _INSTRUMENT_IDSelectFlag;

        private int _INSTRUMENT_TYP;
        private bool _INSTRUMENT_TYPSelectFlag;

        private string _UNDERLYING_ID;
        private bool _UNDERLYING_IDSelectFlag;

        private double _UNDERLYING_VALUE;
        private bool _UNDERLYING_VALUESelectFlag;

        private int _PAY_REC;
        private bool _PAY_RECSelectFlag;

        private int _SEQ;
        private bool _SEQSelectFlag;

        private string _TENOR;
        private bool _TENORSelectFlag;

        private double _RHO;
        private bool _RHOSelectFlag;

        private double _CALC_PRICE;
        private bool _CALC_PRICESelectFlag;

        private int _CALCULATED_FLAG;
        private bool _CALCULATED_FLAGSelectFlag;

        private string _CALCULATED_TIME;
        private bool _CALCULATED_TIMESelectFlag;

        private int _CALCULATE_TYP;
        private bool _CALCULATE_TYPSelectFlag;

        // Values as last read from or written to the table; Update finds the stored row by them.
        private clsLORVIVIO_FP_PARTIALRHO_RESULT_TB _original;
        #region Property

        public string FP_PARTIALRHO_RESULT_ID
        {
            get
            {
                return _FP_PARTIALRHO_RESULT_ID;
            }
            set
            {
                // Any assignment flags the column, including assigning the current value or null.
                // Only a new instance starts with the flags cleared.
                _FP_PARTIALRHO_RESULT_IDSelectFlag = true;
                _FP_PARTIALRHO_RESULT_ID = value;
                 RaisePropertyChangedEvent("FP_PARTIALRHO_RESULT_ID");
            }
        }
        public string CALC_DT
        {
            get
            {
                return _CALC_DT;
            }
            set
            {
                _CALC_DTSelectFlag = true;
                _CALC_DT = value;
                 RaisePropertyChangedEvent("CALC_DT");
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
        public int INSTRUMENT_TYP
        {
            get
            {
                return _INSTRUMENT_TYP;
            }
            set
            {
                _INSTRUMENT_TYPSelectFlag = true;
                _INSTRUMENT_TYP = value;
                 RaisePropertyChangedEvent("INSTRUMENT_TYP");
            }
        }

        public string UNDERLYING_ID
        {
            get
            {
                return _UNDERLYING_ID;
            }
            set
            {
                _UNDERLYING_IDSelectFlag = true;
                _UNDERLYING_ID = value;
                 RaisePropertyChangedEvent("UNDERLYING_ID");
            }
        }
        public double UNDERLYING_VALUE
        {
            get
            {
                return _UNDERLYING_VALUE;
            }
            set
            {
                _UNDERLYING_VALUESelectFlag = true;
                _UNDERLYING_VALUE = value;
                 RaisePropertyChangedEvent("UNDERLYING_VALUE");
            }
        }
        public int PAY_REC
        {
            get
            {
                return _PAY_REC;
            }
            set
            {
                _PAY_RECSelectFlag = true;
                _PAY_REC = value;
                 RaisePropertyChangedEvent("PAY_REC");
            }
        }
        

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

        public string TENOR
        {
            get
            {
                return _TENOR;
            }
            set
            {
                _TENORSelectFlag = true;
                _TENOR = value;
                 RaisePropertyChangedEvent("TENOR");
            }
        }

        public double RHO
        {
            get
            {
                return _RHO;
            }
            set
            {
                _RHOSelectFlag = true;
                _RHO = value;
                 RaisePropertyChangedEvent("RHO");
            }
        }

        public double CALC_PRICE
        {
            get
            {
                return _CALC_PRICE;
            }
            set
            {
                _CALC_PRICESelectFlag = true;
                _CALC_PRICE = value;
                 RaisePropertyChangedEvent("CALC_PRICE");
            }
        }

        public int CALCULATED_FLAG
        {
            get
            {
                return _CALCULATED_FLAG;
            }
            set
            {
                _CALCULATED_FLAGSelectFlag = true;
                _CALCULATED_FLAG = value;
                 RaisePropertyChangedEvent("CALCULATED_FLAG");
            }
        }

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

        public int CALCULATE_TYP
        {
            get
            {
                return _CALCULATE_TYP;
            }
            set
            {
                _CALCULATE_TYPSelectFlag = true;
                _CALCULATE_TYP = value;
                 RaisePropertyChangedEvent("CALCULATE_TYP");
            }
        }
        #endregion

        public string QuaryLog_ { get; set; }

        /// <summary>
        /// A null value becomes string.Empty, so a null string property is written as '' and, used
        /// as a filter, matches stored '' rather than NULL rows, since SQL = never matches NULL.
        /// Int and double values arrive boxed and are passed as they are.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        private string BuildSelectFilter()
        {
            // Starting with 1=1 lets every added clause begin with AND. With no flags set the
            // filter stays WHERE 1=1 and the query reads the whole table. For example, after
            // INSTRUMENT_ID and SEQ are set, the result is WHERE 1=1 AND INSTRUMENT_ID =
            // @INSTRUMENT_ID AND SEQ = @SEQ.
            string filter = "WHERE 1=1";

            if (_FP_PARTIALRHO_RESULT_IDSelectFlag == true)
            {
                filter += " AND FP_PARTIALRHO_RESULT_ID = @FP_PARTIALRHO_RESULT_ID";
            }

            if (_CALC_DTSelectFlag == true)
            {
                filter += " AND CALC_DT = @CALC_DT";
            }

            if (_INSTRUMENT_IDSelectFlag == true)
            {
                filter += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
            }

            if (_INSTRUMENT_TYPSelectFlag == true)
            {
                filter += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP";
            }

            if (_UNDERLYING_IDSelectFlag == true)
            {
                filter += " AND UNDERLYING_ID = @UNDERLYING_ID";
            }

            if (_UNDERLYING_VALUESelectFlag == true)
            {
                filter += " AND UNDERLYING_VALUE = @UNDERLYING_VALUE";
            }

            if (_PAY_RECSelectFlag == true)
            {
                filter += " AND PAY_REC = @PAY_REC";
            }

            if (_SEQSelectFlag == true)
            {
                filter += " AND SEQ = @SEQ";
            }

            if (_TENORSelectFlag == true)
            {
                filter += " AND TENOR = @TENOR";
            }

            if (_RHOSelectFlag == true)
            {
                filter += " AND RHO = @RHO";
            }

            if (_CALC_PRICESelectFlag == true)
            {
                filter += " AND CALC_PRICE = @CALC_PRICE";
            }

            if (_CALCULATED_FLAGSelectFlag == true)
            {
                filter += " AND CALCULATED_FLAG = @CALCULATED_FLAG";
            }

            if (_CALCULATED_TIMESelectFlag == true)
            {
                filter += " AND CALCULATED_TIME = @CALCULATED_TIME";
            }

            if (_CALCULATE_TYPSelectFlag == true)
            {
                filter += " AND CALCULATE_TYP = @CALCULATE_TYP";
            }

            return filter;
        }

        /// <summary>
        /// This tests the same flags as BuildSelectFilter, so each placeholder in the WHERE text
        /// gets exactly one parameter. A column added to one method has to be added to the other.
        /// Values are read from the fields.
        /// </summary>
        private void AddSelectParameters(IDbCommand cmd)
        {
            if (_FP_PARTIALRHO_RESULT_IDSelectFlag == true) AddParameter(cmd, "@FP_PARTIALRHO_RESULT_ID", _FP_PARTIALRHO_RESULT_ID);
            if (_CALC_DTSelectFlag == true) AddParameter(cmd, "@CALC_DT", _CALC_DT);
            if (_INSTRUMENT_IDSelectFlag == true) AddParameter(cmd, "@INSTRUMENT_ID", _INSTRUMENT_ID);
            if (_INSTRUMENT_TYPSelectFlag == true) AddParameter(cmd, "@INSTRUMENT_TYP", _INSTRUMENT_TYP);
            if (_UNDERLYING_IDSelectFlag == true) AddParameter(cmd, "@UNDERLYING_ID", _UNDERLYING_ID);
            if (_UNDERLYING_VALUESelectFlag == true) AddParameter(cmd, "@UNDERLYING_VALUE", _UNDERLYING_VALUE);
            if (_PAY_RECSelectFlag == true) AddParameter(cmd, "@PAY_REC", _PAY_REC);
            if (_SEQSelectFlag == true) AddParameter(cmd, "@SEQ", _SEQ);
            if (_TENORSelectFlag == true) AddParameter(cmd, "@TENOR", _TENOR);
            if (_RHOSelectFlag == true) AddParameter(cmd, "@RHO", _RHO);
            if (_CALC_PRICESelectFlag == true) AddParameter(cmd, "@CALC_PRICE", _CALC_PRICE);
            if (_CALCULATED_FLAGSelectFlag == true) AddParameter(cmd, "@CALCULATED_FLAG", _CALCULATED_FLAG);
            if (_CALCULATED_TIMESelectFlag == true) AddParameter(cmd, "@CALCULATED_TIME", _CALCULATED_TIME);
            if (_CALCULATE_TYPSelectFlag == true) AddParameter(cmd, "@CALCULATE_TYP", _CALCULATE_TYP);
        }

        /// <summary>
        /// All 14 placeholders get a value whether or not their column is flagged. Insert, Update
        /// and Delete depend on this full set, and null strings are sent as ''.
        /// </summary>
        private void AddAllParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@FP_PARTIALRHO_RESULT_ID", FP_PARTIALRHO_RESULT_ID);
            AddParameter(cmd, "@CALC_DT", CALC_DT);
            AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
            AddParameter(cmd, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
            AddParameter(cmd, "@UNDERLYING_ID", UNDERLYING_ID);
            AddParameter(cmd, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
            AddParameter(cmd, "@PAY_REC", PAY_REC);
            AddParameter(cmd, "@SEQ", SEQ);
            AddParameter(cmd, "@TENOR", TENOR);
            AddParameter(cmd, "@RHO", RHO);
            AddParameter(cmd, "@CALC_PRICE", CALC_PRICE);
            AddParameter(cmd, "@CALCULATED_FLAG", CALCULATED_FLAG);
            AddParameter(cmd, "@CALCULATED_TIME", CALCULATED_TIME);
            AddParameter(cmd, "@CALCULATE_TYP", CALCULATE_TYP);
        }

        /// <summary>
        /// Returns the matching rows as a DataTable and leaves this object's values and snapshot
        /// unchanged.
        /// </summary>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string sql = "SELECT FP_PARTIALRHO_RESULT_ID,CALC_DT,INSTRUMENT_ID,INSTRUMENT_TYP,UNDERLYING_ID,UNDERLYING_VALUE,PAY_REC,SEQ,TENOR,RHO,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP" + " " +
                             "FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB ";
                string filter = BuildSelectFilter();

                DbDataAdapter da = ConnectionManager.get_adapter(sql + filter);
                // Parameters must be attached to the adapter's SelectCommand before Fill runs the
                // query. Otherwise the placeholders in the filter have no values.
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the matching rows into this object and returns how many matched. Zero means
        /// nothing was loaded.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string sql = "SELECT FP_PARTIALRHO_RESULT_ID,CALC_DT,INSTRUMENT_ID,INSTRUMENT_TYP,UNDERLYING_ID,UNDERLYING_VALUE,PAY_REC,SEQ,TENOR,RHO,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP" + " " +
                             "FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB ";
                string filter = BuildSelectFilter();

                DbDataAdapter da = ConnectionManager.get_adapter(sql + filter);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                // Each row overwrites the fields, so with several matches the object ends up
                // holding the last row returned. With no match, the fields and _original stay as
                // they were.
                foreach (DataRow dr1 in dt.Select())
                {
                    // Writing the fields directly raises no PropertyChanged and leaves the flags
                    // set, so the same filter can be run again after the load.
                    _FP_PARTIALRHO_RESULT_ID = Convert.ToString(dr1[0]);
                    _CALC_DT = Convert.ToString(dr1[1]);
                    _INSTRUMENT_ID = Convert.ToString(dr1[2]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr1[3]);
                    _UNDERLYING_ID = Convert.ToString(dr1[4]);
                    _UNDERLYING_VALUE = Convert.ToDouble(dr1[5]);
                    _PAY_REC = Convert.ToInt32(dr1[6]);
                    _SEQ = Convert.ToInt32(dr1[7]);
                    _TENOR = Convert.ToString(dr1[8]);
                    _RHO = Convert.ToDouble(dr1[9]);
                    _CALC_PRICE = Convert.ToDouble(dr1[10]);
                    _CALCULATED_FLAG = Convert.ToInt32(dr1[11]);
                    _CALCULATED_TIME = Convert.ToString(dr1[12]);
                    _CALCULATE_TYP = Convert.ToInt32(dr1[13]);
                    // A snapshot is taken for each row, so it always matches whichever row the
                    // fields end up on.
                    _original = Clone();
                }
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true on success and throws on any failure, so the result is never false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string sql = "INSERT INTO LORVIVIO_FP_PARTIALRHO_RESULT_TB ( FP_PARTIALRHO_RESULT_ID,CALC_DT,INSTRUMENT_ID,INSTRUMENT_TYP,UNDERLYING_ID,UNDERLYING_VALUE,PAY_REC,SEQ,TENOR,RHO,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP ) " + " " +
                                        "VALUES ( @FP_PARTIALRHO_RESULT_ID,@CALC_DT,@INSTRUMENT_ID,@INSTRUMENT_TYP,@UNDERLYING_ID,@UNDERLYING_VALUE,@PAY_REC,@SEQ,@TENOR,@RHO,@CALC_PRICE,@CALCULATED_FLAG,@CALCULATED_TIME,@CALCULATE_TYP ) ";
                
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                // The snapshot is taken after the insert so that a following Update finds the row
                // just written. If ExecuteNonQuery throws, _original keeps its earlier value.
                _original = Clone();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Split keeps empty fields, so 13 delimiters give 14 parts. Parts past the
                // fourteenth are ignored. Fewer than 14 parts raise IndexOutOfRangeException, and
                // a null line raises NullReferenceException; both are rethrown as Exception.
                string[] parts = line.Split(delimiter);

                // Going through the setters raises 14 PropertyChanged events and flags every
                // column, so a later Select on this object filters on all 14 parsed values.
                FP_PARTIALRHO_RESULT_ID = parts[0];
                CALC_DT = parts[1];
                INSTRUMENT_ID = parts[2];
                INSTRUMENT_TYP = Convert.ToInt32(parts[3]);
                UNDERLYING_ID = parts[4];
                UNDERLYING_VALUE = Convert.ToDouble(parts[5]);
                PAY_REC = Convert.ToInt32(parts[6]);
                SEQ = Convert.ToInt32(parts[7]);
                TENOR = parts[8];
                RHO = Convert.ToDouble(parts[9]);
                CALC_PRICE = Convert.ToDouble(parts[10]);
                CALCULATED_FLAG = Convert.ToInt32(parts[11]);
                CALCULATED_TIME = parts[12];
                CALCULATE_TYP = Convert.ToInt32(parts[13]);

                // If Insert throws, the object still holds the parsed values and flags but no new
                // snapshot.
                Insert();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the number of rows affected. The SET list takes the current values. A row is
        /// touched only when all 14 columns equal the values last read or written (the current
        /// values when none were). The Float columns are compared by exact equality.
        /// </summary>
        public int Update()
        {
            try
            {
                // The ORG_ placeholders carry the snapshot and the unprefixed ones carry the
                // current values. This lets one statement change any column, including the ID
                // columns used to find the row.
                string sql = "UPDATE " +
                            "LORVIVIO_FP_PARTIALRHO_RESULT_TB " +
                            "SET " +
                            "FP_PARTIALRHO_RESULT_ID = @FP_PARTIALRHO_RESULT_ID," +
                            "CALC_DT = @CALC_DT," +
                            "INSTRUMENT_ID = @INSTRUMENT_ID," +
                            "INSTRUMENT_TYP = @INSTRUMENT_TYP," +
                            "UNDERLYING_ID = @UNDERLYING_ID," +
                            "UNDERLYING_VALUE = @UNDERLYING_VALUE," +
                            "PAY_REC = @PAY_REC," +
                            "SEQ = @SEQ," +
                            "TENOR = @TENOR," +
                            "RHO = @RHO," +
                            "CALC_PRICE = @CALC_PRICE," +
                            "CALCULATED_FLAG = @CALCULATED_FLAG," +
                            "CALCULATED_TIME = @CALCULATED_TIME," +
                            "CALCULATE_TYP = @CALCULATE_TYP" +
                            " WHERE " +
                            "FP_PARTIALRHO_RESULT_ID = @ORG_FP_PARTIALRHO_RESULT_ID AND "+
                            "CALC_DT = @ORG_CALC_DT AND "+
                            "INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND "+
                            "INSTRUMENT_TYP = @ORG_INSTRUMENT_TYP AND "+
                            "UNDERLYING_ID = @ORG_UNDERLYING_ID AND "+
                            "UNDERLYING_VALUE = @ORG_UNDERLYING_VALUE AND "+
                            "PAY_REC = @ORG_PAY_REC AND "+
                            "SEQ = @ORG_SEQ AND "+
                            "TENOR = @ORG_TENOR AND "+
                            "RHO = @ORG_RHO AND "+
                            "CALC_PRICE = @ORG_CALC_PRICE AND "+
                            "CALCULATED_FLAG = @ORG_CALCULATED_FLAG AND "+
                            "CALCULATED_TIME = @ORG_CALCULATED_TIME AND "+
                            "CALCULATE_TYP = @ORG_CALCULATE_TYP " +
                            " ";
                
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddAllParameters(cmd);
                // When there is no snapshot, the WHERE clause uses the current values. The stored
                // row must then already hold those values, so the SET writes them back unchanged.
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB original = _original ?? this;
                AddParameter(cmd, "@ORG_FP_PARTIALRHO_RESULT_ID", original._FP_PARTIALRHO_RESULT_ID);
                AddParameter(cmd, "@ORG_CALC_DT", original._CALC_DT);
                AddParameter(cmd, "@ORG_INSTRUMENT_ID", original._INSTRUMENT_ID);
                AddParameter(cmd, "@ORG_INSTRUMENT_TYP", original._INSTRUMENT_TYP);
                AddParameter(cmd, "@ORG_UNDERLYING_ID", original._UNDERLYING_ID);
                AddParameter(cmd, "@ORG_UNDERLYING_VALUE", original._UNDERLYING_VALUE);
                AddParameter(cmd, "@ORG_PAY_REC", original._PAY_REC);
                AddParameter(cmd, "@ORG_SEQ", original._SEQ);
                AddParameter(cmd, "@ORG_TENOR", original._TENOR);
                AddParameter(cmd, "@ORG_RHO", original._RHO);
                AddParameter(cmd, "@ORG_CALC_PRICE", original._CALC_PRICE);
                AddParameter(cmd, "@ORG_CALCULATED_FLAG", original._CALCULATED_FLAG);
                AddParameter(cmd, "@ORG_CALCULATED_TIME", original._CALCULATED_TIME);
                AddParameter(cmd, "@ORG_CALCULATE_TYP", original._CALCULATE_TYP);
                // For example, SelectOwn loads RHO 0.5 and the caller sets RHO to 0.7. The WHERE
                // clause looks for RHO = 0.5, the SET writes 0.7, the count is 1, and the snapshot
                // then holds 0.7.
                int count = cmd.ExecuteNonQuery();
                // The snapshot is refreshed only when a row matched. A count of 0 keeps the old
                // snapshot, so the call can be retried. Identical stored rows all match, giving a
                // count above 1.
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
        /// Matches on the current values, not the snapshot, so properties changed since the last
        /// read must be set back before deleting. Every identical matching row is removed. It
        /// returns true even when nothing matched, and _original is left as it was.
        /// </summary>
        public bool Delete()
        {
            try
            {
                // The Float columns UNDERLYING_VALUE, RHO and CALC_PRICE are compared by exact
                // equality, so the doubles held here must equal the stored values bit for bit.
                string sql = "DELETE FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB WHERE " +
                            "FP_PARTIALRHO_RESULT_ID = @FP_PARTIALRHO_RESULT_ID AND "+
                            "CALC_DT = @CALC_DT AND "+
                            "INSTRUMENT_ID = @INSTRUMENT_ID AND "+
                            "INSTRUMENT_TYP = @INSTRUMENT_TYP AND "+
                            "UNDERLYING_ID = @UNDERLYING_ID AND "+
                            "UNDERLYING_VALUE = @UNDERLYING_VALUE AND "+
                            "PAY_REC = @PAY_REC AND "+
                            "SEQ = @SEQ AND "+
                            "TENOR = @TENOR AND "+
                            "RHO = @RHO AND "+
                            "CALC_PRICE = @CALC_PRICE AND "+
                            "CALCULATED_FLAG = @CALCULATED_FLAG AND "+
                            "CALCULATED_TIME = @CALCULATED_TIME AND "+
                            "CALCULATE_TYP = @CALCULATE_TYP " +
                            " ";
                
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This is static and needs no instance. It removes every row but keeps the table and its
        /// columns.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string sql = "DELETE FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reads columns by position 0 to 13, so the DataRow must follow the column order of
        /// Select's list, for example a row of the table Select returns. A NULL in a numeric column
        /// throws, as in SelectOwn.
        /// </summary>
        public static clsLORVIVIO_FP_PARTIALRHO_RESULT_TB Create(DataRow dr)
        {
            try
            {
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB clsLORVIVIO_FP_PARTIALRHO_RESULT_TB = new clsLORVIVIO_FP_PARTIALRHO_RESULT_TB();

                // Fields are set directly, so no flags are set: calling Select on the returned
                // object reads the whole table unless properties are assigned first.
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._FP_PARTIALRHO_RESULT_ID = Convert.ToString(dr[0]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALC_DT = Convert.ToString(dr[1]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._INSTRUMENT_ID = Convert.ToString(dr[2]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._INSTRUMENT_TYP = Convert.ToInt32(dr[3]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._UNDERLYING_ID = Convert.ToString(dr[4]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._UNDERLYING_VALUE = Convert.ToDouble(dr[5]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._PAY_REC = Convert.ToInt32(dr[6]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._SEQ = Convert.ToInt32(dr[7]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._TENOR = Convert.ToString(dr[8]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._RHO = Convert.ToDouble(dr[9]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALC_PRICE = Convert.ToDouble(dr[10]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATED_FLAG = Convert.ToInt32(dr[11]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATED_TIME = Convert.ToString(dr[12]);
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATE_TYP = Convert.ToInt32(dr[13]);
                // With the snapshot in place, Update on the created object finds the row it came
                // from.
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._original = clsLORVIVIO_FP_PARTIALRHO_RESULT_TB.Clone();
                return clsLORVIVIO_FP_PARTIALRHO_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Copies only the 14 values. The copy has no flags, no snapshot and no event handlers, so
        /// storing it in _original never chains to older snapshots.
        /// </summary>
        public clsLORVIVIO_FP_PARTIALRHO_RESULT_TB Clone()
        {
            try
            {
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB clsLORVIVIO_FP_PARTIALRHO_RESULT_TB = new clsLORVIVIO_FP_PARTIALRHO_RESULT_TB();

                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._FP_PARTIALRHO_RESULT_ID = _FP_PARTIALRHO_RESULT_ID;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALC_DT = _CALC_DT;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._INSTRUMENT_ID = _INSTRUMENT_ID;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._INSTRUMENT_TYP = _INSTRUMENT_TYP;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._UNDERLYING_ID = _UNDERLYING_ID;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._UNDERLYING_VALUE = _UNDERLYING_VALUE;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._PAY_REC = _PAY_REC;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._SEQ = _SEQ;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._TENOR = _TENOR;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._RHO = _RHO;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALC_PRICE = _CALC_PRICE;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATED_FLAG = _CALCULATED_FLAG;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATED_TIME = _CALCULATED_TIME;
                clsLORVIVIO_FP_PARTIALRHO_RESULT_TB._CALCULATE_TYP = _CALCULATE_TYP;
                return clsLORVIVIO_FP_PARTIALRHO_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static int TableCreate()
        {
            try
            {
                // The table declares no key or unique constraint, so identical rows can exist side
                // by side, and Update and Delete then act on all of them. The text widths cap
                // values: CALC_DT at 8 characters, TENOR at 4, CALCULATED_TIME at 17.
                string sql = "CREATE TABLE LORVIVIO_FP_PARTIALRHO_RESULT_TB (  FP_PARTIALRHO_RESULT_ID NVarChar(22),  CALC_DT NVarChar(8),  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  PAY_REC Int,  SEQ Int,  TENOR NVarChar(4),  RHO Float,  CALC_PRICE Float,  CALCULATED_FLAG Int,  CALCULATED_TIME NVarChar(17),  CALCULATE_TYP Int ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public static int TableCreate_MariaDB()
        {
            try
            {
                // The SQL text is the same as in TableCreate, using NVarChar, Int and Float column
                // types.
                string sql = "CREATE TABLE LORVIVIO_FP_PARTIALRHO_RESULT_TB (  FP_PARTIALRHO_RESULT_ID NVarChar(22),  CALC_DT NVarChar(8),  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  PAY_REC Int,  SEQ Int,  TENOR NVarChar(4),  RHO Float,  CALC_PRICE Float,  CALCULATED_FLAG Int,  CALCULATED_TIME NVarChar(17),  CALCULATE_TYP Int ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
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
                // Drops the table together with its data. The other methods need TableCreate to
                // run again before they can work.
                string sql = "DROP TABLE LORVIVIO_FP_PARTIALRHO_RESULT_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Removes every row in LORVIVIO_FP_PARTIALRHO_RESULT_TB for the given instrument, on all
        /// calculation dates. A null instID is sent as ''. It returns true even when nothing was
        /// deleted.
        /// </summary>
        public bool DeleteInst(string instID)
        {
            try
            {
                // Uses no instance field, so any instance can run it. This object's values, flags
                // and snapshot are left untouched.
                string sql = "DELETE FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddParameter(cmd, "@INSTRUMENT_ID", instID);
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Removes rows in LORVIVIO_FP_PARTIALRHO_RESULT_TB matching both the date string and the
        /// instrument. The date is compared as text, so it must be written exactly as stored.
        /// </summary>
        public bool DeleteInstDate(string calcDateStr, string instID)
        {
            try
            {
                string sql = "DELETE FROM LORVIVIO_FP_PARTIALRHO_RESULT_TB WHERE CALC_DT = @CALC_DT AND INSTRUMENT_ID = @INSTRUMENT_ID ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                // A null calcDateStr or instID is sent as '', which matches only rows storing an
                // empty string.
                AddParameter(cmd, "@CALC_DT", calcDateStr);
                AddParameter(cmd, "@INSTRUMENT_ID", instID);
                // Returns true whether or not any row matched. The number of affected rows from
                // ExecuteNonQuery is discarded.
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

/*
 * Maps one row of the LORVIVIO_INSR_GRID_RESULT_TB table to an object with seventeen typed
 * properties, and runs parameterized SELECT, INSERT, UPDATE and DELETE statements for it, along
 * with table-wide clear, create and drop. Setting a property through its setter marks that column
 * as a filter, and Select or SelectOwn then build a WHERE clause from exactly the marked columns.
 * Rows read back by SelectOwn or Create, and rows written by Insert or by a successful Update,
 * leave a Clone in _original, which Update uses to find the stored row it must change. Commands
 * and adapters come from ConnectionManager, and every method rewraps any failure as a plain
 * Exception that carries only the original message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
namespace DatabaseLayer
{
    /// <summary>
    /// Each instance holds one row's values. Only the setters set the per-column SelectFlag fields,
    /// and nothing clears them, so once a property has been assigned it stays part of every later
    /// Select or SelectOwn filter on this instance.
    /// </summary>
    public class clsLORVIVIO_INSR_GRID_RESULT_TB : INotifyPropertyChanged
    {
        // PropertyChanged Event Handler
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every property setter calls this after storing its new value, even when the value is
        /// unchanged.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave the invocation with a null reference.
            var eh = PropertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // static Sqlconnection
        public static SqlConnection SqlConnection_ { get; set; }
        // static Transaction
        public static SqlTransaction SqlTransaction_ { get; set; }

        // Constructor
        public clsLORVIVIO_INSR_GRID_RESULT_TB() {
        }

        /// <summary>
        /// Each column follows the same pattern: a backing field, a SelectFlag, and a property
        /// whose setter stores the value, sets the flag and raises PropertyChanged. SelectOwn,
        /// Create and Clone write the backing fields directly, so they neither mark a filter nor
        /// raise the event.
        /// </summary>
        private string _CALC_DT;
        private bool _CALC_DTSelectFlag;
        public string CALC_DT
        {
            get { return _CALC_DT; }
            // Assigning null still sets the flag, so Select then filters with CALC_DT = @CALC_DT
            // and AddParameter binds that parameter as an empty string.
            set { _CALC_DTSelectFlag = true;_CALC_DT = value; RaisePropertyChangedEvent("CALC_DT");}
        }
        private Int64 _POLICY_NO;
        private bool _POLICY_NOSelectFlag;
        public Int64 POLICY_NO
        {
            get { return _POLICY_NO; }
            set { _POLICY_NOSelectFlag = true;_POLICY_NO = value; RaisePropertyChangedEvent("POLICY_NO");}
        }
        private Int32 _POLICY_TYP;
        private bool _POLICY_TYPSelectFlag;
        public Int32 POLICY_TYP
        {
            get { return _POLICY_TYP; }
            set { _POLICY_TYPSelectFlag = true;_POLICY_TYP = value; RaisePropertyChangedEvent("POLICY_TYP");}
        }
        private Int32 _OPTION_TYP;
        private bool _OPTION_TYPSelectFlag;
        public Int32 OPTION_TYP
        {
            get { return _OPTION_TYP; }
            set { _OPTION_TYPSelectFlag = true;_OPTION_TYP = value; RaisePropertyChangedEvent("OPTION_TYP");}
        }
        private string _UNDERLYING_ID;
        private bool _UNDERLYING_IDSelectFlag;
        public string UNDERLYING_ID
        {
            get { return _UNDERLYING_ID; }
            set { _UNDERLYING_IDSelectFlag = true;_UNDERLYING_ID = value; RaisePropertyChangedEvent("UNDERLYING_ID");}
        }
        private double _UNDERLYING_VALUE;
        private bool _UNDERLYING_VALUESelectFlag;
        public double UNDERLYING_VALUE
        {
            get { return _UNDERLYING_VALUE; }
            set { _UNDERLYING_VALUESelectFlag = true;_UNDERLYING_VALUE = value; RaisePropertyChangedEvent("UNDERLYING_VALUE");}
        }
        private Int32 _SEQ;
        private bool _SEQSelectFlag;
        public Int32 SEQ
        {
            get { return _SEQ; }
            set { _SEQSelectFlag = true;_SEQ = value; RaisePropertyChangedEvent("SEQ");}
        }
        private double _VALUE_C;
        private bool _VALUE_CSelectFlag;
        public double VALUE_C
        {
            get { return _VALUE_C; }
            set { _VALUE_CSelectFlag = true;_VALUE_C = value; RaisePropertyChangedEvent("VALUE_C");}
        }
        private double _VALUE_U;
        private bool _VALUE_USelectFlag;
        public double VALUE_U
        {
            get { return _VALUE_U; }
            set { _VALUE_USelectFlag = true;_VALUE_U = value; RaisePropertyChangedEvent("VALUE_U");}
        }
        private double _VALUE_UU;
        private bool _VALUE_UUSelectFlag;
        public double VALUE_UU
        {
            get { return _VALUE_UU; }
            set { _VALUE_UUSelectFlag = true;_VALUE_UU = value; RaisePropertyChangedEvent("VALUE_UU");}
        }
        private double _VALUE_UUU;
        private bool _VALUE_UUUSelectFlag;
        public double VALUE_UUU
        {
            get { return _VALUE_UUU; }
            set { _VALUE_UUUSelectFlag = true;_VALUE_UUU = value; RaisePropertyChangedEvent("VALUE_UUU");}
        }
        private double _VALUE_D;
        private bool _VALUE_DSelectFlag;
        public double VALUE_D
        {
            get { return _VALUE_D; }
            set { _VALUE_DSelectFlag = true;_VALUE_D = value; RaisePropertyChangedEvent("VALUE_D");}
        }
        private double _VALUE_DD;
        private bool _VALUE_DDSelectFlag;
        public double VALUE_DD
        {
            get { return _VALUE_DD; }
            set { _VALUE_DDSelectFlag = true;_VALUE_DD = value; RaisePropertyChangedEvent("VALUE_DD");}
        }
        private double _VALUE_DDD;
        private bool _VALUE_DDDSelectFlag;
        public double VALUE_DDD
        {
            get { return _VALUE_DDD; }
            set { _VALUE_DDDSelectFlag = true;_VALUE_DDD = value; RaisePropertyChangedEvent("VALUE_DDD");}
        }
        private Int32 _CALCULATED_FLAG;
        private bool _CALCULATED_FLAGSelectFlag;
        public Int32 CALCULATED_FLAG
        {
            get { return _CALCULATED_FLAG; }
            set { _CALCULATED_FLAGSelectFlag = true;_CALCULATED_FLAG = value; RaisePropertyChangedEvent("CALCULATED_FLAG");}
        }
        private string _CALCULATED_TIME;
        private bool _CALCULATED_TIMESelectFlag;
        public string CALCULATED_TIME
        {
            get { return _CALCULATED_TIME; }
            set { _CALCULATED_TIMESelectFlag = true;_CALCULATED_TIME = value; RaisePropertyChangedEvent("CALCULATED_TIME");}
        }
        private Int32 _CALCULATE_TYP;
        private bool _CALCULATE_TYPSelectFlag;
        public Int32 CALCULATE_TYP
        {
            get { return _CALCULATE_TYP; }
            set { _CALCULATE_TYPSelectFlag = true;_CALCULATE_TYP = value; RaisePropertyChangedEvent("CALCULATE_TYP");}
        }
        // Values last loaded or saved; Update finds the stored row by them.
        private clsLORVIVIO_INSR_GRID_RESULT_TB _original;

        private static string AddCondition(string strWHERE, List<KeyValuePair<string, object>> parameters, string column, object value)
        {
            parameters.Add(new KeyValuePair<string, object>("@" + column, value));
            return strWHERE + " AND " + column + " = @" + column;
        }

        /// <summary>
        /// Creates a parameter through the IDbCommand interface, so the same code serves whichever
        /// provider ConnectionManager returns, and adds it to the command. No DbType is set here;
        /// only the name and the value are given.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Only the three string columns can supply null. A null property is therefore bound as
            // '' rather than as SQL NULL, both when writing and when matching.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }
       
        // this method can listup,By user's select condition.
        
        public System.Data.DataTable Select()
        {
            
            // Returns every row that matches all flagged columns as a new DataTable, without
            // changing this object's fields or _original. When no property has been assigned, it
            // returns the whole table.
            System.Data.DataTable dt = new System.Data.DataTable();
            string strSQL;
            string strWHERE;
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            try {
                strSQL = "SELECT CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,VALUE_C,VALUE_U,VALUE_UU,VALUE_UUU,VALUE_D,VALUE_DD,VALUE_DDD,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GRID_RESULT_TB ";
                // The always-true "1=1" start lets each AddCondition append " AND ..." without
                // checking whether it is the first condition.
                strWHERE = "WHERE 1=1";
                // Flags are checked in table column order. For an object whose only assigned
                // properties are POLICY_NO = 5 and SEQ = 2, the text becomes "WHERE 1=1 AND
                // POLICY_NO = @POLICY_NO AND SEQ = @SEQ".
                if(_CALC_DTSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALC_DT", _CALC_DT);
                }
                if(_POLICY_NOSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "POLICY_NO", _POLICY_NO);
                }
                if(_POLICY_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "POLICY_TYP", _POLICY_TYP);
                }
                if(_OPTION_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "OPTION_TYP", _OPTION_TYP);
                }
                if(_UNDERLYING_IDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "UNDERLYING_ID", _UNDERLYING_ID);
                }
                if(_UNDERLYING_VALUESelectFlag){
                     // Double columns are compared with plain equality like all the others, so a
                     // filter on UNDERLYING_VALUE or a VALUE_ column matches only rows whose
                     // stored value equals the property exactly.
                     strWHERE = AddCondition(strWHERE, parameters, "UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }
                if(_SEQSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "SEQ", _SEQ);
                }
                if(_VALUE_CSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_C", _VALUE_C);
                }
                if(_VALUE_USelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_U", _VALUE_U);
                }
                if(_VALUE_UUSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_UU", _VALUE_UU);
                }
                if(_VALUE_UUUSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_UUU", _VALUE_UUU);
                }
                if(_VALUE_DSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_D", _VALUE_D);
                }
                if(_VALUE_DDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_DD", _VALUE_DD);
                }
                if(_VALUE_DDDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_DDD", _VALUE_DDD);
                }
                if(_CALCULATED_FLAGSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATED_FLAG", _CALCULATED_FLAG);
                }
                if(_CALCULATED_TIMESelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATED_TIME", _CALCULATED_TIME);
                }
                if(_CALCULATE_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATE_TYP", _CALCULATE_TYP);
                }
                // The adapter is built for the finished SQL text. The parameters collected above
                // must be attached to its SelectCommand before Fill runs, because the text refers
                // to them by name.
                DbDataAdapter adapter = ConnectionManager.get_adapter(strSQL + strWHERE);
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
                }
                // Fill creates the result columns in SELECT list order, which is the order Create
                // and SelectOwn read back by index.
                adapter.Fill(dt);
                
                return dt;
            }
            catch (System.Exception ex){
                // Only the message survives: the caller receives a plain Exception whose type and
                // stack trace belong to this throw, with no inner exception pointing to the
                // database error.
                throw new Exception(ex.Message);
            }
        }

            // this method can listup,By user's select condition.
        
        public int SelectOwn()
        {
            // Runs the same filtered query as Select, but copies the result into this object's own
            // fields and returns the number of matching rows.
            System.Data.DataTable dt = new System.Data.DataTable();
            string strSQL;
            string strWHERE;
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            try {
                strSQL = "SELECT CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,VALUE_C,VALUE_U,VALUE_UU,VALUE_UUU,VALUE_D,VALUE_DD,VALUE_DDD,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GRID_RESULT_TB ";
                strWHERE = "WHERE 1=1";
                if(_CALC_DTSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALC_DT", _CALC_DT);
                }
                if(_POLICY_NOSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "POLICY_NO", _POLICY_NO);
                }
                if(_POLICY_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "POLICY_TYP", _POLICY_TYP);
                }
                if(_OPTION_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "OPTION_TYP", _OPTION_TYP);
                }
                if(_UNDERLYING_IDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "UNDERLYING_ID", _UNDERLYING_ID);
                }
                if(_UNDERLYING_VALUESelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }
                if(_SEQSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "SEQ", _SEQ);
                }
                if(_VALUE_CSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_C", _VALUE_C);
                }
                if(_VALUE_USelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_U", _VALUE_U);
                }
                if(_VALUE_UUSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_UU", _VALUE_UU);
                }
                if(_VALUE_UUUSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_UUU", _VALUE_UUU);
                }
                if(_VALUE_DSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_D", _VALUE_D);
                }
                if(_VALUE_DDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_DD", _VALUE_DD);
                }
                if(_VALUE_DDDSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "VALUE_DDD", _VALUE_DDD);
                }
                if(_CALCULATED_FLAGSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATED_FLAG", _CALCULATED_FLAG);
                }
                if(_CALCULATED_TIMESelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATED_TIME", _CALCULATED_TIME);
                }
                if(_CALCULATE_TYPSelectFlag){
                     strWHERE = AddCondition(strWHERE, parameters, "CALCULATE_TYP", _CALCULATE_TYP);
                }
                DbDataAdapter adapter = ConnectionManager.get_adapter(strSQL + strWHERE);
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
                }
                adapter.Fill(dt);
                // Each row overwrites all seventeen fields in turn, so with several matches the
                // object ends up holding the last row of the result. With no match, the fields and
                // _original keep their earlier values.
                foreach (DataRow row in dt.Select())
                {
                   // Fields are written directly, so loading neither raises PropertyChanged nor
                   // changes which columns are flagged. Convert.ToString turns a database NULL
                   // into an empty string, while the numeric conversions throw
                   // InvalidCastException on NULL.
                   _CALC_DT = System.Convert.ToString(row[0]);
                   _POLICY_NO = System.Convert.ToInt64(row[1]);
                   _POLICY_TYP = System.Convert.ToInt32(row[2]);
                   _OPTION_TYP = System.Convert.ToInt32(row[3]);
                   _UNDERLYING_ID = System.Convert.ToString(row[4]);
                   _UNDERLYING_VALUE = System.Convert.ToDouble(row[5]);
                   _SEQ = System.Convert.ToInt32(row[6]);
                   _VALUE_C = System.Convert.ToDouble(row[7]);
                   _VALUE_U = System.Convert.ToDouble(row[8]);
                   _VALUE_UU = System.Convert.ToDouble(row[9]);
                   _VALUE_UUU = System.Convert.ToDouble(row[10]);
                   _VALUE_D = System.Convert.ToDouble(row[11]);
                   _VALUE_DD = System.Convert.ToDouble(row[12]);
                   _VALUE_DDD = System.Convert.ToDouble(row[13]);
                   _CALCULATED_FLAG = System.Convert.ToInt32(row[14]);
                   _CALCULATED_TIME = System.Convert.ToString(row[15]);
                   _CALCULATE_TYP = System.Convert.ToInt32(row[16]);
                   // The snapshot records the row just loaded, so a later Update still locates it
                   // by these values after properties are edited.
                   _original = Clone();
                }
                // Returns the match count rather than the table; 0 means nothing was loaded.
                return dt.Rows.Count;
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        // Query
        public string QuaryLog_ { get; set; }
        
        /// <summary>
        /// Writes the current values of all seventeen properties as a new row, whatever their
        /// SelectFlags. It returns true once the statement has run; failures arrive as exceptions,
        /// never as false.
        /// </summary>
        public bool Insert()
        {
            try {
                // Placeholder names correspond one to one with the AddParameter names below, so
                // renaming either side alone leaves a placeholder unbound.
                string sqlStr = "INSERT INTO LORVIVIO_INSR_GRID_RESULT_TB ( CALC_DT,POLICY_NO,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,VALUE_C,VALUE_U,VALUE_UU,VALUE_UUU,VALUE_D,VALUE_DD,VALUE_DDD,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP ) VALUES ( @CALC_DT,@POLICY_NO,@POLICY_TYP,@OPTION_TYP,@UNDERLYING_ID,@UNDERLYING_VALUE,@SEQ,@VALUE_C,@VALUE_U,@VALUE_UU,@VALUE_UUU,@VALUE_D,@VALUE_DD,@VALUE_DDD,@CALCULATED_FLAG,@CALCULATED_TIME,@CALCULATE_TYP ) ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                AddParameter(command, "@CALC_DT", CALC_DT);
                AddParameter(command, "@POLICY_NO", POLICY_NO);
                AddParameter(command, "@POLICY_TYP", POLICY_TYP);
                AddParameter(command, "@OPTION_TYP", OPTION_TYP);
                AddParameter(command, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(command, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(command, "@SEQ", SEQ);
                AddParameter(command, "@VALUE_C", VALUE_C);
                AddParameter(command, "@VALUE_U", VALUE_U);
                AddParameter(command, "@VALUE_UU", VALUE_UU);
                AddParameter(command, "@VALUE_UUU", VALUE_UUU);
                AddParameter(command, "@VALUE_D", VALUE_D);
                AddParameter(command, "@VALUE_DD", VALUE_DD);
                AddParameter(command, "@VALUE_DDD", VALUE_DDD);
                AddParameter(command, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(command, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(command, "@CALCULATE_TYP", CALCULATE_TYP);
                command.ExecuteNonQuery();
                // Taking the snapshot only after the insert succeeds lets Update target the
                // inserted row later. If ExecuteNonQuery throws, _original keeps its previous
                // value.
                _original = Clone();
                return true;
                
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Parses one delimited text line into the properties, then inserts it as a row through
        /// Insert.
        /// </summary>
        public bool InsertFromText(string line , char delimiter)
        {
            string[] splitTexts;
            try {
                // The line must hold at least seventeen fields in table column order; fields past
                // the seventeenth are ignored. A line with sixteen valid fields passes every
                // conversion through CALCULATED_TIME and then fails reading splitTexts[16], and
                // that index error is rewrapped as Exception.
                splitTexts = line.Split(delimiter);
                // Assignments go through the setters, so every SelectFlag ends up set and a later
                // Select on this object filters on all seventeen columns. Numbers are parsed with
                // the current culture, so under a culture whose decimal separator is a comma,
                // "1.5" is not read as one and a half.
                CALC_DT = splitTexts[0];
                // Text fields are taken as they stand. Numeric fields pass through Convert, which
                // throws FormatException on non-numeric text and OverflowException when the value
                // exceeds the target type, for example "3000000000" for POLICY_TYP.
                POLICY_NO = System.Convert.ToInt64(splitTexts[1]);
                POLICY_TYP = System.Convert.ToInt32(splitTexts[2]);
                OPTION_TYP = System.Convert.ToInt32(splitTexts[3]);
                UNDERLYING_ID = splitTexts[4];
                UNDERLYING_VALUE = System.Convert.ToDouble(splitTexts[5]);
                SEQ = System.Convert.ToInt32(splitTexts[6]);
                VALUE_C = System.Convert.ToDouble(splitTexts[7]);
                VALUE_U = System.Convert.ToDouble(splitTexts[8]);
                VALUE_UU = System.Convert.ToDouble(splitTexts[9]);
                VALUE_UUU = System.Convert.ToDouble(splitTexts[10]);
                VALUE_D = System.Convert.ToDouble(splitTexts[11]);
                VALUE_DD = System.Convert.ToDouble(splitTexts[12]);
                VALUE_DDD = System.Convert.ToDouble(splitTexts[13]);
                CALCULATED_FLAG = System.Convert.ToInt32(splitTexts[14]);
                CALCULATED_TIME = splitTexts[15];
                CALCULATE_TYP = System.Convert.ToInt32(splitTexts[16]);
                

                // Insert runs only after every field has parsed. If a conversion fails, no row is
                // written, but the properties assigned before the failure keep their new values
                // and flags.
                Insert();
                return true;
                
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Rewrites the stored rows that match the snapshot in all seventeen columns with the
        /// current values, and returns how many rows the database reports as changed.
        /// </summary>
        public int Update()
        {
            try {
                // The SET list uses this object's current values, the WHERE list the values last
                // loaded or saved, or the current values when there are none.
                string sqlStr = "UPDATE LORVIVIO_INSR_GRID_RESULT_TB SET CALC_DT = @CALC_DT,POLICY_NO = @POLICY_NO,POLICY_TYP = @POLICY_TYP,OPTION_TYP = @OPTION_TYP,UNDERLYING_ID = @UNDERLYING_ID,UNDERLYING_VALUE = @UNDERLYING_VALUE,SEQ = @SEQ,VALUE_C = @VALUE_C,VALUE_U = @VALUE_U,VALUE_UU = @VALUE_UU,VALUE_UUU = @VALUE_UUU,VALUE_D = @VALUE_D,VALUE_DD = @VALUE_DD,VALUE_DDD = @VALUE_DDD,CALCULATED_FLAG = @CALCULATED_FLAG,CALCULATED_TIME = @CALCULATED_TIME,CALCULATE_TYP = @CALCULATE_TYP WHERE CALC_DT = @ORG_CALC_DT AND POLICY_NO = @ORG_POLICY_NO AND POLICY_TYP = @ORG_POLICY_TYP AND OPTION_TYP = @ORG_OPTION_TYP AND UNDERLYING_ID = @ORG_UNDERLYING_ID AND UNDERLYING_VALUE = @ORG_UNDERLYING_VALUE AND SEQ = @ORG_SEQ AND VALUE_C = @ORG_VALUE_C AND VALUE_U = @ORG_VALUE_U AND VALUE_UU = @ORG_VALUE_UU AND VALUE_UUU = @ORG_VALUE_UUU AND VALUE_D = @ORG_VALUE_D AND VALUE_DD = @ORG_VALUE_DD AND VALUE_DDD = @ORG_VALUE_DDD AND CALCULATED_FLAG = @ORG_CALCULATED_FLAG AND CALCULATED_TIME = @ORG_CALCULATED_TIME AND CALCULATE_TYP = @ORG_CALCULATE_TYP  ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                AddParameter(command, "@CALC_DT", CALC_DT);
                AddParameter(command, "@POLICY_NO", POLICY_NO);
                AddParameter(command, "@POLICY_TYP", POLICY_TYP);
                AddParameter(command, "@OPTION_TYP", OPTION_TYP);
                AddParameter(command, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(command, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(command, "@SEQ", SEQ);
                AddParameter(command, "@VALUE_C", VALUE_C);
                AddParameter(command, "@VALUE_U", VALUE_U);
                AddParameter(command, "@VALUE_UU", VALUE_UU);
                AddParameter(command, "@VALUE_UUU", VALUE_UUU);
                AddParameter(command, "@VALUE_D", VALUE_D);
                AddParameter(command, "@VALUE_DD", VALUE_DD);
                AddParameter(command, "@VALUE_DDD", VALUE_DDD);
                AddParameter(command, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(command, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(command, "@CALCULATE_TYP", CALCULATE_TYP);
                // Example: SelectOwn loads a row with SEQ 1, SEQ is then set to 2, and Update runs
                // SET SEQ = @SEQ (2) with WHERE ... SEQ = @ORG_SEQ (1). On a fresh object with no
                // snapshot, the match uses the new values, so the statement only touches rows that
                // already hold them.
                clsLORVIVIO_INSR_GRID_RESULT_TB org = _original ?? this;
                // The ORG_ prefix keeps the match parameters apart from the SET parameters of the
                // same column, since both sets are bound to one command.
                AddParameter(command, "@ORG_CALC_DT", org.CALC_DT);
                AddParameter(command, "@ORG_POLICY_NO", org.POLICY_NO);
                AddParameter(command, "@ORG_POLICY_TYP", org.POLICY_TYP);
                AddParameter(command, "@ORG_OPTION_TYP", org.OPTION_TYP);
                AddParameter(command, "@ORG_UNDERLYING_ID", org.UNDERLYING_ID);
                AddParameter(command, "@ORG_UNDERLYING_VALUE", org.UNDERLYING_VALUE);
                AddParameter(command, "@ORG_SEQ", org.SEQ);
                AddParameter(command, "@ORG_VALUE_C", org.VALUE_C);
                AddParameter(command, "@ORG_VALUE_U", org.VALUE_U);
                AddParameter(command, "@ORG_VALUE_UU", org.VALUE_UU);
                AddParameter(command, "@ORG_VALUE_UUU", org.VALUE_UUU);
                AddParameter(command, "@ORG_VALUE_D", org.VALUE_D);
                AddParameter(command, "@ORG_VALUE_DD", org.VALUE_DD);
                AddParameter(command, "@ORG_VALUE_DDD", org.VALUE_DDD);
                AddParameter(command, "@ORG_CALCULATED_FLAG", org.CALCULATED_FLAG);
                AddParameter(command, "@ORG_CALCULATED_TIME", org.CALCULATED_TIME);
                AddParameter(command, "@ORG_CALCULATE_TYP", org.CALCULATE_TYP);
                // Every row equal to the snapshot in all columns is changed, so identical
                // duplicate rows are all rewritten and all counted.
                int count = command.ExecuteNonQuery();
                // The snapshot advances only when some row changed, so after a 0 result the next
                // Update still searches by the old values.
                if(count > 0){
                     _original = Clone();
                }
                return count;
                
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Removes rows equal to the current property values in all seventeen columns. It does not
        /// consult _original, so properties edited since loading make the statement match the
        /// edited values, not the stored row.
        /// </summary>
        public bool Delete()
        {
            try {
                string sqlStr = "DELETE FROM LORVIVIO_INSR_GRID_RESULT_TB WHERE CALC_DT = @CALC_DT AND POLICY_NO = @POLICY_NO AND POLICY_TYP = @POLICY_TYP AND OPTION_TYP = @OPTION_TYP AND UNDERLYING_ID = @UNDERLYING_ID AND UNDERLYING_VALUE = @UNDERLYING_VALUE AND SEQ = @SEQ AND VALUE_C = @VALUE_C AND VALUE_U = @VALUE_U AND VALUE_UU = @VALUE_UU AND VALUE_UUU = @VALUE_UUU AND VALUE_D = @VALUE_D AND VALUE_DD = @VALUE_DD AND VALUE_DDD = @VALUE_DDD AND CALCULATED_FLAG = @CALCULATED_FLAG AND CALCULATED_TIME = @CALCULATED_TIME AND CALCULATE_TYP = @CALCULATE_TYP  ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                AddParameter(command, "@CALC_DT", CALC_DT);
                AddParameter(command, "@POLICY_NO", POLICY_NO);
                AddParameter(command, "@POLICY_TYP", POLICY_TYP);
                AddParameter(command, "@OPTION_TYP", OPTION_TYP);
                AddParameter(command, "@UNDERLYING_ID", UNDERLYING_ID);
                AddParameter(command, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
                AddParameter(command, "@SEQ", SEQ);
                AddParameter(command, "@VALUE_C", VALUE_C);
                AddParameter(command, "@VALUE_U", VALUE_U);
                AddParameter(command, "@VALUE_UU", VALUE_UU);
                AddParameter(command, "@VALUE_UUU", VALUE_UUU);
                AddParameter(command, "@VALUE_D", VALUE_D);
                AddParameter(command, "@VALUE_DD", VALUE_DD);
                AddParameter(command, "@VALUE_DDD", VALUE_DDD);
                AddParameter(command, "@CALCULATED_FLAG", CALCULATED_FLAG);
                AddParameter(command, "@CALCULATED_TIME", CALCULATED_TIME);
                AddParameter(command, "@CALCULATE_TYP", CALCULATE_TYP);
                command.ExecuteNonQuery();
                // Returns true whenever the statement ran, including when no row matched. The
                // affected count is discarded, and _original is left as it was.
                return true;
                
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Static, so it needs no instance: it deletes every row in the table and keeps the table
        /// itself.
        /// </summary>
        public static void TableClear()
        {
            try {
                string sqlStr = "DELETE FROM LORVIVIO_INSR_GRID_RESULT_TB ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                command.ExecuteNonQuery();
                return ;
                
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Builds an object from a DataRow whose columns are in Select order, such as each row of
        /// the table Select returns.
        /// </summary>
        public static clsLORVIVIO_INSR_GRID_RESULT_TB Create(DataRow dr)
        {
            try {
                clsLORVIVIO_INSR_GRID_RESULT_TB rv = new clsLORVIVIO_INSR_GRID_RESULT_TB();
                // Columns are read by position, so a row with a different column order would feed
                // values into the wrong fields or fail conversion. No SelectFlag is set on the
                // result, so its Select starts unfiltered.
                rv._CALC_DT = System.Convert.ToString(dr[0]);
                rv._POLICY_NO = System.Convert.ToInt64(dr[1]);
                rv._POLICY_TYP = System.Convert.ToInt32(dr[2]);
                rv._OPTION_TYP = System.Convert.ToInt32(dr[3]);
                rv._UNDERLYING_ID = System.Convert.ToString(dr[4]);
                rv._UNDERLYING_VALUE = System.Convert.ToDouble(dr[5]);
                rv._SEQ = System.Convert.ToInt32(dr[6]);
                rv._VALUE_C = System.Convert.ToDouble(dr[7]);
                rv._VALUE_U = System.Convert.ToDouble(dr[8]);
                rv._VALUE_UU = System.Convert.ToDouble(dr[9]);
                rv._VALUE_UUU = System.Convert.ToDouble(dr[10]);
                rv._VALUE_D = System.Convert.ToDouble(dr[11]);
                rv._VALUE_DD = System.Convert.ToDouble(dr[12]);
                rv._VALUE_DDD = System.Convert.ToDouble(dr[13]);
                rv._CALCULATED_FLAG = System.Convert.ToInt32(dr[14]);
                rv._CALCULATED_TIME = System.Convert.ToString(dr[15]);
                rv._CALCULATE_TYP = System.Convert.ToInt32(dr[16]);
                // Setting the snapshot equal to the loaded values prepares the object for Update
                // or comparison right away.
                rv._original = rv.Clone();
                return rv;
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        
        /// <summary>
        /// Returns a new object holding copies of the seventeen values only. The SelectFlags,
        /// _original and PropertyChanged subscribers are not carried over, so a clone's Select
        /// returns the whole table until its properties are assigned.
        /// </summary>
        public clsLORVIVIO_INSR_GRID_RESULT_TB Clone()
        {
            try {
                clsLORVIVIO_INSR_GRID_RESULT_TB rv = new clsLORVIVIO_INSR_GRID_RESULT_TB();
                rv._CALC_DT = _CALC_DT;
                rv._POLICY_NO = _POLICY_NO;
                rv._POLICY_TYP = _POLICY_TYP;
                rv._OPTION_TYP = _OPTION_TYP;
                rv._UNDERLYING_ID = _UNDERLYING_ID;
                rv._UNDERLYING_VALUE = _UNDERLYING_VALUE;
                rv._SEQ = _SEQ;
                rv._VALUE_C = _VALUE_C;
                rv._VALUE_U = _VALUE_U;
                rv._VALUE_UU = _VALUE_UU;
                rv._VALUE_UUU = _VALUE_UUU;
                rv._VALUE_D = _VALUE_D;
                rv._VALUE_DD = _VALUE_DD;
                rv._VALUE_DDD = _VALUE_DDD;
                rv._CALCULATED_FLAG = _CALCULATED_FLAG;
                rv._CALCULATED_TIME = _CALCULATED_TIME;
                rv._CALCULATE_TYP = _CALCULATE_TYP;
                return rv;
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Creates the table with no key or constraint and returns the result of ExecuteNonQuery.
        /// The statement fails if the table already exists.
        /// </summary>
        public static int TableCreate()
        {
            try {
                // Column types follow the C# properties: NVarChar for the strings, BigInt for
                // POLICY_NO, Int for the Int32 fields and Float for the doubles. CALCULATED_TIME
                // is a fixed eight characters, so shorter values come back padded with spaces.
                string sqlStr = "CREATE TABLE LORVIVIO_INSR_GRID_RESULT_TB (  CALC_DT NVarChar(8),  POLICY_NO BigInt,  POLICY_TYP Int,  OPTION_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  SEQ Int,  VALUE_C Float,  VALUE_U Float,  VALUE_UU Float,  VALUE_UUU Float,  VALUE_D Float,  VALUE_DD Float,  VALUE_DDD Float,  CALCULATED_FLAG Int,  CALCULATED_TIME NChar(8),  CALCULATE_TYP Int ) ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                return command.ExecuteNonQuery();
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Creates the same table as TableCreate, except that CALCULATED_TIME is declared Char(8)
        /// here instead of NChar(8).
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try {
                string sqlStr = "CREATE TABLE LORVIVIO_INSR_GRID_RESULT_TB (  CALC_DT NVarChar(8),  POLICY_NO BigInt,  POLICY_TYP Int,  OPTION_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  SEQ Int,  VALUE_C Float,  VALUE_U Float,  VALUE_UU Float,  VALUE_UUU Float,  VALUE_D Float,  VALUE_DD Float,  VALUE_DDD Float,  CALCULATED_FLAG Int,  CALCULATED_TIME Char(8),  CALCULATE_TYP Int ) ";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                return command.ExecuteNonQuery();
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
        
        
        /// <summary>
        /// Drops the table and all its rows. TableCreate or TableCreate_MariaDB must run again
        /// before any other method here can succeed.
        /// </summary>
        public static int TableDelete()
        {
            try {
                string sqlStr = "DROP TABLE LORVIVIO_INSR_GRID_RESULT_TB";

                IDbCommand command = ConnectionManager.get_dbcommand(sqlStr);
                return command.ExecuteNonQuery();
            }
            catch (System.Exception ex){
                throw new Exception(ex.Message);
            }
        }
    }
}

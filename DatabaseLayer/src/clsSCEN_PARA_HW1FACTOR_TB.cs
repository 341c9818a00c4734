/*
 * Maps rows of the SCEN_PARA_HW1FACTOR_TB table to an object whose twelve properties mirror its
 * columns, and runs select, insert, update, delete and table DDL against that table through
 * ConnectionManager. Each property setter marks its column as a filter, and BuildWhere turns the
 * marked columns into equality conditions for Select and SelectOwn. SelectOwn, Create, Insert and
 * a successful Update store a Clone of the values in _loaded, which Update then uses to find the
 * row it rewrites, so the current values may change any column, key-like or not. Every method
 * rewraps a failure as a plain Exception carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DatabaseLayer
{
    public class clsSCEN_PARA_HW1FACTOR_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// 고유전역변수
        /// </summary>

        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }

        /// <summary>
        /// 고유메소드
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the handler to a local before the null check keeps a subscriber removed between
        /// the check and the call from turning the call into a null dereference.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// 고유변수
        /// </summary>


        private string _REF_DT;
        /// <summary>
        /// Set to true by the REF_DT setter and never reset, so once assigned, REF_DT stays a
        /// filter for every later Select or SelectOwn on this object; the same holds for each
        /// SelectFlag below. Fields written directly by SelectOwn, Create and Clone leave it false.
        /// </summary>
        private bool _REF_DTSelectFlag;


        public string REF_DT
        {
            get { return _REF_DT; }
            // Assigning any value, including null or the value already held, marks the column and
            // raises PropertyChanged; there is no equality check.
            set
            {
                _REF_DTSelectFlag = true;
                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            }
        }
        private string _CALIBRATE_ID;
        private bool _CALIBRATE_IDSelectFlag;


        public string CALIBRATE_ID
        {
            get { return _CALIBRATE_ID; }
            set
            {
                _CALIBRATE_IDSelectFlag = true;
                _CALIBRATE_ID = value;
                RaisePropertyChangedEvent("CALIBRATE_ID");
            }
        }
        private string _CALIBRATE_TOOLS;
        private bool _CALIBRATE_TOOLSSelectFlag;


        public string CALIBRATE_TOOLS
        {
            get { return _CALIBRATE_TOOLS; }
            set
            {
                _CALIBRATE_TOOLSSelectFlag = true;
                _CALIBRATE_TOOLS = value;
                RaisePropertyChangedEvent("CALIBRATE_TOOLS");
            }
        }
        private string _PROCESS_NM;
        private bool _PROCESS_NMSelectFlag;


        public string PROCESS_NM
        {
            get { return _PROCESS_NM; }
            set
            {
                _PROCESS_NMSelectFlag = true;
                _PROCESS_NM = value;
                RaisePropertyChangedEvent("PROCESS_NM");
            }
        }
        private string _TENOR;
        private bool _TENORSelectFlag;


        public string TENOR
        {
            get { return _TENOR; }
            set
            {
                _TENORSelectFlag = true;
                _TENOR = value;
                RaisePropertyChangedEvent("TENOR");
            }
        }
        private string _SEQ;
        private bool _SEQSelectFlag;


        public string SEQ
        {
            get { return _SEQ; }
            set
            {
                _SEQSelectFlag = true;
                _SEQ = value;
                RaisePropertyChangedEvent("SEQ");
            }
        }
        private int _ALPHA_FIXED;
        private bool _ALPHA_FIXEDSelectFlag;


        /// <summary>
        /// An int has no unset state, so assigning 0 still marks the column and the filter becomes
        /// ALPHA_FIXED = 0 rather than no filter; SIGMA_FIXED and STATUS behave the same.
        /// </summary>
        public int ALPHA_FIXED
        {
            get { return _ALPHA_FIXED; }
            set
            {
                _ALPHA_FIXEDSelectFlag = true;
                _ALPHA_FIXED = value;
                RaisePropertyChangedEvent("ALPHA_FIXED");
            }
        }
        private double _ALPHA;
        private bool _ALPHASelectFlag;


        public double ALPHA
        {
            get { return _ALPHA; }
            set
            {
                _ALPHASelectFlag = true;
                _ALPHA = value;
                RaisePropertyChangedEvent("ALPHA");
            }
        }
        private int _SIGMA_FIXED;
        private bool _SIGMA_FIXEDSelectFlag;


        public int SIGMA_FIXED
        {
            get { return _SIGMA_FIXED; }
            set
            {
                _SIGMA_FIXEDSelectFlag = true;
                _SIGMA_FIXED = value;
                RaisePropertyChangedEvent("SIGMA_FIXED");
            }
        }
        private double _SIGMA;
        private bool _SIGMASelectFlag;


        public double SIGMA
        {
            get { return _SIGMA; }
            set
            {
                _SIGMASelectFlag = true;
                _SIGMA = value;
                RaisePropertyChangedEvent("SIGMA");
            }
        }
        private double _RELATIVE_ERR;
        private bool _RELATIVE_ERRSelectFlag;


        public double RELATIVE_ERR
        {
            get { return _RELATIVE_ERR; }
            set
            {
                _RELATIVE_ERRSelectFlag = true;
                _RELATIVE_ERR = value;
                RaisePropertyChangedEvent("RELATIVE_ERR");
            }
        }
        private int _STATUS;
        private bool _STATUSSelectFlag;


        public int STATUS
        {
            get { return _STATUS; }
            set
            {
                _STATUSSelectFlag = true;
                _STATUS = value;
                RaisePropertyChangedEvent("STATUS");
            }
        }
        public string QuaryLog_ { get; set; }

        // Values of the row as last loaded, inserted or updated through this object.
        private clsSCEN_PARA_HW1FACTOR_TB _loaded;

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            // A null value is bound as an empty string, so a null string property is written and
            // compared as '' and never as SQL NULL; a row whose column holds NULL is therefore not
            // matched by an equality on that column.
            p.Value = value ?? (object)string.Empty;
            cmd.Parameters.Add(p);
        }

        /// <summary>
        /// Binds all twelve columns by name. Delete reuses the same names in its WHERE, while Update
        /// binds its WHERE values under @O_ names of their own.
        /// </summary>
        private void AddParameters(IDbCommand cmd)
        {
            // Values are read through the getters regardless of the select flags, and these names
            // must match the placeholders in Insert, Update and Delete exactly or the statement
            // fails.
            AddParameter(cmd, "@REF_DT", REF_DT);
            AddParameter(cmd, "@CALIBRATE_ID", CALIBRATE_ID);
            AddParameter(cmd, "@CALIBRATE_TOOLS", CALIBRATE_TOOLS);
            AddParameter(cmd, "@PROCESS_NM", PROCESS_NM);
            AddParameter(cmd, "@TENOR", TENOR);
            AddParameter(cmd, "@SEQ", SEQ);
            AddParameter(cmd, "@ALPHA_FIXED", ALPHA_FIXED);
            AddParameter(cmd, "@ALPHA", ALPHA);
            AddParameter(cmd, "@SIGMA_FIXED", SIGMA_FIXED);
            AddParameter(cmd, "@SIGMA", SIGMA);
            AddParameter(cmd, "@RELATIVE_ERR", RELATIVE_ERR);
            AddParameter(cmd, "@STATUS", STATUS);
        }

        private string BuildWhere(string where, Dictionary<string, object> parameters)
        {
            if (_REF_DTSelectFlag == true)
            {
                where = where + " AND REF_DT = @REF_DT";
                // The raw backing value is stored, so a null string turns into '' only later, when
                // AddParameter binds it.
                parameters.Add("@REF_DT", _REF_DT);
            }
            if (_CALIBRATE_IDSelectFlag == true)
            {
                where = where + " AND CALIBRATE_ID = @CALIBRATE_ID";
                parameters.Add("@CALIBRATE_ID", _CALIBRATE_ID);
            }
            if (_CALIBRATE_TOOLSSelectFlag == true)
            {
                where = where + " AND CALIBRATE_TOOLS = @CALIBRATE_TOOLS";
                parameters.Add("@CALIBRATE_TOOLS", _CALIBRATE_TOOLS);
            }
            if (_PROCESS_NMSelectFlag == true)
            {
                where = where + " AND PROCESS_NM = @PROCESS_NM";
                parameters.Add("@PROCESS_NM", _PROCESS_NM);
            }
            if (_TENORSelectFlag == true)
            {
                where = where + " AND TENOR = @TENOR";
                parameters.Add("@TENOR", _TENOR);
            }
            if (_SEQSelectFlag == true)
            {
                where = where + " AND SEQ = @SEQ";
                parameters.Add("@SEQ", _SEQ);
            }
            if (_ALPHA_FIXEDSelectFlag == true)
            {
                where = where + " AND ALPHA_FIXED = @ALPHA_FIXED";
                parameters.Add("@ALPHA_FIXED", _ALPHA_FIXED);
            }
            if (_ALPHASelectFlag == true)
            {
                where = where + " AND ALPHA = @ALPHA";
                parameters.Add("@ALPHA", _ALPHA);
            }
            if (_SIGMA_FIXEDSelectFlag == true)
            {
                where = where + " AND SIGMA_FIXED = @SIGMA_FIXED";
                parameters.Add("@SIGMA_FIXED", _SIGMA_FIXED);
            }
            if (_SIGMASelectFlag == true)
            {
                where = where + " AND SIGMA = @SIGMA";
                parameters.Add("@SIGMA", _SIGMA);
            }
            if (_RELATIVE_ERRSelectFlag == true)
            {
                where = where + " AND RELATIVE_ERR = @RELATIVE_ERR";
                parameters.Add("@RELATIVE_ERR", _RELATIVE_ERR);
            }
            if (_STATUSSelectFlag == true)
            {
                where = where + " AND STATUS = @STATUS";
                parameters.Add("@STATUS", _STATUS);
            }
            return where;
        }

        /// <summary>
        /// 공통메소드
        /// </summary>
        public DataTable Select()
        {
            // Rows come back in a new DataTable and this object's fields stay untouched; query
            // text and parameters come from the same BuildWhere call, so every placeholder gets a
            // value.
            DataTable dt = new DataTable();
            try
            {
                string sql = "SELECT REF_DT,CALIBRATE_ID,CALIBRATE_TOOLS,PROCESS_NM,TENOR,SEQ,ALPHA_FIXED,ALPHA,SIGMA_FIXED,SIGMA,RELATIVE_ERR,STATUS FROM SCEN_PARA_HW1FACTOR_TB ";
                // "1=1" is always true and lets each condition from BuildWhere begin with AND;
                // with no flags set the query returns the whole table.
                string where = "WHERE 1=1";

                //공통 쿼리실행
                var parameters = new Dictionary<string, object>();
                where = BuildWhere(where, parameters);
                var da = ConnectionManager.get_adapter(sql + where);
                // Parameters go onto the adapter's SelectCommand after it is built and before
                // Fill, because Fill runs that command.
                foreach (var p in parameters)
                    AddParameter(da.SelectCommand, p.Key, p.Value);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception's type, stack trace and inner
                // exceptions are not attached to the new one.
                throw (new Exception(ex.Message));
            }
        }
        /// <summary>
        /// Runs the same filtered query as Select, then copies each returned row into the backing
        /// fields, so with several matches the object ends holding the last row's values; with
        /// none, the fields and _loaded stay as they were.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string sql = "SELECT REF_DT,CALIBRATE_ID,CALIBRATE_TOOLS,PROCESS_NM,TENOR,SEQ,ALPHA_FIXED,ALPHA,SIGMA_FIXED,SIGMA,RELATIVE_ERR,STATUS FROM SCEN_PARA_HW1FACTOR_TB ";
                string where = "WHERE 1=1";

                //공통 쿼리실행
                var parameters = new Dictionary<string, object>();
                where = BuildWhere(where, parameters);
                var da = ConnectionManager.get_adapter(sql + where);
                foreach (var p in parameters)
                    AddParameter(da.SelectCommand, p.Key, p.Value);
                da.Fill(dt);
                foreach (DataRow row in dt.Select())
                {
                    _REF_DT = Convert.ToString(row[0]);
                    _CALIBRATE_ID = Convert.ToString(row[1]);
                    _CALIBRATE_TOOLS = Convert.ToString(row[2]);
                    _PROCESS_NM = Convert.ToString(row[3]);
                    _TENOR = Convert.ToString(row[4]);
                    _SEQ = Convert.ToString(row[5]);
                    _ALPHA_FIXED = Convert.ToInt32(row[6]);
                    _ALPHA = Convert.ToDouble(row[7]);
                    _SIGMA_FIXED = Convert.ToInt32(row[8]);
                    _SIGMA = Convert.ToDouble(row[9]);
                    _RELATIVE_ERR = Convert.ToDouble(row[10]);
                    _STATUS = Convert.ToInt32(row[11]);
                    // The snapshot is retaken per row, so it always matches the values left in the
                    // fields and gives Update the row to find.
                    _loaded = Clone();
                }
                // Counts every match, not only the one kept in the fields.
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public bool Insert()
        {
            try
            {
                string sql = "INSERT INTO SCEN_PARA_HW1FACTOR_TB ( REF_DT,CALIBRATE_ID,CALIBRATE_TOOLS,PROCESS_NM,TENOR,SEQ,ALPHA_FIXED,ALPHA,SIGMA_FIXED,SIGMA,RELATIVE_ERR,STATUS ) VALUES ( @REF_DT,@CALIBRATE_ID,@CALIBRATE_TOOLS,@PROCESS_NM,@TENOR,@SEQ,@ALPHA_FIXED,@ALPHA,@SIGMA_FIXED,@SIGMA,@RELATIVE_ERR,@STATUS ) ";
                //쿼리실행
                var cmd = ConnectionManager.get_dbcommand(sql);
                // Binds the current values of all twelve columns, with null strings sent as ''.
                AddParameters(cmd);
                cmd.ExecuteNonQuery();
                // After a successful insert the snapshot lets a later Update locate the new row
                // even after properties change; if ExecuteNonQuery throws, _loaded keeps its
                // previous value.
                _loaded = Clone();
                // Returns true on every path that does not throw.
                return true;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }

        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Expects at least twelve fields in column order; extra fields are ignored and
                // fewer make an index below throw, rethrown as a plain Exception. Example with
                // '|': "A|B|C|D|E|F|1|0.5|0|0.02|0.001|1" sets ALPHA_FIXED to 1, ALPHA to 0.5,
                // SIGMA_FIXED to 0 and so on, then inserts.
                string[] s = line.Split(delimiter);
                // Assignment goes through the setters, so all twelve select flags end up set and
                // each property raises PropertyChanged; a later Select on this object filters on
                // every column.
                REF_DT = s[0];
                CALIBRATE_ID = s[1];
                CALIBRATE_TOOLS = s[2];
                PROCESS_NM = s[3];
                TENOR = s[4];
                SEQ = s[5];
                ALPHA_FIXED = Convert.ToInt32(s[6]);
                ALPHA = Convert.ToDouble(s[7]);
                SIGMA_FIXED = Convert.ToInt32(s[8]);
                SIGMA = Convert.ToDouble(s[9]);
                RELATIVE_ERR = Convert.ToDouble(s[10]);
                STATUS = Convert.ToInt32(s[11]);
                // Insert's return value is ignored; its exceptions pass through this method's
                // catch and are wrapped again.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        /// <summary>
        /// Rows are matched on all twelve values as last loaded, inserted or updated through this
        /// object (the current values if none), including the Float columns, and the current
        /// values are written. Returns the number of rows affected, which is 0 when nothing
        /// matches exactly.
        /// </summary>
        public int Update()
        {
            try
            {
                // SET takes the current values under the @col names bound by AddParameters and
                // WHERE takes the snapshot under @O_ names, so the two sets of values never
                // collide.
                string sql = "UPDATE SCEN_PARA_HW1FACTOR_TB SET REF_DT = @REF_DT,CALIBRATE_ID = @CALIBRATE_ID,CALIBRATE_TOOLS = @CALIBRATE_TOOLS,PROCESS_NM = @PROCESS_NM,TENOR = @TENOR,SEQ = @SEQ,ALPHA_FIXED = @ALPHA_FIXED,ALPHA = @ALPHA,SIGMA_FIXED = @SIGMA_FIXED,SIGMA = @SIGMA,RELATIVE_ERR = @RELATIVE_ERR,STATUS = @STATUS WHERE REF_DT = @O_REF_DT AND CALIBRATE_ID = @O_CALIBRATE_ID AND CALIBRATE_TOOLS = @O_CALIBRATE_TOOLS AND PROCESS_NM = @O_PROCESS_NM AND TENOR = @O_TENOR AND SEQ = @O_SEQ AND ALPHA_FIXED = @O_ALPHA_FIXED AND ALPHA = @O_ALPHA AND SIGMA_FIXED = @O_SIGMA_FIXED AND SIGMA = @O_SIGMA AND RELATIVE_ERR = @O_RELATIVE_ERR AND STATUS = @O_STATUS  ";
                //쿼리실행
                var cmd = ConnectionManager.get_dbcommand(sql);
                AddParameters(cmd);
                // Falls back to this object when no snapshot exists, so the WHERE then matches on
                // the current values and the update rewrites a row with the values it already
                // holds.
                clsSCEN_PARA_HW1FACTOR_TB o = _loaded ?? this;
                AddParameter(cmd, "@O_REF_DT", o._REF_DT);
                AddParameter(cmd, "@O_CALIBRATE_ID", o._CALIBRATE_ID);
                AddParameter(cmd, "@O_CALIBRATE_TOOLS", o._CALIBRATE_TOOLS);
                AddParameter(cmd, "@O_PROCESS_NM", o._PROCESS_NM);
                AddParameter(cmd, "@O_TENOR", o._TENOR);
                AddParameter(cmd, "@O_SEQ", o._SEQ);
                AddParameter(cmd, "@O_ALPHA_FIXED", o._ALPHA_FIXED);
                // ALPHA, SIGMA and RELATIVE_ERR are compared with exact equality, so a stored
                // Float that differs from the snapshot even in its last bit matches no row and n
                // is 0.
                AddParameter(cmd, "@O_ALPHA", o._ALPHA);
                AddParameter(cmd, "@O_SIGMA_FIXED", o._SIGMA_FIXED);
                AddParameter(cmd, "@O_SIGMA", o._SIGMA);
                AddParameter(cmd, "@O_RELATIVE_ERR", o._RELATIVE_ERR);
                AddParameter(cmd, "@O_STATUS", o._STATUS);
                int n = cmd.ExecuteNonQuery();
                // The snapshot moves to the new values only when at least one row changed; on 0
                // the old snapshot stays, so the same update can be retried.
                if (n > 0)
                    _loaded = Clone();
                // Can exceed 1 when several rows share all twelve snapshot values.
                return n;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public bool Delete()
        {
            try
            {
                string sql = "DELETE FROM SCEN_PARA_HW1FACTOR_TB WHERE REF_DT = @REF_DT AND CALIBRATE_ID = @CALIBRATE_ID AND CALIBRATE_TOOLS = @CALIBRATE_TOOLS AND PROCESS_NM = @PROCESS_NM AND TENOR = @TENOR AND SEQ = @SEQ AND ALPHA_FIXED = @ALPHA_FIXED AND ALPHA = @ALPHA AND SIGMA_FIXED = @SIGMA_FIXED AND SIGMA = @SIGMA AND RELATIVE_ERR = @RELATIVE_ERR AND STATUS = @STATUS  ";
                //쿼리실행
                var cmd = ConnectionManager.get_dbcommand(sql);
                // Matches on the current values under the same @col names, not on _loaded, so
                // changing a property after loading targets a different row than the one loaded.
                AddParameters(cmd);
                cmd.ExecuteNonQuery();
                // Returns true whether zero or many rows were removed; _loaded is left as it was.
                return true;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public static void TableClear()
        {
            try
            {
                // Removes every row but keeps the table; being static, it ignores any object's
                // values and flags.
                string sql = "DELETE FROM SCEN_PARA_HW1FACTOR_TB ";
                var cmd = ConnectionManager.get_dbcommand(sql);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }

        }
        public static clsSCEN_PARA_HW1FACTOR_TB Create(DataRow dr)
        {
            try
            {
                // Fills the backing fields directly, so the new object raises no events and has no
                // select flags set; Select on it before any assignment returns the whole table.
                clsSCEN_PARA_HW1FACTOR_TB cls = new clsSCEN_PARA_HW1FACTOR_TB();
                // Columns are read by position 0 to 11, so dr must come from a query with the same
                // column order as Select.
                cls._REF_DT = Convert.ToString(dr[0]);
                cls._CALIBRATE_ID = Convert.ToString(dr[1]);
                cls._CALIBRATE_TOOLS = Convert.ToString(dr[2]);
                cls._PROCESS_NM = Convert.ToString(dr[3]);
                cls._TENOR = Convert.ToString(dr[4]);
                cls._SEQ = Convert.ToString(dr[5]);
                cls._ALPHA_FIXED = Convert.ToInt32(dr[6]);
                cls._ALPHA = Convert.ToDouble(dr[7]);
                cls._SIGMA_FIXED = Convert.ToInt32(dr[8]);
                cls._SIGMA = Convert.ToDouble(dr[9]);
                cls._RELATIVE_ERR = Convert.ToDouble(dr[10]);
                cls._STATUS = Convert.ToInt32(dr[11]);
                // With the snapshot set, Update on the created object finds the row it came from.
                cls._loaded = cls.Clone();
                return cls;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public clsSCEN_PARA_HW1FACTOR_TB Clone()
        {
            try
            {
                // Copies the twelve values only; the select flags, _loaded and PropertyChanged
                // subscribers start empty on the copy, so a clone used as a snapshot never holds a
                // snapshot of its own.
                clsSCEN_PARA_HW1FACTOR_TB clsSCEN_PARA_HW1FACTOR_TB = new clsSCEN_PARA_HW1FACTOR_TB();
                clsSCEN_PARA_HW1FACTOR_TB._REF_DT = _REF_DT;
                clsSCEN_PARA_HW1FACTOR_TB._CALIBRATE_ID = _CALIBRATE_ID;
                clsSCEN_PARA_HW1FACTOR_TB._CALIBRATE_TOOLS = _CALIBRATE_TOOLS;
                clsSCEN_PARA_HW1FACTOR_TB._PROCESS_NM = _PROCESS_NM;
                clsSCEN_PARA_HW1FACTOR_TB._TENOR = _TENOR;
                clsSCEN_PARA_HW1FACTOR_TB._SEQ = _SEQ;
                clsSCEN_PARA_HW1FACTOR_TB._ALPHA_FIXED = _ALPHA_FIXED;
                clsSCEN_PARA_HW1FACTOR_TB._ALPHA = _ALPHA;
                clsSCEN_PARA_HW1FACTOR_TB._SIGMA_FIXED = _SIGMA_FIXED;
                clsSCEN_PARA_HW1FACTOR_TB._SIGMA = _SIGMA;
                clsSCEN_PARA_HW1FACTOR_TB._RELATIVE_ERR = _RELATIVE_ERR;
                clsSCEN_PARA_HW1FACTOR_TB._STATUS = _STATUS;
                return clsSCEN_PARA_HW1FACTOR_TB;
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public static int TableCreate()
        {
            try
            {
                // The table gets no primary key or constraints, so identical rows can coexist, and
                // Update and Delete then act on every copy of a matching row.
                string sql = "CREATE TABLE SCEN_PARA_HW1FACTOR_TB ("
  + "  REF_DT NVarChar(8),"
  + "  CALIBRATE_ID NVarChar(12),"
  + "  CALIBRATE_TOOLS NVarChar(12),"
  + "  PROCESS_NM NVarChar(12),"
  + "  TENOR NVarChar(12),"
  + "  SEQ NVarChar(12),"
  + "  ALPHA_FIXED Int,"
  + "  ALPHA Float,"
  + "  SIGMA_FIXED Int,"
  + "  SIGMA Float,"
  + "  RELATIVE_ERR Float,"
  + "  STATUS Int ) ";
                var cmd = ConnectionManager.get_dbcommand(sql);
                return (cmd.ExecuteNonQuery());

            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }

        public static int TableCreate_MariaDB()
        {
            try
            {
                // Issues the same CREATE TABLE text as TableCreate.
                string sql = "CREATE TABLE SCEN_PARA_HW1FACTOR_TB ("
  + "  REF_DT NVarChar(8),"
  + "  CALIBRATE_ID NVarChar(12),"
  + "  CALIBRATE_TOOLS NVarChar(12),"
  + "  PROCESS_NM NVarChar(12),"
  + "  TENOR NVarChar(12),"
  + "  SEQ NVarChar(12),"
  + "  ALPHA_FIXED Int,"
  + "  ALPHA Float,"
  + "  SIGMA_FIXED Int,"
  + "  SIGMA Float,"
  + "  RELATIVE_ERR Float,"
  + "  STATUS Int ) ";
                var cmd = ConnectionManager.get_dbcommand(sql);
                return (cmd.ExecuteNonQuery());

            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
        public static int TableDelete()
        {
            try
            {
                // Drops the table along with its rows; SelectOwn, Insert and the other row methods
                // fail until TableCreate runs again.
                string sql = "DROP TABLE SCEN_PARA_HW1FACTOR_TB";
                var cmd = ConnectionManager.get_dbcommand(sql);
                return (cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
        }
    }
}

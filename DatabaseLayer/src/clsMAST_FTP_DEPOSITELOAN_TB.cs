/*
 * Maps rows of the MAST_FTP_DEPOSITELOAN_TB table to objects with eleven properties, and runs
 * parameterized SQL for them through ConnectionManager. Each property setter marks its column as
 * selected and raises PropertyChanged. Select and SelectOwn turn those marks into an AND-joined
 * equality filter. Loading or saving through SelectOwn, Create, Insert or a successful Update
 * stores a Clone in _Original, and Update matches rows on that snapshot while writing the current
 * values. Static methods create, clear or drop the table itself, and each public method rethrows
 * failures as a plain Exception carrying only the original message.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Linq;

namespace DatabaseLayer
{
    /// <summary>
    /// An instance serves both as a record and as a query-by-example filter. The same backing
    /// values feed the INSERT, UPDATE and DELETE parameters and, for columns whose setter has run,
    /// the SELECT filter.
    /// </summary>
    public class clsMAST_FTP_DEPOSITELOAN_TB : INotifyPropertyChanged
    {
        public static SqlConnection SqlConnection_ { get; set; }

        public static SqlTransaction SqlTransaction_ { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the delegate to a local first means a subscriber removed between the null check
        /// and the call cannot leave the invocation with a null handler.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public String QuaryLog_
        { get; set; }
        string _INSTRUMENT_ID;
        /// <summary>
        /// Each SelectFlag becomes true the first time its property setter runs, and nothing in
        /// this class resets it. SelectOwn, Create and Clone write the backing fields directly, so
        /// their objects keep all flags false and raise no PropertyChanged events.
        /// </summary>
        bool _INSTRUMENT_IDSelectFlag;
        int _INSTRUMENT_TYP;
        bool _INSTRUMENT_TYPSelectFlag;
        double _NOTIONAL;
        bool _NOTIONALSelectFlag;
        int _QUANTITY;
        bool _QUANTITYSelectFlag;
        string _CURR;
        bool _CURRSelectFlag;
        int _DEPOSITELOAN_TYP;
        bool _DEPOSITELOAN_TYPSelectFlag;
        string _INDEX_CD;
        bool _INDEX_CDSelectFlag;
        double _INDEX_RATE;
        bool _INDEX_RATESelectFlag;
        double _SPREAD;
        bool _SPREADSelectFlag;
        string _EFFECTIVE_DT;
        bool _EFFECTIVE_DTSelectFlag;
        string _MATURITY_DT;
        bool _MATURITY_DTSelectFlag;
        /// <summary>
        /// Snapshot of the values last read from or written to the database. Update uses it for its
        /// WHERE clause, so it must stay separate from the live fields.
        /// </summary>
        clsMAST_FTP_DEPOSITELOAN_TB _Original;

        public String INSTRUMENT_ID
        {
            get { return _INSTRUMENT_ID; }
            // The flag is set and the event raised on every assignment, even when the new value
            // equals the old one. The same pattern holds for all eleven setters.
            set { _INSTRUMENT_IDSelectFlag = true; _INSTRUMENT_ID = value; RaisePropertyChangedEvent("INSTRUMENT_ID"); }
        }
        public int INSTRUMENT_TYP
        {
            get { return _INSTRUMENT_TYP; }
            set { _INSTRUMENT_TYPSelectFlag = true; _INSTRUMENT_TYP = value; RaisePropertyChangedEvent("INSTRUMENT_TYP"); }
        }
        public double NOTIONAL
        {
            get { return _NOTIONAL; }
            set { _NOTIONALSelectFlag = true; _NOTIONAL = value; RaisePropertyChangedEvent("NOTIONAL"); }
        }
        public int QUANTITY
        {
            get { return _QUANTITY; }
            set { _QUANTITYSelectFlag = true; _QUANTITY = value; RaisePropertyChangedEvent("QUANTITY"); }
        }
        public String CURR
        {
            get { return _CURR; }
            set { _CURRSelectFlag = true; _CURR = value; RaisePropertyChangedEvent("CURR"); }
        }
        public int DEPOSITELOAN_TYP
        {
            get { return _DEPOSITELOAN_TYP; }
            set { _DEPOSITELOAN_TYPSelectFlag = true; _DEPOSITELOAN_TYP = value; RaisePropertyChangedEvent("DEPOSITELOAN_TYP"); }
        }
        public String INDEX_CD
        {
            get { return _INDEX_CD; }
            set { _INDEX_CDSelectFlag = true; _INDEX_CD = value; RaisePropertyChangedEvent("INDEX_CD"); }
        }
        public double INDEX_RATE
        {
            get { return _INDEX_RATE; }
            set { _INDEX_RATESelectFlag = true; _INDEX_RATE = value; RaisePropertyChangedEvent("INDEX_RATE"); }
        }
        public double SPREAD
        {
            get { return _SPREAD; }
            set { _SPREADSelectFlag = true; _SPREAD = value; RaisePropertyChangedEvent("SPREAD"); }
        }
        public String EFFECTIVE_DT
        {
            get { return _EFFECTIVE_DT; }
            set { _EFFECTIVE_DTSelectFlag = true; _EFFECTIVE_DT = value; RaisePropertyChangedEvent("EFFECTIVE_DT"); }
        }
        public String MATURITY_DT
        {
            get { return _MATURITY_DT; }
            set { _MATURITY_DTSelectFlag = true; _MATURITY_DT = value; RaisePropertyChangedEvent("MATURITY_DT"); }
        }
        /// <summary>
        /// A null value is sent as an empty string, never as a database null. In SQL an equality
        /// test against an empty string does not match NULL column values, so such rows are not
        /// found this way.
        /// </summary>
        private static void AddParameter(IDbCommand command, String name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? "";
            command.Parameters.Add(parameter);
        }
        /// <summary>
        /// Adds all eleven columns whatever the select flags say. The names must match the
        /// placeholders in the Insert, Update and Delete statements.
        /// </summary>
        private void AddParameters(IDbCommand command)
        {
            AddParameter(command, "@INSTRUMENT_ID", INSTRUMENT_ID);
            AddParameter(command, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
            AddParameter(command, "@NOTIONAL", NOTIONAL);
            AddParameter(command, "@QUANTITY", QUANTITY);
            AddParameter(command, "@CURR", CURR);
            AddParameter(command, "@DEPOSITELOAN_TYP", DEPOSITELOAN_TYP);
            AddParameter(command, "@INDEX_CD", INDEX_CD);
            AddParameter(command, "@INDEX_RATE", INDEX_RATE);
            AddParameter(command, "@SPREAD", SPREAD);
            AddParameter(command, "@EFFECTIVE_DT", EFFECTIVE_DT);
            AddParameter(command, "@MATURITY_DT", MATURITY_DT);
        }
        private void AddOriginalParameters(IDbCommand command)
        {
            // Without a snapshot the current values stand in for the original ones. The WHERE
            // clause then looks for rows already equal to what is being written, so nothing
            // changes unless such a row exists.
            clsMAST_FTP_DEPOSITELOAN_TB o = _Original ?? this;
            AddParameter(command, "@O_INSTRUMENT_ID", o.INSTRUMENT_ID);
            AddParameter(command, "@O_INSTRUMENT_TYP", o.INSTRUMENT_TYP);
            AddParameter(command, "@O_NOTIONAL", o.NOTIONAL);
            AddParameter(command, "@O_QUANTITY", o.QUANTITY);
            AddParameter(command, "@O_CURR", o.CURR);
            AddParameter(command, "@O_DEPOSITELOAN_TYP", o.DEPOSITELOAN_TYP);
            AddParameter(command, "@O_INDEX_CD", o.INDEX_CD);
            AddParameter(command, "@O_INDEX_RATE", o.INDEX_RATE);
            AddParameter(command, "@O_SPREAD", o.SPREAD);
            AddParameter(command, "@O_EFFECTIVE_DT", o.EFFECTIVE_DT);
            AddParameter(command, "@O_MATURITY_DT", o.MATURITY_DT);
        }
        private String BuildSelectWhere()
        {
            String SqlWhere;
            SqlWhere = "WHERE 1=1";
            if (_INSTRUMENT_IDSelectFlag)
            {
                SqlWhere = SqlWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
            }
            if (_INSTRUMENT_TYPSelectFlag)
            {
                SqlWhere = SqlWhere + " AND INSTRUMENT_TYP = @INSTRUMENT_TYP";
            }
            if (_NOTIONALSelectFlag)
            {
                SqlWhere = SqlWhere + " AND NOTIONAL = @NOTIONAL";
            }
            if (_QUANTITYSelectFlag)
            {
                SqlWhere = SqlWhere + " AND QUANTITY = @QUANTITY";
            }
            if (_CURRSelectFlag)
            {
                SqlWhere = SqlWhere + " AND CURR = @CURR";
            }
            if (_DEPOSITELOAN_TYPSelectFlag)
            {
                SqlWhere = SqlWhere + " AND DEPOSITELOAN_TYP = @DEPOSITELOAN_TYP";
            }
            if (_INDEX_CDSelectFlag)
            {
                SqlWhere = SqlWhere + " AND INDEX_CD = @INDEX_CD";
            }
            if (_INDEX_RATESelectFlag)
            {
                SqlWhere = SqlWhere + " AND INDEX_RATE = @INDEX_RATE";
            }
            if (_SPREADSelectFlag)
            {
                SqlWhere = SqlWhere + " AND SPREAD = @SPREAD";
            }
            if (_EFFECTIVE_DTSelectFlag)
            {
                SqlWhere = SqlWhere + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
            }
            if (_MATURITY_DTSelectFlag)
            {
                SqlWhere = SqlWhere + " AND MATURITY_DT = @MATURITY_DT";
            }
            return SqlWhere;
        }
        /// <summary>
        /// Must test the same flags as BuildSelectWhere, one for one, so that each placeholder in
        /// the filter has exactly one parameter and no unused ones are added.
        /// </summary>
        private void AddSelectParameters(IDbCommand command)
        {
            if (_INSTRUMENT_IDSelectFlag) AddParameter(command, "@INSTRUMENT_ID", _INSTRUMENT_ID);
            if (_INSTRUMENT_TYPSelectFlag) AddParameter(command, "@INSTRUMENT_TYP", _INSTRUMENT_TYP);
            if (_NOTIONALSelectFlag) AddParameter(command, "@NOTIONAL", _NOTIONAL);
            if (_QUANTITYSelectFlag) AddParameter(command, "@QUANTITY", _QUANTITY);
            if (_CURRSelectFlag) AddParameter(command, "@CURR", _CURR);
            if (_DEPOSITELOAN_TYPSelectFlag) AddParameter(command, "@DEPOSITELOAN_TYP", _DEPOSITELOAN_TYP);
            if (_INDEX_CDSelectFlag) AddParameter(command, "@INDEX_CD", _INDEX_CD);
            if (_INDEX_RATESelectFlag) AddParameter(command, "@INDEX_RATE", _INDEX_RATE);
            if (_SPREADSelectFlag) AddParameter(command, "@SPREAD", _SPREAD);
            if (_EFFECTIVE_DTSelectFlag) AddParameter(command, "@EFFECTIVE_DT", _EFFECTIVE_DT);
            if (_MATURITY_DTSelectFlag) AddParameter(command, "@MATURITY_DT", _MATURITY_DT);
        }
        /// <summary>
        /// Returns the matching rows without changing this object's fields or its snapshot.
        /// </summary>
        public DataTable Select()
        {
            DataTable DataTable_ = new DataTable();
            try
            {
                String SqlString;
                SqlString = "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,CURR,DEPOSITELOAN_TYP,INDEX_CD,INDEX_RATE,SPREAD,EFFECTIVE_DT,MATURITY_DT FROM MAST_FTP_DEPOSITELOAN_TB ";
                String SqlWhere;
                SqlWhere = BuildSelectWhere();
                // The SELECT text ends with a space, so the WHERE clause joins it cleanly.
                DbDataAdapter SqlDataAdapter_ = ConnectionManager.get_adapter(SqlString + SqlWhere);
                AddSelectParameters(SqlDataAdapter_.SelectCommand);
                SqlDataAdapter_.Fill(DataTable_);
                return DataTable_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public int SelectOwn()
        {
            DataTable DataTable_ = new DataTable();
            try
            {
                String SqlString;
                SqlString = "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,CURR,DEPOSITELOAN_TYP,INDEX_CD,INDEX_RATE,SPREAD,EFFECTIVE_DT,MATURITY_DT FROM MAST_FTP_DEPOSITELOAN_TB ";
                String SqlWhere;
                SqlWhere = BuildSelectWhere();
                DbDataAdapter SqlDataAdapter_ = ConnectionManager.get_adapter(SqlString + SqlWhere);
                AddSelectParameters(SqlDataAdapter_.SelectCommand);
                SqlDataAdapter_.Fill(DataTable_);
                // Every matching row is copied over the fields in turn, so with several matches
                // the last row in fill order wins. With zero rows the fields and _Original stay as
                // they were.
                foreach (DataRow dr in DataTable_.Select())
                {
                    _INSTRUMENT_ID = Convert.ToString(dr[0]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
                    _NOTIONAL = Convert.ToDouble(dr[2]);
                    _QUANTITY = Convert.ToInt32(dr[3]);
                    _CURR = Convert.ToString(dr[4]);
                    _DEPOSITELOAN_TYP = Convert.ToInt32(dr[5]);
                    _INDEX_CD = Convert.ToString(dr[6]);
                    _INDEX_RATE = Convert.ToDouble(dr[7]);
                    _SPREAD = Convert.ToDouble(dr[8]);
                    _EFFECTIVE_DT = Convert.ToString(dr[9]);
                    _MATURITY_DT = Convert.ToString(dr[10]);
                    // Taken inside the loop, so after several rows the snapshot also holds the
                    // last row's values.
                    _Original = Clone();
                }
                // The row count lets callers tell no match (0) from a unique match (1) or an
                // ambiguous one (more than 1).
                return DataTable_.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public Boolean Insert()
        {
            try
            {
                String SqlString;
                // Every column is written from the current values, including those whose select
                // flag is false.
                SqlString = "INSERT INTO MAST_FTP_DEPOSITELOAN_TB ( INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,CURR,DEPOSITELOAN_TYP,INDEX_CD,INDEX_RATE,SPREAD,EFFECTIVE_DT,MATURITY_DT ) VALUES ( @INSTRUMENT_ID,@INSTRUMENT_TYP,@NOTIONAL,@QUANTITY,@CURR,@DEPOSITELOAN_TYP,@INDEX_CD,@INDEX_RATE,@SPREAD,@EFFECTIVE_DT,@MATURITY_DT ) ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                AddParameters(dbcommand_);
                dbcommand_.ExecuteNonQuery();
                // After a successful insert the snapshot equals the new row, so a later Update
                // finds it by these values.
                _Original = Clone();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Expects at least eleven fields in column order; extra fields are ignored. For example,
        /// "ID1|1|1000|5|USD|2|IDX|0.5|0.1|DATE1|DATE2" split on '|' fills all eleven properties. A
        /// line with fewer fields throws an index error, and the rethrow passes on its message.
        /// </summary>
        public Boolean InsertFromText(String line, char delimiter)
        {
            try
            {
                String[] strWords;
                strWords = line.Split(delimiter);

                INSTRUMENT_ID = strWords[0];
                // Numeric conversions use the current culture's number format, so the decimal
                // separator in the text must match it.
                INSTRUMENT_TYP = Convert.ToInt32(strWords[1]);
                NOTIONAL = Convert.ToDouble(strWords[2]);
                QUANTITY = Convert.ToInt32(strWords[3]);
                CURR = strWords[4];
                DEPOSITELOAN_TYP = Convert.ToInt32(strWords[5]);
                INDEX_CD = strWords[6];
                INDEX_RATE = Convert.ToDouble(strWords[7]);
                SPREAD = Convert.ToDouble(strWords[8]);
                EFFECTIVE_DT = strWords[9];
                MATURITY_DT = strWords[10];
                // Assigning through the properties sets every select flag, so a later Select on
                // this object filters on all eleven columns. Insert's return value is not checked;
                // failure arrives only as an exception.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public int Update()
        {
            try
            {
                String SqlString;
                // Rows are matched on all eleven columns using the values last loaded or saved, or
                // the current values if none were. The return value is the number of rows the
                // database reports as affected.
                SqlString = "UPDATE MAST_FTP_DEPOSITELOAN_TB SET INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_TYP = @INSTRUMENT_TYP,NOTIONAL = @NOTIONAL,QUANTITY = @QUANTITY,CURR = @CURR,DEPOSITELOAN_TYP = @DEPOSITELOAN_TYP,INDEX_CD = @INDEX_CD,INDEX_RATE = @INDEX_RATE,SPREAD = @SPREAD,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT WHERE INSTRUMENT_ID = @O_INSTRUMENT_ID AND INSTRUMENT_TYP = @O_INSTRUMENT_TYP AND NOTIONAL = @O_NOTIONAL AND QUANTITY = @O_QUANTITY AND CURR = @O_CURR AND DEPOSITELOAN_TYP = @O_DEPOSITELOAN_TYP AND INDEX_CD = @O_INDEX_CD AND INDEX_RATE = @O_INDEX_RATE AND SPREAD = @O_SPREAD AND EFFECTIVE_DT = @O_EFFECTIVE_DT AND MATURITY_DT = @O_MATURITY_DT  ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                AddParameters(dbcommand_);
                // Both the new values and the O_-prefixed original values are bound, so one
                // statement can change any column, including INSTRUMENT_ID.
                AddOriginalParameters(dbcommand_);
                int InstanceResult_ = dbcommand_.ExecuteNonQuery();
                // When no row matched, the old snapshot is kept, so a retry still targets the same
                // stored values.
                if (InstanceResult_ > 0) _Original = Clone();
                return InstanceResult_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Matches on the current values, not on the _Original snapshot. If properties were changed
        /// after loading, only rows equal to the changed values are deleted.
        /// </summary>
        public Boolean Delete()
        {
            try
            {
                String SqlString;
                SqlString = "DELETE FROM MAST_FTP_DEPOSITELOAN_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_TYP = @INSTRUMENT_TYP AND NOTIONAL = @NOTIONAL AND QUANTITY = @QUANTITY AND CURR = @CURR AND DEPOSITELOAN_TYP = @DEPOSITELOAN_TYP AND INDEX_CD = @INDEX_CD AND INDEX_RATE = @INDEX_RATE AND SPREAD = @SPREAD AND EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT  ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                AddParameters(dbcommand_);
                // The affected-row count is discarded; the method returns true even when nothing
                // was deleted.
                dbcommand_.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Removes every row but keeps the table definition.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                String SqlString;
                SqlString = "DELETE FROM MAST_FTP_DEPOSITELOAN_TB ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                dbcommand_.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Builds an object from a row whose columns are in the SELECT order above, and snapshots
        /// it at once so Update works without a prior SelectOwn. No select flags are set, so
        /// calling Select on the result returns the whole table.
        /// </summary>
        public static clsMAST_FTP_DEPOSITELOAN_TB Create(DataRow dr)
        {
            try
            {
                clsMAST_FTP_DEPOSITELOAN_TB clsMAST_FTP_DEPOSITELOAN_TB_ = new clsMAST_FTP_DEPOSITELOAN_TB();
                clsMAST_FTP_DEPOSITELOAN_TB_._INSTRUMENT_ID = Convert.ToString(dr[0]);
                clsMAST_FTP_DEPOSITELOAN_TB_._INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
                clsMAST_FTP_DEPOSITELOAN_TB_._NOTIONAL = Convert.ToDouble(dr[2]);
                clsMAST_FTP_DEPOSITELOAN_TB_._QUANTITY = Convert.ToInt32(dr[3]);
                clsMAST_FTP_DEPOSITELOAN_TB_._CURR = Convert.ToString(dr[4]);
                clsMAST_FTP_DEPOSITELOAN_TB_._DEPOSITELOAN_TYP = Convert.ToInt32(dr[5]);
                clsMAST_FTP_DEPOSITELOAN_TB_._INDEX_CD = Convert.ToString(dr[6]);
                clsMAST_FTP_DEPOSITELOAN_TB_._INDEX_RATE = Convert.ToDouble(dr[7]);
                clsMAST_FTP_DEPOSITELOAN_TB_._SPREAD = Convert.ToDouble(dr[8]);
                clsMAST_FTP_DEPOSITELOAN_TB_._EFFECTIVE_DT = Convert.ToString(dr[9]);
                clsMAST_FTP_DEPOSITELOAN_TB_._MATURITY_DT = Convert.ToString(dr[10]);
                // The snapshot is a separate object, so later property changes on the returned
                // instance do not alter it.
                clsMAST_FTP_DEPOSITELOAN_TB_._Original = clsMAST_FTP_DEPOSITELOAN_TB_.Clone();
                return clsMAST_FTP_DEPOSITELOAN_TB_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Copies only the eleven column values. Select flags, the _Original snapshot and
        /// PropertyChanged subscribers are not carried over.
        /// </summary>
        public clsMAST_FTP_DEPOSITELOAN_TB Clone()
        {
            try
            {
                clsMAST_FTP_DEPOSITELOAN_TB clsMAST_FTP_DEPOSITELOAN_TB_ = new clsMAST_FTP_DEPOSITELOAN_TB();
                clsMAST_FTP_DEPOSITELOAN_TB_._INSTRUMENT_ID = this._INSTRUMENT_ID;
                clsMAST_FTP_DEPOSITELOAN_TB_._INSTRUMENT_TYP = this._INSTRUMENT_TYP;
                clsMAST_FTP_DEPOSITELOAN_TB_._NOTIONAL = this._NOTIONAL;
                clsMAST_FTP_DEPOSITELOAN_TB_._QUANTITY = this._QUANTITY;
                clsMAST_FTP_DEPOSITELOAN_TB_._CURR = this._CURR;
                clsMAST_FTP_DEPOSITELOAN_TB_._DEPOSITELOAN_TYP = this._DEPOSITELOAN_TYP;
                clsMAST_FTP_DEPOSITELOAN_TB_._INDEX_CD = this._INDEX_CD;
                clsMAST_FTP_DEPOSITELOAN_TB_._INDEX_RATE = this._INDEX_RATE;
                clsMAST_FTP_DEPOSITELOAN_TB_._SPREAD = this._SPREAD;
                clsMAST_FTP_DEPOSITELOAN_TB_._EFFECTIVE_DT = this._EFFECTIVE_DT;
                clsMAST_FTP_DEPOSITELOAN_TB_._MATURITY_DT = this._MATURITY_DT;
                return clsMAST_FTP_DEPOSITELOAN_TB_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The definition has no primary key or unique constraint, so several rows may share an
        /// INSTRUMENT_ID or be full duplicates. The two date columns are stored as eight-character
        /// strings.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                String SqlString;
                SqlString = "CREATE TABLE MAST_FTP_DEPOSITELOAN_TB ( "
                          + " INSTRUMENT_ID NVarChar(12), "
                          + " INSTRUMENT_TYP Int, "
                          + " NOTIONAL Float, "
                          + " QUANTITY Int, "
                          + " CURR NChar(3), "
                          + " DEPOSITELOAN_TYP Int, "
                          + " INDEX_CD NVarChar(12), "
                          + " INDEX_RATE Float, "
                          + " SPREAD Float, "
                          + " EFFECTIVE_DT NVarChar(8), "
                          + " MATURITY_DT NVarChar(8) "
                          + ") ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                int InstanceResult_ = dbcommand_.ExecuteNonQuery();
                return InstanceResult_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Differs from TableCreate only in CURR, which is declared Char(3) instead of NChar(3).
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String SqlString;
                SqlString = "CREATE TABLE MAST_FTP_DEPOSITELOAN_TB ( "
                          + " INSTRUMENT_ID NVarChar(12), "
                          + " INSTRUMENT_TYP Int, "
                          + " NOTIONAL Float, "
                          + " QUANTITY Int, "
                          + " CURR Char(3), "
                          + " DEPOSITELOAN_TYP Int, "
                          + " INDEX_CD NVarChar(12), "
                          + " INDEX_RATE Float, "
                          + " SPREAD Float, "
                          + " EFFECTIVE_DT NVarChar(8), "
                          + " MATURITY_DT NVarChar(8) "
                          + ") ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                int InstanceResult_ = dbcommand_.ExecuteNonQuery();
                return InstanceResult_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Drops the table along with its definition, unlike TableClear, which only empties it.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                String SqlString;
                SqlString = "DROP TABLE MAST_FTP_DEPOSITELOAN_TB";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                int InstanceResult_ = dbcommand_.ExecuteNonQuery();
                return InstanceResult_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Deletes by INSTRUMENT_ID alone and returns the number of rows removed, which can exceed
        /// one because the table allows duplicate IDs.
        /// </summary>
        public int DeleteID()
        {
            try
            {
                String SqlString;
                SqlString = "DELETE FROM MAST_FTP_DEPOSITELOAN_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";
                var dbcommand_ = ConnectionManager.get_dbcommand(SqlString);
                // Reads the current property value. A null INSTRUMENT_ID is sent as an empty
                // string, so it removes only rows with an empty ID.
                AddParameter(dbcommand_, "@INSTRUMENT_ID", INSTRUMENT_ID);
                int InstanceResult_ = dbcommand_.ExecuteNonQuery();
                return InstanceResult_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

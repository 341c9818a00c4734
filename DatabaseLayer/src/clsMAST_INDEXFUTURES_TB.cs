/*
 * Maps rows of the MAST_INDEXFUTURES_TB table to objects and runs SQL to query, insert, update and
 * delete them, and to create, empty or drop the table itself. Each property setter stores its
 * value, raises PropertyChanged and sets a matching per-column flag; Select and SelectOwn build
 * their WHERE clause from only the flagged columns, so which setters have run on an object decides
 * its filter. Every statement gets its command or adapter from ConnectionManager and its parameter
 * values from BindParameters, which reads the private fields at call time. Create and SelectOwn
 * copy values from a DataRow by column position, which must follow the SELECT list order, and
 * leave the flags untouched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

namespace DatabaseLayer
{
    /// <summary>
    /// One instance holds one row's nine column values plus one select flag per column; the flags
    /// start false and no code in this class sets them back to false, so a filter column stays
    /// active for the life of the object once its setter has run.
    /// </summary>
    public class clsMAST_INDEXFUTURES_TB : INotifyPropertyChanged
    {
        //"指数商品マスタ" 
        public clsMAST_INDEXFUTURES_TB()
        {
        }
        #region "主なプロパティ"
        /// <summary>
        /// Raised by every property setter, including when the new value equals the old one, since
        /// the setters do no comparison.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each setter runs in the same order: set the select flag, store the value, then notify.
        /// Assigning a property, even to its current value, therefore adds that column to the WHERE
        /// clause of later Select and SelectOwn calls on this object.
        /// </summary>
        public string INSTRUMENT_ID
        {
            get { return _INSTRUMENT_ID; }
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
        public double NOTIONAL
        {
            get { return _NOTIONAL; }
            set
            {
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                RaisePropertyChangedEvent("NOTIONAL");
            }
        }
        public int QUANTITY
        {
            get { return _QUANTITY; }
            set
            {
                _QUANTITYSelectFlag = true;
                _QUANTITY = value;
                RaisePropertyChangedEvent("QUANTITY");
            }
        }
        public int INDEX_MULTIPLIER
        {
            get { return _INDEX_MULTIPLIER; }
            set
            {
                _INDEX_MULTIPLIERSelectFlag = true;
                _INDEX_MULTIPLIER = value;
                RaisePropertyChangedEvent("INDEX_MULTIPLIER");
            }
        }
        public string UNDERLYING_INDEX_CD
        {
            get { return _UNDERLYING_INDEX_CD; }
            set
            {
                _UNDERLYING_INDEX_CDSelectFlag = true;
                _UNDERLYING_INDEX_CD = value;
                RaisePropertyChangedEvent("UNDERLYING_INDEX_CD");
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
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }
        public string QuaryLog_ { get; set; }

        #endregion
        #region "主なメソッド"
        /// <summary>
        /// Binds each @NAME in the command's text to this object's value, as a parameter.
        /// </summary>
        private void BindParameters(IDbCommand command)
        {
            // The dictionary captures the field values at the moment BindParameters runs, so
            // properties must be set before the command is built and executed. The lookup passed
            // on throws KeyNotFoundException for any name other than these nine keys.
            var values = new Dictionary<string, object>
            {
                { "@INSTRUMENT_ID", _INSTRUMENT_ID }, { "@INSTRUMENT_TYP", _INSTRUMENT_TYP }, { "@NOTIONAL", _NOTIONAL },
                { "@QUANTITY", _QUANTITY }, { "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER }, { "@UNDERLYING_INDEX_CD", _UNDERLYING_INDEX_CD },
                { "@CURR", _CURR }, { "@EFFECTIVE_DT", _EFFECTIVE_DT }, { "@MATURITY_DT", _MATURITY_DT }
            };
            ConnectionManager.bind_parameters(command, name => values[name]);
        }
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string strSQL = "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,INDEX_MULTIPLIER,UNDERLYING_INDEX_CD,CURR,EFFECTIVE_DT,MATURITY_DT FROM MAST_INDEXFUTURES_TB ";
                // Starting with an always-true condition lets every optional filter be appended
                // with a leading AND. For example, with only INSTRUMENT_ID and CURR set the text
                // becomes "WHERE 1=1 AND INSTRUMENT_ID = @INSTRUMENT_ID AND CURR = @CURR"; with no
                // flags set, every row is returned.
                string strWHERE = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWHERE += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_INSTRUMENT_TYPSelectFlag == true)
                {
                    strWHERE += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    strWHERE += " AND NOTIONAL = @NOTIONAL";
                }
                if (_QUANTITYSelectFlag == true)
                {
                    strWHERE += " AND QUANTITY = @QUANTITY";
                }
                if (_INDEX_MULTIPLIERSelectFlag == true)
                {
                    strWHERE += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
                }
                if (_UNDERLYING_INDEX_CDSelectFlag == true)
                {
                    strWHERE += " AND UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD";
                }
                if (_CURRSelectFlag == true)
                {
                    strWHERE += " AND CURR = @CURR";
                }
                if (_EFFECTIVE_DTSelectFlag == true)
                {
                    strWHERE += " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                }
                if (_MATURITY_DTSelectFlag == true)
                {
                    strWHERE += " AND MATURITY_DT = @MATURITY_DT";
                }
                // BindParameters has to run after the adapter exists because it fills the
                // adapter's SelectCommand, and before Fill, which executes that command.
                DbDataAdapter _DbDataAdapter = ConnectionManager.get_adapter(strSQL + strWHERE);
                BindParameters(_DbDataAdapter.SelectCommand);
                _DbDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception carrying only the original message; the original
                // exception type and stack trace are not kept. Every other method in this class
                // wraps errors the same way.
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Runs the same flag-driven query as Select, then loads the result into this object's
        /// fields instead of returning the table, and returns the number of rows matched.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string strSQL = "SELECT INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,INDEX_MULTIPLIER,UNDERLYING_INDEX_CD,CURR,EFFECTIVE_DT,MATURITY_DT FROM MAST_INDEXFUTURES_TB ";
                string strWHERE = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWHERE += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_INSTRUMENT_TYPSelectFlag == true)
                {
                    strWHERE += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    strWHERE += " AND NOTIONAL = @NOTIONAL";
                }
                if (_QUANTITYSelectFlag == true)
                {
                    strWHERE += " AND QUANTITY = @QUANTITY";
                }
                if (_INDEX_MULTIPLIERSelectFlag == true)
                {
                    strWHERE += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
                }
                if (_UNDERLYING_INDEX_CDSelectFlag == true)
                {
                    strWHERE += " AND UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD";
                }
                if (_CURRSelectFlag == true)
                {
                    strWHERE += " AND CURR = @CURR";
                }
                if (_EFFECTIVE_DTSelectFlag == true)
                {
                    strWHERE += " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                }
                if (_MATURITY_DTSelectFlag == true)
                {
                    strWHERE += " AND MATURITY_DT = @MATURITY_DT";
                }
                DbDataAdapter _DbDataAdapter = ConnectionManager.get_adapter(strSQL + strWHERE);
                BindParameters(_DbDataAdapter.SelectCommand);
                _DbDataAdapter.Fill(dt);
                // With several matching rows each one overwrites the fields in turn, so the object
                // ends up holding the last row. With zero rows the fields keep their prior values
                // and the method returns 0. Fields are written directly, so neither
                // PropertyChanged nor the select flags change here.
                foreach (DataRow dr in dt.Select())
                {
                    _INSTRUMENT_ID = Convert.ToString(dr[0]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
                    _NOTIONAL = Convert.ToDouble(dr[2]);
                    _QUANTITY = Convert.ToInt32(dr[3]);
                    _INDEX_MULTIPLIER = Convert.ToInt32(dr[4]);
                    _UNDERLYING_INDEX_CD = Convert.ToString(dr[5]);
                    _CURR = Convert.ToString(dr[6]);
                    _EFFECTIVE_DT = Convert.ToString(dr[7]);
                    _MATURITY_DT = Convert.ToString(dr[8]);
                }
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Writes all nine fields as one new row; returns true on success and otherwise throws, so
        /// the return value never carries false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string strSQL = "INSERT INTO MAST_INDEXFUTURES_TB ( INSTRUMENT_ID,INSTRUMENT_TYP,NOTIONAL,QUANTITY,INDEX_MULTIPLIER,UNDERLYING_INDEX_CD,CURR,EFFECTIVE_DT,MATURITY_DT ) VALUES ( @INSTRUMENT_ID,@INSTRUMENT_TYP,@NOTIONAL,@QUANTITY,@INDEX_MULTIPLIER,@UNDERLYING_INDEX_CD,@CURR,@EFFECTIVE_DT,@MATURITY_DT ) ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                BindParameters(sqlComm);
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Insert data from a delimited text line
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                string[] buf = line.Split(delimiter);
                // Going through the setters, not the fields, raises PropertyChanged and sets all
                // nine select flags, so a later Select on this same object filters on every
                // column.
                this.INSTRUMENT_ID = buf[ 0];
                this.INSTRUMENT_TYP = Convert.ToInt32(buf[ 1]);
                this.NOTIONAL = Convert.ToDouble(buf[ 2]);
                this.QUANTITY = Convert.ToInt32(buf[ 3]);
                this.INDEX_MULTIPLIER = Convert.ToInt32(buf[ 4]);
                this.UNDERLYING_INDEX_CD = buf[ 5];
                this.CURR = buf[ 6];
                this.EFFECTIVE_DT = buf[ 7];
                this.MATURITY_DT = buf[ 8];
                this.Insert();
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
                string strSQL = "UPDATE MAST_INDEXFUTURES_TB SET INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_TYP = @INSTRUMENT_TYP,NOTIONAL = @NOTIONAL,QUANTITY = @QUANTITY,INDEX_MULTIPLIER = @INDEX_MULTIPLIER,UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD,CURR = @CURR,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT WHERE INSTRUMENT_ID = @INSTRUMENT_ID  ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                BindParameters(sqlComm);
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Only removes rows whose nine columns all equal this object's values, including the
        /// floating-point NOTIONAL; the return is true whether or not any row matched.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string strSQL = "DELETE FROM MAST_INDEXFUTURES_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_TYP = @INSTRUMENT_TYP AND NOTIONAL = @NOTIONAL AND QUANTITY = @QUANTITY AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER AND UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD AND CURR = @CURR AND EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT  ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                BindParameters(sqlComm);
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


        }
        /// <summary>
        /// Removes every row but keeps the table; it is static and binds no parameters, so no
        /// instance state is involved.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string strSQL = "DELETE FROM MAST_INDEXFUTURES_TB ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Reads columns by ordinal 0 to 8, so the row must come from a query with the same column
        /// order as Select. Writing the private fields directly leaves all select flags false and
        /// raises no PropertyChanged.
        /// </summary>
        public static clsMAST_INDEXFUTURES_TB Create(DataRow dr)
        {
            try
            {
                clsMAST_INDEXFUTURES_TB objMAST_INDEXFUTURES_TBInfo = new clsMAST_INDEXFUTURES_TB();

                objMAST_INDEXFUTURES_TBInfo._INSTRUMENT_ID = Convert.ToString(dr[ 0]);
                objMAST_INDEXFUTURES_TBInfo._INSTRUMENT_TYP = Convert.ToInt32(dr[ 1]);
                objMAST_INDEXFUTURES_TBInfo._NOTIONAL = Convert.ToDouble(dr[ 2]);
                objMAST_INDEXFUTURES_TBInfo._QUANTITY = Convert.ToInt32(dr[ 3]);
                objMAST_INDEXFUTURES_TBInfo._INDEX_MULTIPLIER = Convert.ToInt32(dr[ 4]);
                objMAST_INDEXFUTURES_TBInfo._UNDERLYING_INDEX_CD = Convert.ToString(dr[ 5]);
                objMAST_INDEXFUTURES_TBInfo._CURR = Convert.ToString(dr[ 6]);
                objMAST_INDEXFUTURES_TBInfo._EFFECTIVE_DT = Convert.ToString(dr[ 7]);
                objMAST_INDEXFUTURES_TBInfo._MATURITY_DT = Convert.ToString(dr[ 8]);
                return objMAST_INDEXFUTURES_TBInfo;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Copies the nine values only; the copy's select flags stay false and it has no
        /// PropertyChanged subscribers, so a Select on the clone returns every row until its
        /// properties are set.
        /// </summary>
        public clsMAST_INDEXFUTURES_TB Clone()
        {
            try
            {
                clsMAST_INDEXFUTURES_TB objMAST_INDEXFUTURES_TBInfo = new clsMAST_INDEXFUTURES_TB();

                objMAST_INDEXFUTURES_TBInfo._INSTRUMENT_ID = this._INSTRUMENT_ID;
                objMAST_INDEXFUTURES_TBInfo._INSTRUMENT_TYP = this._INSTRUMENT_TYP;
                objMAST_INDEXFUTURES_TBInfo._NOTIONAL = this._NOTIONAL;
                objMAST_INDEXFUTURES_TBInfo._QUANTITY = this._QUANTITY;
                objMAST_INDEXFUTURES_TBInfo._INDEX_MULTIPLIER = this._INDEX_MULTIPLIER;
                objMAST_INDEXFUTURES_TBInfo._UNDERLYING_INDEX_CD = this._UNDERLYING_INDEX_CD;
                objMAST_INDEXFUTURES_TBInfo._CURR = this._CURR;
                objMAST_INDEXFUTURES_TBInfo._EFFECTIVE_DT = this._EFFECTIVE_DT;
                objMAST_INDEXFUTURES_TBInfo._MATURITY_DT = this._MATURITY_DT;
                return objMAST_INDEXFUTURES_TBInfo;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns whatever ExecuteNonQuery reports for the statement. The column order here
        /// matches the ordinal positions read by Create and SelectOwn.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string strSQL = "CREATE TABLE MAST_INDEXFUTURES_TB (" +
  "  INSTRUMENT_ID NVarChar(12)," +
  "  INSTRUMENT_TYP Int," +
  "  NOTIONAL Float," +
  "  QUANTITY Int," +
  "  INDEX_MULTIPLIER Int," +
  "  UNDERLYING_INDEX_CD NVarChar(8)," +
  "  CURR NChar(3)," +
  "  EFFECTIVE_DT NChar(8)," +
  "  MATURITY_DT NChar(8)" +
" ) ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Same column layout as TableCreate except that CURR, EFFECTIVE_DT and MATURITY_DT use
        /// Char instead of NChar.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string strSQL = "CREATE TABLE MAST_INDEXFUTURES_TB (" +
  "  INSTRUMENT_ID NVarChar(12)," +
  "  INSTRUMENT_TYP Int," +
  "  NOTIONAL Float," +
  "  QUANTITY Int," +
  "  INDEX_MULTIPLIER Int," +
  "  UNDERLYING_INDEX_CD NVarChar(8)," +
  "  CURR Char(3)," +
  "  EFFECTIVE_DT Char(8)," +
  "  MATURITY_DT Char(8)" +
" ) ";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Drops the table and all its data; TableCreate or TableCreate_MariaDB must run again
        /// before any other method here can succeed.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string strSQL = "DROP TABLE MAST_INDEXFUTURES_TB";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        /// <summary>
        /// Deletes every row with the given ID and ignores all of this object's own field values;
        /// returns true whether or not any row matched.
        /// </summary>
        public bool DeleteID(string instrument_id)
        {
            try
            {
                string strSQL = "DELETE FROM  MAST_INDEXFUTURES_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID";
                IDbCommand sqlComm = ConnectionManager.get_dbcommand(strSQL);
                // A throwaway instance carries the ID so BindParameters can be reused without
                // changing this object's fields or flags; only @INSTRUMENT_ID appears in the
                // statement text.
                new clsMAST_INDEXFUTURES_TB { INSTRUMENT_ID = instrument_id }.BindParameters(sqlComm);
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        #endregion
        #region "主な変数"

        /// <summary>
        /// Each column value is paired with a flag that its property setter raises; Select and
        /// SelectOwn read the flags, and BindParameters reads the values.
        /// </summary>
        private string _INSTRUMENT_ID;
        private bool _INSTRUMENT_IDSelectFlag;
        private int _INSTRUMENT_TYP;
        private bool _INSTRUMENT_TYPSelectFlag;
        private double _NOTIONAL;
        private bool _NOTIONALSelectFlag;
        private int _QUANTITY;
        private bool _QUANTITYSelectFlag;
        private int _INDEX_MULTIPLIER;
        private bool _INDEX_MULTIPLIERSelectFlag;
        private string _UNDERLYING_INDEX_CD;
        private bool _UNDERLYING_INDEX_CDSelectFlag;
        private string _CURR;
        private bool _CURRSelectFlag;
        private string _EFFECTIVE_DT;
        private bool _EFFECTIVE_DTSelectFlag;
        private string _MATURITY_DT;
        private bool _MATURITY_DTSelectFlag;
        #endregion
    }
}

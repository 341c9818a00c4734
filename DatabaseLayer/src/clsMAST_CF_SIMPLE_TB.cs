/*
 * Maps objects to rows of table MAST_CF_SIMPLE_TB, whose ten columns are held as fields behind
 * properties. Setting a property marks that column as a filter. Select and SelectOwn then build a
 * WHERE clause with one equality test per marked column and bind the same values as parameters.
 * SelectOwn, Create, Insert and a successful Update store a Clone of the values in _original.
 * Update finds the stored row by that snapshot while writing the current values. Every database,
 * create and copy method sends its work through ConnectionManager or the clone and rethrows any
 * failure as a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DatabaseLayer
{
    /// <summary>
    /// No shown member clears a select flag, so once a property is set it stays in every later
    /// Select and SelectOwn filter on this instance. Instances made by Clone or Create start with
    /// every flag off.
    /// </summary>
    public class clsMAST_CF_SIMPLE_TB : System.ComponentModel.INotifyPropertyChanged
    {
        #region "INotifyPropertyChanged"

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the event to a local first means a handler removed on another thread between the
        /// null check and the call cannot turn the call into a null dereference.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            var propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
                propertyChangedHandler(this,
                    new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        public clsMAST_CF_SIMPLE_TB() { }

        #region "SQL属性"


        public static System.Data.SqlClient.SqlConnection SqlConnection_ { get; set; }

        public static System.Data.SqlClient.SqlTransaction SqlTransaction_ { get; set; }


        private string _CASHFLOW_DT;
        /// <summary>
        /// True once CASHFLOW_DT has been assigned through its property, and each other column's
        /// flag works the same way. The flag does not depend on the value: assigning null still
        /// filters, as CASHFLOW_DT = '' once AddParameter has replaced the null.
        /// </summary>
        private bool _CASHFLOW_DTSelectFlag = false;
        public string CASHFLOW_DT
        {
            get { return _CASHFLOW_DT; }
            set { _CASHFLOW_DTSelectFlag = true; _CASHFLOW_DT = value; RaisePropertyChangedEvent("CASHFLOW_DT"); }
        }


        private string _LEG_ID;
        private bool _LEG_IDSelectFlag = false;
        public string LEG_ID
        {
            get { return _LEG_ID; }
            set { _LEG_IDSelectFlag = true; _LEG_ID = value; RaisePropertyChangedEvent("LEG_ID"); }
        }


        private int _LEG_TYP;
        private bool _LEG_TYPSelectFlag = false;
        public int LEG_TYP
        {
            get { return _LEG_TYP; }
            set { _LEG_TYPSelectFlag = true; _LEG_TYP = value; RaisePropertyChangedEvent("LEG_TYP"); }
        }


        private double _NOTIONAL;
        private bool _NOTIONALSelectFlag = false;
        public double NOTIONAL
        {
            get { return _NOTIONAL; }
            set { _NOTIONALSelectFlag = true; _NOTIONAL = value; RaisePropertyChangedEvent("NOTIONAL"); }
        }


        private double _AMOUNT;
        private bool _AMOUNTSelectFlag = false;
        public double AMOUNT
        {
            get { return _AMOUNT; }
            set { _AMOUNTSelectFlag = true; _AMOUNT = value; RaisePropertyChangedEvent("AMOUNT"); }
        }


        private int _PAY_RECEIVE;
        private bool _PAY_RECEIVESelectFlag = false;
        public int PAY_RECEIVE
        {
            get { return _PAY_RECEIVE; }
            set { _PAY_RECEIVESelectFlag = true; _PAY_RECEIVE = value; RaisePropertyChangedEvent("PAY_RECEIVE"); }
        }


        private int _SEQ;
        private bool _SEQSelectFlag = false;
        public int SEQ
        {
            get { return _SEQ; }
            set { _SEQSelectFlag = true; _SEQ = value; RaisePropertyChangedEvent("SEQ"); }
        }


        private string _CALC_START_DT;
        private bool _CALC_START_DTSelectFlag = false;
        public string CALC_START_DT
        {
            get { return _CALC_START_DT; }
            set { _CALC_START_DTSelectFlag = true; _CALC_START_DT = value; RaisePropertyChangedEvent("CALC_START_DT"); }
        }


        private string _CALC_END_DT;
        private bool _CALC_END_DTSelectFlag = false;
        public string CALC_END_DT
        {
            get { return _CALC_END_DT; }
            set { _CALC_END_DTSelectFlag = true; _CALC_END_DT = value; RaisePropertyChangedEvent("CALC_END_DT"); }
        }


        private string _PAYMENT_DT;
        private bool _PAYMENT_DTSelectFlag = false;
        public string PAYMENT_DT
        {
            get { return _PAYMENT_DT; }
            set { _PAYMENT_DTSelectFlag = true; _PAYMENT_DT = value; RaisePropertyChangedEvent("PAYMENT_DT"); }
        }


        public string QuaryLog_ { get; set; }

        // Values last loaded or saved; Update finds the stored row by them.
        private clsMAST_CF_SIMPLE_TB _original;

        #endregion

        #region "パラメータ設定"

        /// <summary>
        /// A null value is sent as string.Empty, not as database NULL, so a null string column is
        /// written or compared as ''. The int and double columns are boxed and never reach the null
        /// case.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand cmd, string name, object value)
        {
            System.Data.IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Adds a parameter only for flagged columns, in the same order that Select and SelectOwn
        /// append their clauses. A column added to one of these lists must be added to the other,
        /// or the SQL names a parameter that was never bound.
        /// </summary>
        private void AddSelectParameters(System.Data.IDbCommand cmd)
        {
            if (_CASHFLOW_DTSelectFlag == true) AddParameter(cmd, "@CASHFLOW_DT", _CASHFLOW_DT);
            if (_LEG_IDSelectFlag == true) AddParameter(cmd, "@LEG_ID", _LEG_ID);
            if (_LEG_TYPSelectFlag == true) AddParameter(cmd, "@LEG_TYP", _LEG_TYP);
            if (_NOTIONALSelectFlag == true) AddParameter(cmd, "@NOTIONAL", _NOTIONAL);
            if (_AMOUNTSelectFlag == true) AddParameter(cmd, "@AMOUNT", _AMOUNT);
            if (_PAY_RECEIVESelectFlag == true) AddParameter(cmd, "@PAY_RECEIVE", _PAY_RECEIVE);
            if (_SEQSelectFlag == true) AddParameter(cmd, "@SEQ", _SEQ);
            if (_CALC_START_DTSelectFlag == true) AddParameter(cmd, "@CALC_START_DT", _CALC_START_DT);
            if (_CALC_END_DTSelectFlag == true) AddParameter(cmd, "@CALC_END_DT", _CALC_END_DT);
            if (_PAYMENT_DTSelectFlag == true) AddParameter(cmd, "@PAYMENT_DT", _PAYMENT_DT);
        }

        /// <summary>
        /// Binds all ten current values through the getters whatever the flags say. Insert uses
        /// these for VALUES, Update for SET and Delete for its WHERE clause.
        /// </summary>
        private void AddAllParameters(System.Data.IDbCommand cmd)
        {
            AddParameter(cmd, "@CASHFLOW_DT", CASHFLOW_DT);
            AddParameter(cmd, "@LEG_ID", LEG_ID);
            AddParameter(cmd, "@LEG_TYP", LEG_TYP);
            AddParameter(cmd, "@NOTIONAL", NOTIONAL);
            AddParameter(cmd, "@AMOUNT", AMOUNT);
            AddParameter(cmd, "@PAY_RECEIVE", PAY_RECEIVE);
            AddParameter(cmd, "@SEQ", SEQ);
            AddParameter(cmd, "@CALC_START_DT", CALC_START_DT);
            AddParameter(cmd, "@CALC_END_DT", CALC_END_DT);
            AddParameter(cmd, "@PAYMENT_DT", PAYMENT_DT);
        }

        #endregion

        #region "データベース操作"

        /// <summary>
        /// Returns the matching rows in a new DataTable and leaves this instance's fields and
        /// snapshot untouched. The columns come back in the fixed SELECT order that Create reads by
        /// index.
        /// </summary>
        public System.Data.DataTable Select()
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string sqlText = "SELECT CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,AMOUNT,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT FROM MAST_CF_SIMPLE_TB ";
                // The always-true 1=1 lets each clause begin with " AND" no matter which flags are
                // set. For example, with only LEG_ID and SEQ set the clause becomes "WHERE 1=1 AND
                // LEG_ID = @LEG_ID AND SEQ = @SEQ". With no flags set, every row is returned.
                string sqlWhere = "WHERE 1=1";

                if (_CASHFLOW_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CASHFLOW_DT = @CASHFLOW_DT";
                }
                if (_LEG_IDSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND LEG_ID = @LEG_ID";
                }
                if (_LEG_TYPSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND LEG_TYP = @LEG_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND NOTIONAL = @NOTIONAL";
                }
                if (_AMOUNTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND AMOUNT = @AMOUNT";
                }
                if (_PAY_RECEIVESelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND PAY_RECEIVE = @PAY_RECEIVE";
                }
                if (_SEQSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND SEQ = @SEQ";
                }
                if (_CALC_START_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CALC_START_DT = @CALC_START_DT";
                }
                if (_CALC_END_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CALC_END_DT = @CALC_END_DT";
                }
                if (_PAYMENT_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND PAYMENT_DT = @PAYMENT_DT";
                }

                // The filter values are attached as parameters to the adapter's SelectCommand
                // before Fill runs, so none of them are spliced into the SQL text.
                DbDataAdapter da = ConnectionManager.get_adapter(sqlText + sqlWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception with only the message, without the original
                // exception type or stack trace.
                throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Select文実行処理
        /// </summary>
        public int SelectOwn()
        {
            // Runs the same filtered query as Select, but loads the result into this instance
            // instead of returning it, and reports how many rows matched.
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string sqlText = "SELECT CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,AMOUNT,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT FROM MAST_CF_SIMPLE_TB ";
                string sqlWhere = "WHERE 1=1";

                if (_CASHFLOW_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CASHFLOW_DT = @CASHFLOW_DT";
                }
                if (_LEG_IDSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND LEG_ID = @LEG_ID";
                }
                if (_LEG_TYPSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND LEG_TYP = @LEG_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND NOTIONAL = @NOTIONAL";
                }
                if (_AMOUNTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND AMOUNT = @AMOUNT";
                }
                if (_PAY_RECEIVESelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND PAY_RECEIVE = @PAY_RECEIVE";
                }
                if (_SEQSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND SEQ = @SEQ";
                }
                if (_CALC_START_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CALC_START_DT = @CALC_START_DT";
                }
                if (_CALC_END_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND CALC_END_DT = @CALC_END_DT";
                }
                if (_PAYMENT_DTSelectFlag == true)
                {
                    sqlWhere = sqlWhere + " AND PAYMENT_DT = @PAYMENT_DT";
                }

                DbDataAdapter da = ConnectionManager.get_adapter(sqlText + sqlWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                // Each matched row overwrites the fields in turn. If three rows match, the
                // instance ends up holding the third row in table order and the method returns 3.
                // If none match, the fields and _original keep their previous values and the
                // method returns 0.
                foreach (System.Data.DataRow dr in dt.Select())
                {
                    // The fields are written directly, so no PropertyChanged event fires and no
                    // flag changes. A NULL string column becomes an empty string, while a NULL in
                    // an int or float column makes the conversion throw.
                    _CASHFLOW_DT = System.Convert.ToString(dr[0]);
                    _LEG_ID = System.Convert.ToString(dr[1]);
                    _LEG_TYP = System.Convert.ToInt32(dr[2]);
                    _NOTIONAL = System.Convert.ToDouble(dr[3]);
                    _AMOUNT = System.Convert.ToDouble(dr[4]);
                    _PAY_RECEIVE = System.Convert.ToInt32(dr[5]);
                    _SEQ = System.Convert.ToInt32(dr[6]);
                    _CALC_START_DT = System.Convert.ToString(dr[7]);
                    _CALC_END_DT = System.Convert.ToString(dr[8]);
                    _PAYMENT_DT = System.Convert.ToString(dr[9]);
                    // The snapshot is taken for every row, so only the last row's snapshot
                    // remains. A following Update then targets the stored row these fields came
                    // from.
                    _original = Clone();
                }
               
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dt.Rows.Count;
        }


        /// <summary>
        /// Writes the ten current values as one new row and returns true, or throws. It never
        /// returns false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string sqlText = "INSERT INTO MAST_CF_SIMPLE_TB" +
                    " ( CASHFLOW_DT,LEG_ID,LEG_TYP,NOTIONAL,AMOUNT,PAY_RECEIVE,SEQ,CALC_START_DT,CALC_END_DT,PAYMENT_DT ) " +
                    "VALUES ( @CASHFLOW_DT,@LEG_ID,@LEG_TYP,@NOTIONAL,@AMOUNT,@PAY_RECEIVE,@SEQ,@CALC_START_DT,@CALC_END_DT,@PAYMENT_DT ) ";

                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                AddAllParameters(Cmd);

                Cmd.ExecuteNonQuery();
                // The new row's values become the snapshot, so a later Update on this instance
                // locates the row just inserted.
                _original = Clone();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
        }

        /// <summary>
        /// Insert文実行処理（ファイルから値を取得）
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            // Splits one text line by the delimiter and fills the ten columns by position. For the
            // line "a,b,1,100,2.5,0,3,c,d,e" with ',', LEG_TYP is 1, NOTIONAL is 100, AMOUNT is
            // 2.5, PAY_RECEIVE is 0 and SEQ is 3. A line with fewer than ten fields throws, and
            // fields past the tenth are ignored.
            try
            {
                string[] columnData;
                columnData = line.Split(delimiter);

                // Assigning through the properties sets every select flag and raises a
                // PropertyChanged event for each column. A later Select on this instance therefore
                // filters on all ten values.
                CASHFLOW_DT = columnData[0];
                LEG_ID = columnData[1];
                // The numeric conversions use the current culture. A text such as "1.5" for an int
                // column throws a FormatException. Any columns assigned before the failing field
                // keep their new values.
                LEG_TYP = System.Convert.ToInt32(columnData[2]);
                NOTIONAL = System.Convert.ToDouble(columnData[3]);
                AMOUNT = System.Convert.ToDouble(columnData[4]);
                PAY_RECEIVE = System.Convert.ToInt32(columnData[5]);
                SEQ = System.Convert.ToInt32(columnData[6]);
                CALC_START_DT = columnData[7];
                CALC_END_DT = columnData[8];
                PAYMENT_DT = columnData[9];
               
                // Insert's result is not checked here. A failed insert reaches the caller as the
                // thrown Exception.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
        }


        /// <summary>
        /// Returns the number of rows the statement affected. Zero means no row matched all ten
        /// values last loaded or saved, or the current values when there are none.
        /// </summary>
        public int Update()
        {
            // SET writes the current values, and WHERE compares all ten columns with the @ORG_
            // values. Every stored row equal to the snapshot is changed, so duplicate rows are
            // updated together and the count can exceed 1.
            try
            {
                string sqlText = "UPDATE MAST_CF_SIMPLE_TB SET CASHFLOW_DT = @CASHFLOW_DT,LEG_ID = @LEG_ID,LEG_TYP = @LEG_TYP,NOTIONAL = @NOTIONAL,AMOUNT = @AMOUNT,PAY_RECEIVE = @PAY_RECEIVE,SEQ = @SEQ,CALC_START_DT = @CALC_START_DT,CALC_END_DT = @CALC_END_DT,PAYMENT_DT = @PAYMENT_DT WHERE CASHFLOW_DT = @ORG_CASHFLOW_DT AND LEG_ID = @ORG_LEG_ID AND LEG_TYP = @ORG_LEG_TYP AND NOTIONAL = @ORG_NOTIONAL AND AMOUNT = @ORG_AMOUNT AND PAY_RECEIVE = @ORG_PAY_RECEIVE AND SEQ = @ORG_SEQ AND CALC_START_DT = @ORG_CALC_START_DT AND CALC_END_DT = @ORG_CALC_END_DT AND PAYMENT_DT = @ORG_PAYMENT_DT  ";

                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                AddAllParameters(Cmd);
                // With no snapshot, for instance on a new object filled through its properties,
                // the WHERE clause uses the current values. Only rows already equal to them match,
                // so the statement rewrites them unchanged. Matching relies on exact equality of
                // the float columns, and a stored NULL never equals a parameter.
                clsMAST_CF_SIMPLE_TB org = _original ?? this;
                AddParameter(Cmd, "@ORG_CASHFLOW_DT", org.CASHFLOW_DT);
                AddParameter(Cmd, "@ORG_LEG_ID", org.LEG_ID);
                AddParameter(Cmd, "@ORG_LEG_TYP", org.LEG_TYP);
                AddParameter(Cmd, "@ORG_NOTIONAL", org.NOTIONAL);
                AddParameter(Cmd, "@ORG_AMOUNT", org.AMOUNT);
                AddParameter(Cmd, "@ORG_PAY_RECEIVE", org.PAY_RECEIVE);
                AddParameter(Cmd, "@ORG_SEQ", org.SEQ);
                AddParameter(Cmd, "@ORG_CALC_START_DT", org.CALC_START_DT);
                AddParameter(Cmd, "@ORG_CALC_END_DT", org.CALC_END_DT);
                AddParameter(Cmd, "@ORG_PAYMENT_DT", org.PAYMENT_DT);
                int count = Cmd.ExecuteNonQuery();
                // The snapshot moves to the new values only when some row changed. After a zero
                // count the old snapshot stays, so a retry targets the same stored row.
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

        public bool Delete()
        {
            try
            {
                // Matches on the current values, not on _original. After editing properties
                // without a successful Update, Delete looks for the edited values and may remove
                // nothing, or remove every identical duplicate.
                string sqlText = "DELETE FROM MAST_CF_SIMPLE_TB WHERE CASHFLOW_DT = @CASHFLOW_DT AND LEG_ID = @LEG_ID AND LEG_TYP = @LEG_TYP AND NOTIONAL = @NOTIONAL AND AMOUNT = @AMOUNT AND PAY_RECEIVE = @PAY_RECEIVE AND SEQ = @SEQ AND CALC_START_DT = @CALC_START_DT AND CALC_END_DT = @CALC_END_DT AND PAYMENT_DT = @PAYMENT_DT  ";

                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                AddAllParameters(Cmd);
                // The affected-row count is discarded, so true is returned even when no row
                // matched.
                Cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 全件の削除処理
        /// </summary>
        public static void TableClear()
        {
            // Removes every row of the table. Existing instances keep their fields and snapshots,
            // so their later Update or Delete calls match nothing until the rows are inserted
            // again.
            try
            {
                string sqlText = "DELETE FROM MAST_CF_SIMPLE_TB ";
                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region "Dataの作成と複写"

        /// <summary>
        /// Dataの作成処理
        /// </summary>
        public static clsMAST_CF_SIMPLE_TB Create(System.Data.DataRow dr)
        {
            try
            {
                // The fields are written directly from the row by column index 0 to 9, which
                // relies on the column order of Select's SELECT list. The select flags stay off,
                // so calling Select on the result returns every row.
                clsMAST_CF_SIMPLE_TB clsMAST_CF_SIMPLE_TBInstans = new clsMAST_CF_SIMPLE_TB();
                clsMAST_CF_SIMPLE_TBInstans._CASHFLOW_DT = System.Convert.ToString(dr[0]);
                clsMAST_CF_SIMPLE_TBInstans._LEG_ID = System.Convert.ToString(dr[1]);
                clsMAST_CF_SIMPLE_TBInstans._LEG_TYP = System.Convert.ToInt32(dr[2]);
                clsMAST_CF_SIMPLE_TBInstans._NOTIONAL = System.Convert.ToDouble(dr[3]);
                clsMAST_CF_SIMPLE_TBInstans._AMOUNT = System.Convert.ToDouble(dr[4]);
                clsMAST_CF_SIMPLE_TBInstans._PAY_RECEIVE = System.Convert.ToInt32(dr[5]);
                clsMAST_CF_SIMPLE_TBInstans._SEQ = System.Convert.ToInt32(dr[6]);
                clsMAST_CF_SIMPLE_TBInstans._CALC_START_DT = System.Convert.ToString(dr[7]);
                clsMAST_CF_SIMPLE_TBInstans._CALC_END_DT = System.Convert.ToString(dr[8]);
                clsMAST_CF_SIMPLE_TBInstans._PAYMENT_DT = System.Convert.ToString(dr[9]);
                // The snapshot taken here lets Update on the created object find the row it was
                // read from.
                clsMAST_CF_SIMPLE_TBInstans._original = clsMAST_CF_SIMPLE_TBInstans.Clone();
              
                return clsMAST_CF_SIMPLE_TBInstans;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// 複製処理
        /// </summary>
        public clsMAST_CF_SIMPLE_TB Clone()
        {
            try
            {
                // Copies only the ten column values. The select flags, _original, QuaryLog_ and
                // event subscribers are not copied, so the clone filters on nothing until its
                // properties are set.
                clsMAST_CF_SIMPLE_TB CloneData = new clsMAST_CF_SIMPLE_TB();
                CloneData._CASHFLOW_DT = _CASHFLOW_DT;
                CloneData._LEG_ID = _LEG_ID;
                CloneData._LEG_TYP = _LEG_TYP;
                CloneData._NOTIONAL = _NOTIONAL;
                CloneData._AMOUNT = _AMOUNT;
                CloneData._PAY_RECEIVE = _PAY_RECEIVE;
                CloneData._SEQ = _SEQ;
                CloneData._CALC_START_DT = _CALC_START_DT;
                CloneData._CALC_END_DT = _CALC_END_DT;
                CloneData._PAYMENT_DT = _PAYMENT_DT;
             
                return CloneData;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region "テーブル操作（注意して使用ください）"

        /// <summary>
        /// テーブルの作成処理
        /// </summary>
        public static int TableCreate()
        {
            // The table is declared with no primary key and no NOT NULL constraint, so identical
            // rows and NULL columns can exist. Update, Delete and DeleteID are written to work
            // against such rows.
            try
            {
                string sqlText = "CREATE TABLE MAST_CF_SIMPLE_TB (  CASHFLOW_DT NChar(8),  LEG_ID NVarChar(14),  LEG_TYP Int,  NOTIONAL Float,  AMOUNT Float,  PAY_RECEIVE Int,  SEQ Int,  CALC_START_DT NChar(8),  CALC_END_DT NChar(8),  PAYMENT_DT NChar(8) ) ";
                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                return Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //MariaDB用
        public static int TableCreate_MariaDB()
        {
            try
            {
                //MariaDBにおけるntext指定はFundamental Problemでデータが入らない（登録できるだけで、id意外入らない）ので使用不可ー固定長の文字列指定はchar
                string sqlText = "CREATE TABLE MAST_CF_SIMPLE_TB (  CASHFLOW_DT Char(8),  LEG_ID NVarChar(14),  LEG_TYP Int,  NOTIONAL Float,  AMOUNT Float,  PAY_RECEIVE Int,  SEQ Int,  CALC_START_DT Char(8),  CALC_END_DT Char(8),  PAYMENT_DT Char(8) ) ";
                // Differs from TableCreate only in using Char instead of NChar for the four
                // eight-character columns. LEG_ID stays NVarChar(14).
                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                return Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// テーブルの破棄処理
        /// </summary>
        public static int TableDelete()
        {
            // Drops the table together with its data. Select, Insert and the other row methods
            // throw until TableCreate runs again.
            try
            {
                string sqlText = "DROP TABLE MAST_CF_SIMPLE_TB";
                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                return Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 主キーによるデータ操作
        /// <summary>
        /// 主キーによるデータの削除処理
        /// </summary>
        public bool DeleteID()
        {
            try
            {
                // Matches on LEG_ID alone, so every row with that LEG_ID is removed whatever its
                // other columns hold, for example each SEQ under the same leg. The method returns
                // true even when no row matched.
                string sqlText = "DELETE FROM MAST_CF_SIMPLE_TB WHERE LEG_ID = @LEG_ID ";

                System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(sqlText);
                AddParameter(Cmd, "@LEG_ID", LEG_ID);
                Cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }






}

/*
 * Maps rows of the LAW_HDAT_INSR_GRID_RESULT_TB table to a record object with ten column
 * properties, and runs SELECT, INSERT, UPDATE, DELETE and table DDL for it through
 * ConnectionManager. Setting a property stores the value, marks that column as a filter for Select
 * and SelectOwn, and raises PropertyChanged. Loading from the database (SelectOwn, Create) writes
 * the backing fields directly, so it neither marks filters nor raises events. After a load, an
 * insert or a successful update, the instance snapshots its values into _original, which Update
 * uses to find the stored row before writing the current values. CALC_DT and UNDERLYING_ID travel
 * as command parameters, while the numeric columns are written into the SQL text as quoted
 * literals.
 */
namespace DatabaseLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// One instance holds one row's values plus per-column filter flags; the static members act on
    /// the whole table.
    /// </summary>
    public class clsLAW_HDAT_INSR_GRID_RESULT_TB : System.ComponentModel.INotifyPropertyChanged
    {
        /* ==================
            *  property changed
            *  ================= */
        private PropertyChangedEventHandler _PropertyChangedEventHandler;

        /// <summary>
        /// Handlers are added and removed without a lock. Each accessor reads the current delegate
        /// and builds the new one, and CompareExchange stores it only if the field still holds what
        /// was read. If another thread changed the field in between, the loop reads again and
        /// retries, so a concurrent subscription is not lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler _oldValue, _newValue;
                do
                {
                    _oldValue = this._PropertyChangedEventHandler;
                    _newValue = (PropertyChangedEventHandler)System.Delegate.Combine(_oldValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._PropertyChangedEventHandler, _newValue, _oldValue) != _oldValue);
            }
            remove
            {
                PropertyChangedEventHandler _oldValue, _newValue;
                do
                {
                    _oldValue = this._PropertyChangedEventHandler;
                    // Delegate.Remove returns the list unchanged when the handler is not
                    // subscribed, and returns null once the last handler is gone; the raise method
                    // checks for that null.
                    _newValue = (PropertyChangedEventHandler)System.Delegate.Remove(_oldValue, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._PropertyChangedEventHandler, _newValue, _oldValue) != _oldValue);
            }
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler _PropertyChangedEventHandler = this._PropertyChangedEventHandler;
            if (_PropertyChangedEventHandler != null)
            {
                // Handlers run synchronously on the thread that assigned the property, in
                // subscription order.
                _PropertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /*==============================
         * Connection, Transaction
         *================================ */
        public static System.Data.SqlClient.SqlConnection SqlConnection_ { get; set; }
        public static System.Data.SqlClient.SqlTransaction SqlTransaction_ { get; set; }

        /// <summary>
        /// Each column has a backing field and a SelectFlag. A flag turns true the first time its
        /// property setter runs, and nothing in this class sets it back to false, so once set, the
        /// column stays in every later Select and SelectOwn filter.
        /// </summary>
        string _CALC_DT = default(string);
        bool _CALC_DTSelectFlag = false;
        long _POLICY_ID = default(long);
        bool _POLICY_IDSelectFlag = false;
        int _POLICY_TYP = default(int);
        bool _POLICY_TYPSelectFlag = false;
        int _REVISION_TYP = default(int);
        bool _REVISION_TYPSelectFlag = false;
        int _OPTION_TYP = default(int);
        bool _OPTION_TYPSelectFlag = false;
        int _GRID_LOCATION = default(int);
        bool _GRID_LOCATIONSelectFlag = false;
        string _UNDERLYING_ID = default(string);
        bool _UNDERLYING_IDSelectFlag = false;
        double _UNDERLYING_VALUE = default(double);
        bool _UNDERLYING_VALUESelectFlag = false;
        double _FEE = default(double);
        bool _FEESelectFlag = false;
        double _CLAIM = default(double);
        bool _CLAIMSelectFlag = false;
        // Values as last read from or written to the table; Update finds the stored row by them.
        clsLAW_HDAT_INSR_GRID_RESULT_TB _original = null;
        /*==========================
            * プロパティ
            * ========================== */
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
                // The event fires on every assignment, even when the new value equals the old one.
                RaisePropertyChangedEvent("CALC_DT");
            }
        }

        public long POLICY_ID
        {
            get
            {
                return _POLICY_ID;
            }
            set
            {
                _POLICY_IDSelectFlag = true;
                _POLICY_ID = value;
                RaisePropertyChangedEvent("POLICY_ID");
            }
        }

        public int POLICY_TYP
        {
            get
            {
                return _POLICY_TYP;
            }
            set
            {
                _POLICY_TYPSelectFlag = true;
                _POLICY_TYP = value;
                RaisePropertyChangedEvent("POLICY_TYP");
            }
        }

        public int REVISION_TYP
        {
            get
            {
                return _REVISION_TYP;
            }
            set
            {
                _REVISION_TYPSelectFlag = true;
                _REVISION_TYP = value;
                RaisePropertyChangedEvent("REVISION_TYP");
            }
        }

        public int OPTION_TYP
        {
            get
            {
                return _OPTION_TYP;
            }
            set
            {
                _OPTION_TYPSelectFlag = true;
                _OPTION_TYP = value;
                RaisePropertyChangedEvent("OPTION_TYP");
            }
        }

        public int GRID_LOCATION
        {
            get
            {
                return _GRID_LOCATION;
            }
            set
            {
                _GRID_LOCATIONSelectFlag = true;
                _GRID_LOCATION = value;
                RaisePropertyChangedEvent("GRID_LOCATION");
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

        public double FEE
        {
            get
            {
                return _FEE;
            }
            set
            {
                _FEESelectFlag = true;
                _FEE = value;
                RaisePropertyChangedEvent("FEE");
            }
        }

        public double CLAIM
        {
            get
            {
                return _CLAIM;
            }
            set
            {
                _CLAIMSelectFlag = true;
                _CLAIM = value;
                RaisePropertyChangedEvent("CLAIM");
            }
        }

        public string QuaryLog_ { get; set; }

        /// <summary>
        /// Binds a named value to the command. A null value is bound as an empty string, so a null
        /// CALC_DT or UNDERLYING_ID is inserted as, or compared with, '' rather than SQL NULL.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand command, string name, object value)
        {
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /*============================================
         * テーブルデータを複数行返すSELECTメソッド
         * ============================================ */
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string SQL;
                SQL = "SELECT CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,GRID_LOCATION,UNDERLYING_ID,UNDERLYING_VALUE,FEE,CLAIM FROM LAW_HDAT_INSR_GRID_RESULT_TB ";
                string Where;
                // Starting with the always-true 1=1 lets every optional condition be appended as "
                // AND ...". With no flag set, the query has no real filter and returns the whole
                // table.
                Where = "WHERE 1=1";
                if ((this._CALC_DTSelectFlag == true))
                {
                    Where = Where + " AND CALC_DT = @CALC_DT";
                }
                if ((this._POLICY_IDSelectFlag == true))
                {
                    // Numeric filters are embedded as quoted text. For example, with POLICY_ID set
                    // to 42 and GRID_LOCATION to 3, the clause reads WHERE 1=1 AND POLICY_ID =
                    // '42' AND GRID_LOCATION = '3'.
                    Where = Where + " AND POLICY_ID = '" + this._POLICY_ID + "'";
                }
                if ((this._POLICY_TYPSelectFlag == true))
                {
                    Where = Where + " AND POLICY_TYP = '" + this._POLICY_TYP + "'";
                }
                if ((this._REVISION_TYPSelectFlag == true))
                {
                    Where = Where + " AND REVISION_TYP = '" + this._REVISION_TYP + "'";
                }
                if ((this._OPTION_TYPSelectFlag == true))
                {
                    Where = Where + " AND OPTION_TYP = '" + this._OPTION_TYP + "'";
                }
                if ((this._GRID_LOCATIONSelectFlag == true))
                {
                    Where = Where + " AND GRID_LOCATION = '" + this._GRID_LOCATION + "'";
                }
                if ((this._UNDERLYING_IDSelectFlag == true))
                {
                    Where = Where + " AND UNDERLYING_ID = @UNDERLYING_ID";
                }
                if ((this._UNDERLYING_VALUESelectFlag == true))
                {
                    // InvariantCulture keeps '.' as the decimal separator, so 1.5 becomes '1.5'
                    // whatever the thread culture is.
                    Where = Where + " AND UNDERLYING_VALUE = '" + this._UNDERLYING_VALUE.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if ((this._FEESelectFlag == true))
                {
                    Where = Where + " AND FEE = '" + this._FEE.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if ((this._CLAIMSelectFlag == true))
                {
                    Where = Where + " AND CLAIM = '" + this._CLAIM.ToString(CultureInfo.InvariantCulture) + "'";
                }
                // The adapter is built from the finished SQL text. The two parameters are then
                // attached under the same flag tests that put @CALC_DT and @UNDERLYING_ID into the
                // text, so each placeholder present gets exactly one matching parameter.
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(SQL + Where);
                if ((this._CALC_DTSelectFlag == true))
                {
                    AddParameter(adapter.SelectCommand, "@CALC_DT", this._CALC_DT);
                }
                if ((this._UNDERLYING_IDSelectFlag == true))
                {
                    AddParameter(adapter.SelectCommand, "@UNDERLYING_ID", this._UNDERLYING_ID);
                }
                // Fill adds the ten selected columns in SELECT order, and Create relies on that
                // order when it reads a row by position.
                adapter.Fill(dt);

            }
            catch (Exception ex)
            {
                // Only the message is kept: callers receive a plain System.Exception, without the
                // original exception type or its stack trace. Every method here rethrows the same
                // way.
                throw new Exception(ex.Message);
            }

            return dt;
        }

        /*====================================
            * レコードインスタンスに値を返すSELECTメソッド
            * ==================================== */
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string SQL;
                // The filter is built exactly as in Select; the difference lies in what is done
                // with the returned rows.
                SQL = "SELECT CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,GRID_LOCATION,UNDERLYING_ID,UNDERLYING_VALUE,FEE,CLAIM FROM LAW_HDAT_INSR_GRID_RESULT_TB ";
                string Where;
                Where = "WHERE 1=1";
                if ((this._CALC_DTSelectFlag == true))
                {
                    Where = Where + " AND CALC_DT = @CALC_DT";
                }
                if ((this._POLICY_IDSelectFlag == true))
                {
                    Where = Where + " AND POLICY_ID = '" + this._POLICY_ID + "'";
                }
                if ((this._POLICY_TYPSelectFlag == true))
                {
                    Where = Where + " AND POLICY_TYP = '" + this._POLICY_TYP + "'";
                }
                if ((this._REVISION_TYPSelectFlag == true))
                {
                    Where = Where + " AND REVISION_TYP = '" + this._REVISION_TYP + "'";
                }
                if ((this._OPTION_TYPSelectFlag == true))
                {
                    Where = Where + " AND OPTION_TYP = '" + this._OPTION_TYP + "'";
                }
                if ((this._GRID_LOCATIONSelectFlag == true))
                {
                    Where = Where + " AND GRID_LOCATION = '" + this._GRID_LOCATION + "'";
                }
                if ((this._UNDERLYING_IDSelectFlag == true))
                {
                    Where = Where + " AND UNDERLYING_ID = @UNDERLYING_ID";
                }
                if ((this._UNDERLYING_VALUESelectFlag == true))
                {
                    Where = Where + " AND UNDERLYING_VALUE = '" + this._UNDERLYING_VALUE.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if ((this._FEESelectFlag == true))
                {
                    Where = Where + " AND FEE = '" + this._FEE.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if ((this._CLAIMSelectFlag == true))
                {
                    Where = Where + " AND CLAIM = '" + this._CLAIM.ToString(CultureInfo.InvariantCulture) + "'";
                }
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(SQL + Where);
                if ((this._CALC_DTSelectFlag == true))
                {
                    AddParameter(adapter.SelectCommand, "@CALC_DT", this._CALC_DT);
                }
                if ((this._UNDERLYING_IDSelectFlag == true))
                {
                    AddParameter(adapter.SelectCommand, "@UNDERLYING_ID", this._UNDERLYING_ID);
                }
                adapter.Fill(dt);
                // Each returned row is copied into the fields in turn, so with several matches the
                // instance ends up holding the last row the adapter returned. With no match, the
                // fields and _original stay as they were. The fields are written directly, so the
                // flags and PropertyChanged are untouched.
                foreach (DataRow r in dt.Select())
                {
                    this._CALC_DT = System.Convert.ToString((r[0]));
                    this._POLICY_ID = System.Convert.ToInt64((r[1]));
                    this._POLICY_TYP = System.Convert.ToInt32((r[2]));
                    this._REVISION_TYP = System.Convert.ToInt32((r[3]));
                    this._OPTION_TYP = System.Convert.ToInt32((r[4]));
                    this._GRID_LOCATION = System.Convert.ToInt32((r[5]));
                    this._UNDERLYING_ID = System.Convert.ToString((r[6]));
                    this._UNDERLYING_VALUE = System.Convert.ToDouble((r[7]));
                    this._FEE = System.Convert.ToDouble((r[8]));
                    this._CLAIM = System.Convert.ToDouble((r[9]));
                    // The snapshot is refreshed for each row, so it always equals the values left
                    // in the fields.
                    this._original = this.Clone();
                }
                // A result of 1 means the instance now mirrors one stored row, 0 means nothing
                // matched, and more than 1 means several rows matched and only the last is held.
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /*========================================
            * テーブル操作メソッドInsert
            * ======================================== */
        public bool Insert()
        {
            try
            {
                string SQL;
                SQL = "INSERT INTO LAW_HDAT_INSR_GRID_RESULT_TB ( CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,GRID_LOCATION,UNDERLYING_ID,UNDERLYING_VALUE,FEE,CLAIM ) VALUES ( @CALC_DT,@POLICY_ID,@POLICY_TYP,@REVISION_TYP,@OPTION_TYP,@GRID_LOCATION,@UNDERLYING_ID,@UNDERLYING_VALUE,@FEE,@CLAIM ) ";
                // Each numeric placeholder is replaced in the SQL text by its quoted value,
                // leaving @CALC_DT and @UNDERLYING_ID as real parameters. No placeholder name here
                // is the start of another, so each Replace hits only its own placeholder; for
                // example, with POLICY_ID 42 the text reads VALUES ( @CALC_DT,'42',...
                SQL = SQL.Replace("@POLICY_ID", "'" + this.POLICY_ID + "'");
                SQL = SQL.Replace("@POLICY_TYP", "'" + this.POLICY_TYP + "'");
                SQL = SQL.Replace("@REVISION_TYP", "'" + this.REVISION_TYP + "'");
                SQL = SQL.Replace("@OPTION_TYP", "'" + this.OPTION_TYP + "'");
                SQL = SQL.Replace("@GRID_LOCATION", "'" + this.GRID_LOCATION + "'");
                SQL = SQL.Replace("@UNDERLYING_VALUE", "'" + this.UNDERLYING_VALUE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@FEE", "'" + this.FEE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@CLAIM", "'" + this.CLAIM.ToString(CultureInfo.InvariantCulture) + "'");
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                AddParameter(idb, "@CALC_DT", this.CALC_DT);
                AddParameter(idb, "@UNDERLYING_ID", this.UNDERLYING_ID);
                idb.ExecuteNonQuery();
                // The snapshot of the inserted values lets a later Update on this instance target
                // the row just written.
                this._original = this.Clone();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*=============================================
            * テーブル操作メソッドInsert(ファイルから直接読み込んでInsertする)
            * ============================================= */
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // The line must hold at least ten fields in table column order. Fewer fields raise
                // IndexOutOfRangeException, rethrown as Exception, and extra fields are ignored.
                // For example, 'A,42,1,0,2,3,B,1.5,0.25,0' split on ',' fills all ten columns.
                string[] values = line.Split(delimiter);
                // Values go through the property setters, so all ten select flags become true and
                // PropertyChanged fires for each. A later Select on this instance therefore
                // filters on every column.
                this.CALC_DT = values[0];
                this.POLICY_ID = System.Convert.ToInt64(values[1]);
                this.POLICY_TYP = System.Convert.ToInt32(values[2]);
                this.REVISION_TYP = System.Convert.ToInt32(values[3]);
                this.OPTION_TYP = System.Convert.ToInt32(values[4]);
                this.GRID_LOCATION = System.Convert.ToInt32(values[5]);
                this.UNDERLYING_ID = values[6];
                this.UNDERLYING_VALUE = System.Convert.ToDouble(values[7]);
                this.FEE = System.Convert.ToDouble(values[8]);
                this.CLAIM = System.Convert.ToDouble(values[9]);
                // Insert sets _original to the parsed values; its bool result is not checked
                // because any failure throws.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*=================================
         * テーブル操作メソッドUpdate(戻り値：更新件数)
         * ================================= */
        public int Update()
        {
            try
            {
                string SQL;
                // Every column is compared, so the count returned by ExecuteNonQuery is the number
                // of rows whose ten values all equal the values last read or written (the current
                // fields when none were). SET takes the current fields.
                SQL = "UPDATE LAW_HDAT_INSR_GRID_RESULT_TB SET CALC_DT = @CALC_DT,POLICY_ID = @POLICY_ID,POLICY_TYP = @POLICY_TYP,REVISION_TYP = @REVISION_TYP,OPTION_TYP = @OPTION_TYP,GRID_LOCATION = @GRID_LOCATION,UNDERLYING_ID = @UNDERLYING_ID,UNDERLYING_VALUE = @UNDERLYING_VALUE,FEE = @FEE,CLAIM = @CLAIM WHERE CALC_DT = @ORG_CALC_DT AND POLICY_ID = @ORG_POLICY_ID AND POLICY_TYP = @ORG_POLICY_TYP AND REVISION_TYP = @ORG_REVISION_TYP AND OPTION_TYP = @ORG_OPTION_TYP AND GRID_LOCATION = @ORG_GRID_LOCATION AND UNDERLYING_ID = @ORG_UNDERLYING_ID AND UNDERLYING_VALUE = @ORG_UNDERLYING_VALUE AND FEE = @ORG_FEE AND CLAIM = @ORG_CLAIM  ";
                // The SET placeholders are replaced with quoted current values. The @ORG_
                // placeholders survive because in them '@' is followed by ORG_, so a search for
                // '@POLICY_ID' does not match inside '@ORG_POLICY_ID'. They are bound below as
                // real parameters.
                SQL = SQL.Replace("@POLICY_ID", "'" + this.POLICY_ID + "'");
                SQL = SQL.Replace("@POLICY_TYP", "'" + this.POLICY_TYP + "'");
                SQL = SQL.Replace("@REVISION_TYP", "'" + this.REVISION_TYP + "'");
                SQL = SQL.Replace("@OPTION_TYP", "'" + this.OPTION_TYP + "'");
                SQL = SQL.Replace("@GRID_LOCATION", "'" + this.GRID_LOCATION + "'");
                SQL = SQL.Replace("@UNDERLYING_VALUE", "'" + this.UNDERLYING_VALUE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@FEE", "'" + this.FEE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@CLAIM", "'" + this.CLAIM.ToString(CultureInfo.InvariantCulture) + "'");
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                AddParameter(idb, "@CALC_DT", this.CALC_DT);
                AddParameter(idb, "@UNDERLYING_ID", this.UNDERLYING_ID);
                // _original is set only by SelectOwn, Create, Insert and a successful Update; a
                // fresh instance, or an object returned by Clone, has none.
                clsLAW_HDAT_INSR_GRID_RESULT_TB original = this._original ?? this;
                AddParameter(idb, "@ORG_CALC_DT", original._CALC_DT);
                AddParameter(idb, "@ORG_POLICY_ID", original._POLICY_ID);
                AddParameter(idb, "@ORG_POLICY_TYP", original._POLICY_TYP);
                AddParameter(idb, "@ORG_REVISION_TYP", original._REVISION_TYP);
                AddParameter(idb, "@ORG_OPTION_TYP", original._OPTION_TYP);
                AddParameter(idb, "@ORG_GRID_LOCATION", original._GRID_LOCATION);
                AddParameter(idb, "@ORG_UNDERLYING_ID", original._UNDERLYING_ID);
                AddParameter(idb, "@ORG_UNDERLYING_VALUE", original._UNDERLYING_VALUE);
                AddParameter(idb, "@ORG_FEE", original._FEE);
                AddParameter(idb, "@ORG_CLAIM", original._CLAIM);
                int count = idb.ExecuteNonQuery();
                // The snapshot moves only when a row matched. After a count of 0 it keeps the old
                // values, so calling Update again still looks for the row as it was stored.
                // Identical rows all match, and the count then exceeds 1.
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

        /*=================================
         * テーブル操作メソッドDelete
         * ================================= */
        public bool Delete()
        {
            try
            {
                string SQL;
                // Delete matches on the current values, not on _original. A property changed since
                // the last load makes the statement look for a row holding the new value.
                // Duplicate rows with all ten values equal are all removed.
                SQL = "DELETE FROM LAW_HDAT_INSR_GRID_RESULT_TB WHERE CALC_DT = @CALC_DT AND POLICY_ID = @POLICY_ID AND POLICY_TYP = @POLICY_TYP AND REVISION_TYP = @REVISION_TYP AND OPTION_TYP = @OPTION_TYP AND GRID_LOCATION = @GRID_LOCATION AND UNDERLYING_ID = @UNDERLYING_ID AND UNDERLYING_VALUE = @UNDERLYING_VALUE AND FEE = @FEE AND CLAIM = @CLAIM  ";
                SQL = SQL.Replace("@POLICY_ID", "'" + this.POLICY_ID + "'");
                SQL = SQL.Replace("@POLICY_TYP", "'" + this.POLICY_TYP + "'");
                SQL = SQL.Replace("@REVISION_TYP", "'" + this.REVISION_TYP + "'");
                SQL = SQL.Replace("@OPTION_TYP", "'" + this.OPTION_TYP + "'");
                SQL = SQL.Replace("@GRID_LOCATION", "'" + this.GRID_LOCATION + "'");
                SQL = SQL.Replace("@UNDERLYING_VALUE", "'" + this.UNDERLYING_VALUE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@FEE", "'" + this.FEE.ToString(CultureInfo.InvariantCulture) + "'");
                SQL = SQL.Replace("@CLAIM", "'" + this.CLAIM.ToString(CultureInfo.InvariantCulture) + "'");
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                AddParameter(idb, "@CALC_DT", this.CALC_DT);
                AddParameter(idb, "@UNDERLYING_ID", this.UNDERLYING_ID);
                // The affected-row count is discarded: true is returned even when no row matched,
                // and _original is left as it was.
                idb.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*===============================
            * テーブル操作メソッドTable Clear
            * =============================== */
        public static void TableClear()
        {
            try
            {
                string SQL;
                // With no WHERE clause every row is removed, but the table itself remains, unlike
                // with TableDelete.
                SQL = "DELETE FROM LAW_HDAT_INSR_GRID_RESULT_TB ";
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                idb.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /*=======================================
         * テーブルデータを返すCREATEメソッド
         * ====================================== */
        public static clsLAW_HDAT_INSR_GRID_RESULT_TB Create(DataRow dr)
        {
            try
            {
                // Builds a detached record from a row shaped like Select's result. Columns are
                // read by position 0 to 9, so the DataRow must follow the SELECT column order.
                clsLAW_HDAT_INSR_GRID_RESULT_TB clsLAW_HDAT_INSR_GRID_RESULT_TB = new clsLAW_HDAT_INSR_GRID_RESULT_TB();
                // Convert.ToString turns DBNull into an empty string, while the numeric
                // conversions throw InvalidCastException on DBNull. A NULL in any numeric column
                // therefore makes Create, and likewise SelectOwn, fail.
                clsLAW_HDAT_INSR_GRID_RESULT_TB._CALC_DT = System.Convert.ToString((dr[0]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._POLICY_ID = System.Convert.ToInt64((dr[1]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._POLICY_TYP = System.Convert.ToInt32((dr[2]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._REVISION_TYP = System.Convert.ToInt32((dr[3]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._OPTION_TYP = System.Convert.ToInt32((dr[4]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._GRID_LOCATION = System.Convert.ToInt32((dr[5]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._UNDERLYING_ID = System.Convert.ToString((dr[6]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._UNDERLYING_VALUE = System.Convert.ToDouble((dr[7]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._FEE = System.Convert.ToDouble((dr[8]));
                clsLAW_HDAT_INSR_GRID_RESULT_TB._CLAIM = System.Convert.ToDouble((dr[9]));
                // The filter flags stay false, so calling Select on the returned object without
                // setting properties returns the whole table. The snapshot lets Update on it find
                // this row.
                clsLAW_HDAT_INSR_GRID_RESULT_TB._original = clsLAW_HDAT_INSR_GRID_RESULT_TB.Clone();
                return clsLAW_HDAT_INSR_GRID_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*====================================
         * DataのColumnの値とRecordインスタンスフィールド値をクローンして返す処理
         * ==================================== */
        public clsLAW_HDAT_INSR_GRID_RESULT_TB Clone()
        {
            try
            {
                // Copies only the ten column values. The copy has no select flags, no snapshot and
                // no subscribed handlers, so its Update compares against its own values.
                clsLAW_HDAT_INSR_GRID_RESULT_TB _clsLAW_HDAT_INSR_GRID_RESULT_TB = new clsLAW_HDAT_INSR_GRID_RESULT_TB();
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._CALC_DT = this._CALC_DT;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._POLICY_ID = this._POLICY_ID;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._POLICY_TYP = this._POLICY_TYP;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._REVISION_TYP = this._REVISION_TYP;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._OPTION_TYP = this._OPTION_TYP;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._GRID_LOCATION = this._GRID_LOCATION;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._UNDERLYING_ID = this._UNDERLYING_ID;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._UNDERLYING_VALUE = this._UNDERLYING_VALUE;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._FEE = this._FEE;
                _clsLAW_HDAT_INSR_GRID_RESULT_TB._CLAIM = this._CLAIM;
                return _clsLAW_HDAT_INSR_GRID_RESULT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*==================================
             * Tableの作成
             * ================================== */
        public static int TableCreate()
        {
            try
            {
                string SQL;
                // No key or constraint is declared, so identical rows can coexist; Update and
                // Delete find rows by comparing all ten values and affect every duplicate.
                SQL = "CREATE TABLE LAW_HDAT_INSR_GRID_RESULT_TB (" +
                " " +
                " CALC_DT NVarChar(8), " +
                " " +
                " POLICY_ID BigInt, " +
                " " +
                " POLICY_TYP Int, " +
                " " +
                " REVISION_TYP Int, " +
                " " +
                " OPTION_TYP Int, " +
                " " +
                " GRID_LOCATION Int, " +
                " " +
                " UNDERLYING_ID NVarChar(12), " +
                " " +
                " UNDERLYING_VALUE Float, " +
                " " +
                " FEE Float, " +
                " " +
                " CLAIM Float " +
                ") ";
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                // Returns whatever ExecuteNonQuery reports for a DDL statement, which is not a row
                // count.
                return idb.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*==================================
            * Tableの作成
            * ================================== */
        public static int TableCreate_MariaDB()
        {
            try
            {
                string SQL;
                // Issues exactly the same statement text as TableCreate, so both build the same
                // column list.
                SQL = "CREATE TABLE LAW_HDAT_INSR_GRID_RESULT_TB (" +
                " " +
                " CALC_DT NVarChar(8), " +
                " " +
                " POLICY_ID BigInt, " +
                " " +
                " POLICY_TYP Int, " +
                " " +
                " REVISION_TYP Int, " +
                " " +
                " OPTION_TYP Int, " +
                " " +
                " GRID_LOCATION Int, " +
                " " +
                " UNDERLYING_ID NVarChar(12), " +
                " " +
                " UNDERLYING_VALUE Float, " +
                " " +
                " FEE Float, " +
                " " +
                " CLAIM Float " +
                ") ";
                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                return idb.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /*==================================
            * Tableの破棄
            * ================================== */
        public static int TableDelete()
        {
            try
            {
                string SQL;
                // Removes the table and its rows. Every query method fails after this until
                // TableCreate runs again.
                SQL = "DROP TABLE LAW_HDAT_INSR_GRID_RESULT_TB";

                System.Data.IDbCommand idb = ConnectionManager.get_dbcommand(SQL);
                return idb.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

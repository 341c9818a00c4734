/*
 * Maps rows of the INDEX_INTERESTRATE_INFO_TB table to an object with ten column properties, and
 * runs select, insert, update and delete statements against that table, plus create, clear, drop
 * and seeding of the table itself. Each property setter stores its value, marks that column's
 * select flag and raises PropertyChanged. The flags decide which columns the select filter uses,
 * while Insert, Update and Delete bind all ten current values. Rows read by SelectOwn or Create go
 * straight into the fields and are remembered in _originalValues, which Update matches to find the
 * row to change. The database methods get their commands and adapters from ConnectionManager and
 * rethrow failures as a plain Exception that keeps only the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.ComponentModel;

namespace DatabaseLayer
{
    public class clsINDEX_INTERESTRATE_INFO_TB : INotifyPropertyChanged
    {
        // INotifyPropertyChanged members
        private PropertyChangedEventHandler _PropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler assumed;
                // Lock-free update loop. It combines the new handler with the list it last read,
                // and CompareExchange stores the result only if the field still holds that list.
                // If another thread changed the field in between, CompareExchange returns the
                // newer list, the loop condition fails and the combine is retried on that list.
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _PropertyChanged, handler2, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    // Delegate.Remove returns the list unchanged when value is not subscribed, so
                    // removing an unknown handler leaves the field unchanged.
                    PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _PropertyChanged, handler2, assumed);
                }
                while (handler != assumed);
            }
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the field into a local first means a handler removed on another thread after
            // the null check cannot leave a null delegate to be invoked.
            PropertyChangedEventHandler handler = _PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }

        /// <summary>
        /// Each column has a value field and a select flag. A flag becomes true the first time its
        /// property setter runs, and nothing here sets it back to false, so a column once assigned
        /// keeps filtering every later Select and SelectOwn on this instance.
        /// </summary>
        private string _IR_INDEX_CD;
        private bool _IR_INDEX_CDSelectFlag = false;
        private string _FAMILIY;
        private bool _FAMILIYSelectFlag = false;
        private string _TENOR;
        private bool _TENORSelectFlag = false;
        private int _SETTLEMENTDAYS;
        private bool _SETTLEMENTDAYSSelectFlag = false;
        private string _CURRENCY;
        private bool _CURRENCYSelectFlag = false;
        private string _CALENDAR;
        private bool _CALENDARSelectFlag = false;
        private int _DAYCOUNTER;
        private bool _DAYCOUNTERSelectFlag = false;
        private int _BDC;
        private bool _BDCSelectFlag = false;
        private int _ENDOFMONTH;
        private bool _ENDOFMONTHSelectFlag = false;
        private string _EVAL_CURVE_CD;
        private bool _EVAL_CURVE_CDSelectFlag = false;
        /// <summary>
        /// Column values as last read from the database or last successfully updated, in GetValues
        /// order. It stays null for objects filled only through the setters or Clone.
        /// </summary>
        private object[] _originalValues;

        /// <summary>
        /// Every setter follows the same three steps: mark the column for filtering, store the
        /// value, then notify listeners. Assigning the current value again still sets the flag and
        /// raises the event.
        /// </summary>
        public string IR_INDEX_CD
        {
            get
            {
                return _IR_INDEX_CD;
            }
            set
            {
                _IR_INDEX_CDSelectFlag = true;
                _IR_INDEX_CD = value;
                RaisePropertyChangedEvent("IR_INDEX_CD");
            }
        }

        public string FAMILIY
        {
            get
            {
                return _FAMILIY;
            }
            set
            {
                _FAMILIYSelectFlag = true;
                _FAMILIY = value;
                RaisePropertyChangedEvent("FAMILIY");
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

        public int SETTLEMENTDAYS
        {
            get
            {
                return _SETTLEMENTDAYS;
            }
            set
            {
                _SETTLEMENTDAYSSelectFlag = true;
                _SETTLEMENTDAYS = value;
                RaisePropertyChangedEvent("SETTLEMENTDAYS");
            }
        }

        public string CURRENCY
        {
            get
            {
                return _CURRENCY;
            }
            set
            {
                _CURRENCYSelectFlag = true;
                _CURRENCY = value;
                RaisePropertyChangedEvent("CURRENCY");
            }
        }

        public string CALENDAR
        {
            get
            {
                return _CALENDAR;
            }
            set
            {
                _CALENDARSelectFlag = true;
                _CALENDAR = value;
                RaisePropertyChangedEvent("CALENDAR");
            }
        }

        public int DAYCOUNTER
        {
            get
            {
                return _DAYCOUNTER;
            }
            set
            {
                _DAYCOUNTERSelectFlag = true;
                _DAYCOUNTER = value;
                RaisePropertyChangedEvent("DAYCOUNTER");
            }
        }

        public int BDC
        {
            get
            {
                return _BDC;
            }
            set
            {
                _BDCSelectFlag = true;
                _BDC = value;
                RaisePropertyChangedEvent("BDC");
            }
        }

        public int ENDOFMONTH
        {
            get
            {
                return _ENDOFMONTH;
            }
            set
            {
                _ENDOFMONTHSelectFlag = true;
                _ENDOFMONTH = value;
                RaisePropertyChangedEvent("ENDOFMONTH");
            }
        }

        public string EVAL_CURVE_CD
        {
            get
            {
                return _EVAL_CURVE_CD;
            }
            set
            {
                _EVAL_CURVE_CDSelectFlag = true;
                _EVAL_CURVE_CD = value;
                RaisePropertyChangedEvent("EVAL_CURVE_CD");
            }
        }


        public string QuaryLog_ { get; set; }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as an empty string rather than DBNull. A null string column
            // therefore filters, inserts and compares as '' and never as SQL NULL.
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        private object[] GetValues()
        {
            return new object[] { _IR_INDEX_CD, _FAMILIY, _TENOR, _SETTLEMENTDAYS, _CURRENCY, _CALENDAR, _DAYCOUNTER, _BDC, _ENDOFMONTH, _EVAL_CURVE_CD };
        }

        private void AddAllParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@IR_INDEX_CD", IR_INDEX_CD);
            AddParameter(cmd, "@FAMILIY", FAMILIY);
            AddParameter(cmd, "@TENOR", TENOR);
            AddParameter(cmd, "@SETTLEMENTDAYS", SETTLEMENTDAYS);
            AddParameter(cmd, "@CURRENCY", CURRENCY);
            AddParameter(cmd, "@CALENDAR", CALENDAR);
            AddParameter(cmd, "@DAYCOUNTER", DAYCOUNTER);
            AddParameter(cmd, "@BDC", BDC);
            AddParameter(cmd, "@ENDOFMONTH", ENDOFMONTH);
            AddParameter(cmd, "@EVAL_CURVE_CD", EVAL_CURVE_CD);
        }

        private string BuildWhereQuery(List<KeyValuePair<string, object>> parameters)
        {
            // Starting with an always-true condition lets each flagged column append " AND ..."
            // without tracking whether it is the first. With no flags set, the filter matches
            // every row.
            string whereQuery = "WHERE 1=1";
            if (_IR_INDEX_CDSelectFlag == true)
            {
                whereQuery += " AND IR_INDEX_CD = @IR_INDEX_CD";
                parameters.Add(new KeyValuePair<string, object>("@IR_INDEX_CD", _IR_INDEX_CD));
            }
            if (_FAMILIYSelectFlag == true)
            {
                whereQuery += " AND FAMILIY = @FAMILIY";
                parameters.Add(new KeyValuePair<string, object>("@FAMILIY", _FAMILIY));
            }
            if (_TENORSelectFlag == true)
            {
                whereQuery += " AND TENOR = @TENOR";
                parameters.Add(new KeyValuePair<string, object>("@TENOR", _TENOR));
            }
            if (_SETTLEMENTDAYSSelectFlag == true)
            {
                whereQuery += " AND SETTLEMENTDAYS = @SETTLEMENTDAYS";
                parameters.Add(new KeyValuePair<string, object>("@SETTLEMENTDAYS", _SETTLEMENTDAYS));
            }
            if (_CURRENCYSelectFlag == true)
            {
                whereQuery += " AND CURRENCY = @CURRENCY";
                parameters.Add(new KeyValuePair<string, object>("@CURRENCY", _CURRENCY));
            }
            if (_CALENDARSelectFlag == true)
            {
                whereQuery += " AND CALENDAR = @CALENDAR";
                parameters.Add(new KeyValuePair<string, object>("@CALENDAR", _CALENDAR));
            }
            if (_DAYCOUNTERSelectFlag == true)
            {
                whereQuery += " AND DAYCOUNTER = @DAYCOUNTER";
                parameters.Add(new KeyValuePair<string, object>("@DAYCOUNTER", _DAYCOUNTER));
            }
            if (_BDCSelectFlag == true)
            {
                whereQuery += " AND BDC = @BDC";
                parameters.Add(new KeyValuePair<string, object>("@BDC", _BDC));
            }
            if (_ENDOFMONTHSelectFlag == true)
            {
                whereQuery += " AND ENDOFMONTH = @ENDOFMONTH";
                parameters.Add(new KeyValuePair<string, object>("@ENDOFMONTH", _ENDOFMONTH));
            }
            if (_EVAL_CURVE_CDSelectFlag == true)
            {
                whereQuery += " AND EVAL_CURVE_CD = @EVAL_CURVE_CD";
                parameters.Add(new KeyValuePair<string, object>("@EVAL_CURVE_CD", _EVAL_CURVE_CD));
            }
            return whereQuery;
        }

        /// <summary>
        /// The parameters are collected into a list first because the adapter is created from the
        /// finished query text. They are bound to its SelectCommand only after that.
        /// </summary>
        private DbDataAdapter GetSelectAdapter()
        {
            string selectQuery = "SELECT IR_INDEX_CD,FAMILIY,TENOR,SETTLEMENTDAYS,CURRENCY,CALENDAR,DAYCOUNTER,BDC,ENDOFMONTH,EVAL_CURVE_CD ";
            selectQuery += "FROM INDEX_INTERESTRATE_INFO_TB ";
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            string whereQuery = BuildWhereQuery(parameters);

            DbDataAdapter sqlDataAdapter = ConnectionManager.get_adapter(selectQuery + whereQuery);
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                AddParameter(sqlDataAdapter.SelectCommand, parameter.Key, parameter.Value);
            }
            return sqlDataAdapter;
        }

        /// <summary>
        /// Returns every row matching the flagged columns, or the whole table when no property has
        /// been set on this instance.
        /// </summary>
        public DataTable Select()
        {
            DataTable dataTable = new DataTable();
            try
            {
                DbDataAdapter sqlDataAdapter = GetSelectAdapter();
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception err)
            {
                // The new exception carries only the message, so callers cannot catch the original
                // type, such as SqlException, and the original stack trace is not kept.
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Loads the matching rows into this object's fields and returns how many matched. The
        /// fields are written directly, so no select flag changes and no PropertyChanged event is
        /// raised.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dataTable = new DataTable();
            try
            {
                DbDataAdapter sqlDataAdapter = GetSelectAdapter();
                sqlDataAdapter.Fill(dataTable);
                // With several matching rows each one overwrites the fields in turn, so the last
                // row wins. With zero rows the fields and _originalValues are left as they were,
                // and the method returns 0.
                foreach (DataRow dataRow in dataTable.Select())
                {
                    _IR_INDEX_CD = Convert.ToString(dataRow[0]);
                    _FAMILIY = Convert.ToString(dataRow[1]);
                    _TENOR = Convert.ToString(dataRow[2]);
                    // Convert.ToInt32 throws on a DBNull column, while Convert.ToString turns
                    // DBNull into an empty string. A NULL int column therefore makes SelectOwn
                    // fail, but a NULL text column does not.
                    _SETTLEMENTDAYS = Convert.ToInt32(dataRow[3]);
                    _CURRENCY = Convert.ToString(dataRow[4]);
                    _CALENDAR = Convert.ToString(dataRow[5]);
                    _DAYCOUNTER = Convert.ToInt32(dataRow[6]);
                    _BDC = Convert.ToInt32(dataRow[7]);
                    _ENDOFMONTH = Convert.ToInt32(dataRow[8]);
                    _EVAL_CURVE_CD = Convert.ToString(dataRow[9]);
                    // Records the row as read so that a later Update can locate it even after the
                    // properties are changed.
                    _originalValues = GetValues();
                }
                return dataTable.Rows.Count;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Inserts one row from all ten current property values and returns true. Any database
        /// error surfaces as an exception, so false is never returned.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string insertQuery = "INSERT INTO INDEX_INTERESTRATE_INFO_TB ( IR_INDEX_CD,FAMILIY,TENOR,SETTLEMENTDAYS,CURRENCY,CALENDAR,DAYCOUNTER,BDC,ENDOFMONTH,EVAL_CURVE_CD ) VALUES ( @IR_INDEX_CD,@FAMILIY,@TENOR,@SETTLEMENTDAYS,@CURRENCY,@CALENDAR,@DAYCOUNTER,@BDC,@ENDOFMONTH,@EVAL_CURVE_CD ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(insertQuery);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Parses one delimited line into the ten properties in column order and inserts it.
        /// Because the values go through the setters, every select flag on this instance becomes
        /// true and ten PropertyChanged events fire.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            string[] arrFixed;
            try
            {
                // Fewer than ten fields cause an IndexOutOfRangeException, and fields after the
                // tenth are ignored. For example, "CD91,CD,3M,0,KRW,SOUTHKOREA,0,0,0,IRSKRW" gives
                // IR_INDEX_CD "CD91", TENOR "3M", SETTLEMENTDAYS 0 and EVAL_CURVE_CD "IRSKRW".
                arrFixed = line.Split(delimiter);
                IR_INDEX_CD = arrFixed[0];
                FAMILIY = arrFixed[1];
                TENOR = arrFixed[2];
                // Non-numeric text in the four int fields throws FormatException before anything
                // is inserted.
                SETTLEMENTDAYS = Convert.ToInt32(arrFixed[3]);
                CURRENCY = arrFixed[4];
                CALENDAR = arrFixed[5];
                DAYCOUNTER = Convert.ToInt32(arrFixed[6]);
                BDC = Convert.ToInt32(arrFixed[7]);
                ENDOFMONTH = Convert.ToInt32(arrFixed[8]);
                EVAL_CURVE_CD = arrFixed[9];

                // _originalValues is not set here, so a later Update on this instance matches on
                // its current values.
                Insert();
                return true;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        public int Update()
        {
            try
            {
                // The SET clause uses the current property values. The WHERE clause uses the values
                // last loaded or saved, or the current ones when none were. The returned count comes
                // from ExecuteNonQuery.
                string updateQuery = "UPDATE INDEX_INTERESTRATE_INFO_TB SET IR_INDEX_CD = @IR_INDEX_CD,FAMILIY = @FAMILIY,TENOR = @TENOR,SETTLEMENTDAYS = @SETTLEMENTDAYS,CURRENCY = @CURRENCY,CALENDAR = @CALENDAR,DAYCOUNTER = @DAYCOUNTER,BDC = @BDC,ENDOFMONTH = @ENDOFMONTH,EVAL_CURVE_CD = @EVAL_CURVE_CD WHERE IR_INDEX_CD = @W_IR_INDEX_CD AND FAMILIY = @W_FAMILIY AND TENOR = @W_TENOR AND SETTLEMENTDAYS = @W_SETTLEMENTDAYS AND CURRENCY = @W_CURRENCY AND CALENDAR = @W_CALENDAR AND DAYCOUNTER = @W_DAYCOUNTER AND BDC = @W_BDC AND ENDOFMONTH = @W_ENDOFMONTH AND EVAL_CURVE_CD = @W_EVAL_CURVE_CD  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(updateQuery);
                AddAllParameters(cmd);
                // Example: an object loaded with TENOR "3M" whose TENOR is then set to "6M"
                // produces SET TENOR = '6M' WHERE TENOR = '3M'. The other nine columns must also
                // match the loaded values.
                object[] whereValues = _originalValues ?? GetValues();
                string[] whereNames = { "@W_IR_INDEX_CD", "@W_FAMILIY", "@W_TENOR", "@W_SETTLEMENTDAYS", "@W_CURRENCY", "@W_CALENDAR", "@W_DAYCOUNTER", "@W_BDC", "@W_ENDOFMONTH", "@W_EVAL_CURVE_CD" };
                for (int i = 0; i < whereNames.Length; i++)
                {
                    AddParameter(cmd, whereNames[i], whereValues[i]);
                }
                int count = cmd.ExecuteNonQuery();
                // The remembered values move to the new ones only when a row actually changed, so
                // a second Update targets the row as rewritten. When nothing matched, they keep
                // the old values.
                if (count > 0)
                {
                    _originalValues = GetValues();
                }
                return count;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Deletes every row whose ten columns equal the current property values, which includes
        /// all duplicates. It returns true whether or not any row matched.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string deleteQuery = "DELETE FROM INDEX_INTERESTRATE_INFO_TB WHERE IR_INDEX_CD = @IR_INDEX_CD AND FAMILIY = @FAMILIY AND TENOR = @TENOR AND SETTLEMENTDAYS = @SETTLEMENTDAYS AND CURRENCY = @CURRENCY AND CALENDAR = @CALENDAR AND DAYCOUNTER = @DAYCOUNTER AND BDC = @BDC AND ENDOFMONTH = @ENDOFMONTH AND EVAL_CURVE_CD = @EVAL_CURVE_CD  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(deleteQuery);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Removes all rows but keeps the table and its definition, unlike TableDelete.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string deleteQuery = "DELETE FROM INDEX_INTERESTRATE_INFO_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(deleteQuery);
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Builds an object from a row whose first ten columns follow the SELECT column order. The
        /// fields are written directly, so the select flags stay false and no events fire, and
        /// _originalValues is set so Update can find this row.
        /// </summary>
        public static clsINDEX_INTERESTRATE_INFO_TB Create(DataRow dr)
        {
            try
            {
                clsINDEX_INTERESTRATE_INFO_TB Result = new clsINDEX_INTERESTRATE_INFO_TB();
                Result._IR_INDEX_CD = Convert.ToString(dr[0]);
                Result._FAMILIY = Convert.ToString(dr[1]);
                Result._TENOR = Convert.ToString(dr[2]);
                Result._SETTLEMENTDAYS = Convert.ToInt32(dr[3]);
                Result._CURRENCY = Convert.ToString(dr[4]);
                Result._CALENDAR = Convert.ToString(dr[5]);
                Result._DAYCOUNTER = Convert.ToInt32(dr[6]);
                Result._BDC = Convert.ToInt32(dr[7]);
                Result._ENDOFMONTH = Convert.ToInt32(dr[8]);
                Result._EVAL_CURVE_CD = Convert.ToString(dr[9]);
                Result._originalValues = Result.GetValues();
                return Result;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Copies only the ten column values. The copy has no select flags set and no
        /// _originalValues, so its Update matches on its own current values. Its event subscribers
        /// are not copied.
        /// </summary>
        public clsINDEX_INTERESTRATE_INFO_TB Clone()
        {
            try
            {
                clsINDEX_INTERESTRATE_INFO_TB Result = new clsINDEX_INTERESTRATE_INFO_TB();
                Result._IR_INDEX_CD = this._IR_INDEX_CD;
                Result._FAMILIY = this._FAMILIY;
                Result._TENOR = this._TENOR;
                Result._SETTLEMENTDAYS = this._SETTLEMENTDAYS;
                Result._CURRENCY = this._CURRENCY;
                Result._CALENDAR = this._CALENDAR;
                Result._DAYCOUNTER = this._DAYCOUNTER;
                Result._BDC = this._BDC;
                Result._ENDOFMONTH = this._ENDOFMONTH;
                Result._EVAL_CURVE_CD = this._EVAL_CURVE_CD;
                return Result;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Creates the table with no key or uniqueness constraint, so identical rows can exist.
        /// Values must fit the declared lengths, for example at most three characters for CURRENCY
        /// and four for TENOR.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string createQuery = "CREATE TABLE INDEX_INTERESTRATE_INFO_TB ( " +
                    " IR_INDEX_CD NVarChar(12), " +
                    " FAMILIY NVarChar(20), " +
                    " TENOR NVarChar(4), " +
                    " SETTLEMENTDAYS Int, " +
                    " CURRENCY NVarChar(3), " +
                    " CALENDAR NVarChar(50), " +
                    " DAYCOUNTER Int, " +
                    " BDC Int, " +
                    " ENDOFMONTH Int, " +
                    " EVAL_CURVE_CD NVarChar(12) " +
                    ") ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(createQuery);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }


        /// <summary>
        /// Sends the same column definitions as TableCreate and returns the ExecuteNonQuery result.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string createQuery = "CREATE TABLE INDEX_INTERESTRATE_INFO_TB ( " +
                    " IR_INDEX_CD NVarChar(12), " +
                    " FAMILIY NVarChar(20), " +
                    " TENOR NVarChar(4), " +
                    " SETTLEMENTDAYS Int, " +
                    " CURRENCY NVarChar(3), " +
                    " CALENDAR NVarChar(50), " +
                    " DAYCOUNTER Int, " +
                    " BDC Int, " +
                    " ENDOFMONTH Int, " +
                    " EVAL_CURVE_CD NVarChar(12) " +
                    ") ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(createQuery);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }


        /// <summary>
        /// Drops the table itself. Any later call here fails until TableCreate runs again.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string deleteQuery = "DROP TABLE INDEX_INTERESTRATE_INFO_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(deleteQuery);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Seeds the table with two fixed rows through InsertFromText. A line that fails stops the
        /// loop, and rows inserted before it remain.
        /// </summary>
        public static void TableInitialize()
        {
            List<string> listRawString = new List<string>();

            #region StaticValue
            listRawString.Add("CD91,CD,3M,0,KRW,SOUTHKOREA,0,0,0,IRSKRW");
            listRawString.Add("CD365,CD,Y,0,KRW,SOUTHKOREA,0,0,0,IRSKRW");
            #endregion

            // One instance is reused for both lines. Each InsertFromText call overwrites all ten
            // properties before inserting, so nothing carries over between rows.
            clsINDEX_INTERESTRATE_INFO_TB clsINDEX_INTERESTRATE_INFO_TB = new clsINDEX_INTERESTRATE_INFO_TB();
            foreach (string line in listRawString)
            {
                clsINDEX_INTERESTRATE_INFO_TB.InsertFromText(line, ',');
            }
        }
    }
}

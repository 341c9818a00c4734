/*
 * Reads and writes rows of the twelve-column table LORVIVIO_CASH_INSTOCK_TB through commands and
 * adapters obtained from ConnectionManager, and every value it sends goes through AddParameter as
 * a bound parameter. An instance plays three roles. It holds a row's values. Its assigned
 * properties form a filter for Select and SelectOwn. The snapshot in _original tells Update which
 * row to change. SelectOwn, Insert, Create and a successful Update refresh that snapshot with
 * Clone, so the usual order is to load or insert a row, edit the properties, then call Update.
 * Static members create, empty or drop the table, and two grouped queries total the numeric
 * columns per book and currency.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DatabaseLayer
{
    /// <summary>
    /// Maps one row of LORVIVIO_CASH_INSTOCK_TB. Every setter also marks its column as a filter, so an
    /// object built through the properties doubles as a query template for Select and SelectOwn.
    /// Create and Clone write the backing fields directly, so their objects start with no filters.
    /// </summary>
    public class clsLORVIVIO_CASH_INSTOCK_TB : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        ///  PropertyChangedEventHandler
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedEvent
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the call into a null dereference.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
            {
                handler(this, new
                 System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static, so one value is shared by every instance of the class.
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }  // SqlConnection.
        public static SqlTransaction SqlTransaction_ { get; set; }  // SqlTransaction.

        private double _NOTIONAL;
        /// <summary>
        /// Set only by the NOTIONAL setter and never cleared, so once NOTIONAL has been assigned,
        /// every later Select or SelectOwn on this object filters on it.
        /// </summary>
        private bool _NOTIONALSelectFlag = false;
        /// <summary>
        /// Every setter below follows this pattern: raise the flag, store the value, notify.
        /// Assigning the value the property already holds still flags the column and raises
        /// PropertyChanged.
        /// </summary>
        public double NOTIONAL
        {
            get
            {
                return _NOTIONAL;
            }
            set
            {
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                RaisePropertyChangedEvent("NOTIONAL");
            }
        }
        private string _CASHFLOW_DT;
        private bool _CASHFLOW_DTSelectFlag = false;
        /// <summary>
        /// Kept as text; TableCreate gives the column NVarChar(8).
        /// </summary>
        public string CASHFLOW_DT
        {
            get
            {
                return _CASHFLOW_DT;
            }
            set
            {
                _CASHFLOW_DTSelectFlag = true;
                _CASHFLOW_DT = value;
                RaisePropertyChangedEvent("CASHFLOW_DT");
            }
        }
        private int _CASHFLOW_TYP;
        private bool _CASHFLOW_TYPSelectFlag = false;
        public int CASHFLOW_TYP
        {
            get
            {
                return _CASHFLOW_TYP;
            }
            set
            {
                _CASHFLOW_TYPSelectFlag = true;
                _CASHFLOW_TYP = value;
                RaisePropertyChangedEvent("CASHFLOW_TYP");
            }
        }
        private string _BOOK_CD;
        private bool _BOOK_CDSelectFlag = false;
        /// <summary>
        /// TableCreate sizes this column NVarChar(12); together with CURR it is the key
        /// DeleteCurrency deletes by and the grouping key of both sum queries.
        /// </summary>
        public string BOOK_CD
        {
            get
            {
                return _BOOK_CD;
            }
            set
            {
                _BOOK_CDSelectFlag = true;
                _BOOK_CD = value;
                RaisePropertyChangedEvent("BOOK_CD");
            }
        }
        private string _CURR;
        private bool _CURRSelectFlag = false;
        /// <summary>
        /// NVarChar(3) in TableCreate, so a value holds at most three characters.
        /// </summary>
        public string CURR
        {
            get
            {
                return _CURR;
            }
            set
            {
                _CURRSelectFlag = true;
                _CURR = value;
                RaisePropertyChangedEvent("CURR");
            }
        }
        private int _SEQ;
        private bool _SEQSelectFlag = false;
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
        private string _CASH_MAST_ID;
        private bool _CASH_MAST_IDSelectFlag = false;
        public string CASH_MAST_ID
        {
            get
            {
                return _CASH_MAST_ID;
            }
            set
            {
                _CASH_MAST_IDSelectFlag = true;
                _CASH_MAST_ID = value;
                RaisePropertyChangedEvent("CASH_MAST_ID");
            }
        }
        private string _INSTRUMENT_ID;
        private bool _INSTRUMENT_IDSelectFlag = false;
        /// <summary>
        /// DeleteInst matches this column but takes its value from its argument, not from this
        /// property.
        /// </summary>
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
        private int _INSTRUMENT_TYP;
        private bool _INSTRUMENT_TYPSelectFlag = false;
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
        private int _IN_OUT;
        private bool _IN_OUTSelectFlag = false;
        public int IN_OUT
        {
            get
            {
                return _IN_OUT;
            }
            set
            {
                _IN_OUTSelectFlag = true;
                _IN_OUT = value;
                RaisePropertyChangedEvent("IN_OUT");
            }
        }
        private double _CASHFLOW_DOMESTIC;
        private bool _CASHFLOW_DOMESTICSelectFlag = false;
        public double CASHFLOW_DOMESTIC
        {
            get
            {
                return _CASHFLOW_DOMESTIC;
            }
            set
            {
                _CASHFLOW_DOMESTICSelectFlag = true;
                _CASHFLOW_DOMESTIC = value;
                RaisePropertyChangedEvent("CASHFLOW_DOMESTIC");
            }
        }
        private double _CASHFLOW;
        private bool _CASHFLOWSelectFlag = false;
        public double CASHFLOW
        {
            get
            {
                return _CASHFLOW;
            }
            set
            {
                _CASHFLOWSelectFlag = true;
                _CASHFLOW = value;
                RaisePropertyChangedEvent("CASHFLOW");
            }
        }
        public String QuaryLog_ { get; set; }
        // Values as last read from or written to the table; Update locates the row by them.
        private clsLORVIVIO_CASH_INSTOCK_TB _original;


        /// <summary>
        /// Leaves every field at its default (zero or null), every flag false and no snapshot, so
        /// Select on a fresh object returns the whole table.
        /// </summary>
        public clsLORVIVIO_CASH_INSTOCK_TB()
        {
        }

        /// <summary>
        /// A null value becomes an empty string, so an unset text property is sent as '' rather
        /// than SQL NULL. A filter or WHERE clause on that column then matches only empty strings
        /// and never NULL cells, since NULL = '' is not true in SQL.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand cmd, string name, object value)
        {
            System.Data.IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value ?? "";
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Returns the matching rows in a new DataTable and leaves this object unchanged.
        /// </summary>
        public System.Data.DataTable Select()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                String sql;

                sql = "SELECT NOTIONAL,CASHFLOW_DT,CASHFLOW_TYP,BOOK_CD,CURR,SEQ,CASH_MAST_ID,INSTRUMENT_ID,INSTRUMENT_TYP,IN_OUT,CASHFLOW_DOMESTIC,CASHFLOW FROM LORVIVIO_CASH_INSTOCK_TB ";
                // The always-true condition lets each filter start with AND; with no flag set, the
                // query reads the entire table.
                String where = "WHERE 1=1";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // Each flag is checked once, so Dictionary.Add never meets a duplicate key.
                // Example: after BOOK_CD = "B1" and SEQ = 2, the clause reads WHERE 1=1 AND
                // BOOK_CD = @BOOK_CD AND SEQ = @SEQ, with two parameters.
                if (this._NOTIONALSelectFlag == true) { where += " AND NOTIONAL = @NOTIONAL"; parameters.Add("@NOTIONAL", this._NOTIONAL); }
                if (this._CASHFLOW_DTSelectFlag == true) { where += " AND CASHFLOW_DT = @CASHFLOW_DT"; parameters.Add("@CASHFLOW_DT", this._CASHFLOW_DT); }
                if (this._CASHFLOW_TYPSelectFlag == true) { where += " AND CASHFLOW_TYP = @CASHFLOW_TYP"; parameters.Add("@CASHFLOW_TYP", this._CASHFLOW_TYP); }
                if (this._BOOK_CDSelectFlag == true) { where += " AND BOOK_CD = @BOOK_CD"; parameters.Add("@BOOK_CD", this._BOOK_CD); }
                if (this._CURRSelectFlag == true) { where += " AND CURR = @CURR"; parameters.Add("@CURR", this._CURR); }
                if (this._SEQSelectFlag == true) { where += " AND SEQ = @SEQ"; parameters.Add("@SEQ", this._SEQ); }
                if (this._CASH_MAST_IDSelectFlag == true) { where += " AND CASH_MAST_ID = @CASH_MAST_ID"; parameters.Add("@CASH_MAST_ID", this._CASH_MAST_ID); }
                if (this._INSTRUMENT_IDSelectFlag == true) { where += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; parameters.Add("@INSTRUMENT_ID", this._INSTRUMENT_ID); }
                if (this._INSTRUMENT_TYPSelectFlag == true) { where += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; parameters.Add("@INSTRUMENT_TYP", this._INSTRUMENT_TYP); }
                if (this._IN_OUTSelectFlag == true) { where += " AND IN_OUT = @IN_OUT"; parameters.Add("@IN_OUT", this._IN_OUT); }
                // Float columns compare with =, so a filter on them finds a row only when the
                // stored value equals the double exactly.
                if (this._CASHFLOW_DOMESTICSelectFlag == true) { where += " AND CASHFLOW_DOMESTIC = @CASHFLOW_DOMESTIC"; parameters.Add("@CASHFLOW_DOMESTIC", this._CASHFLOW_DOMESTIC); }
                if (this._CASHFLOWSelectFlag == true) { where += " AND CASHFLOW = @CASHFLOW"; parameters.Add("@CASHFLOW", this._CASHFLOW); }

                // Parameters are attached to the adapter's SelectCommand after the adapter is
                // built and before Fill runs the query.
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(sql + where);
                foreach (KeyValuePair<string, object> p in parameters) AddParameter(da.SelectCommand, p.Key, p.Value);
                da.Fill(dt);

                return dt;
            }
            catch (Exception e)
            {
                // Only the message is kept; the caller receives a plain Exception without the
                // original type or stack trace. Every catch block in this class does the same.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Runs the same filtered query as Select, loads the result into this object and returns
        /// how many rows matched.
        /// </summary>
        public int SelectOwn()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int count_;
            try
            {
                String sql;

                sql = "SELECT NOTIONAL,CASHFLOW_DT,CASHFLOW_TYP,BOOK_CD,CURR,SEQ,CASH_MAST_ID,INSTRUMENT_ID,INSTRUMENT_TYP,IN_OUT,CASHFLOW_DOMESTIC,CASHFLOW FROM LORVIVIO_CASH_INSTOCK_TB ";
                String where = "WHERE 1=1";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                if (this._NOTIONALSelectFlag == true) { where += " AND NOTIONAL = @NOTIONAL"; parameters.Add("@NOTIONAL", this._NOTIONAL); }
                if (this._CASHFLOW_DTSelectFlag == true) { where += " AND CASHFLOW_DT = @CASHFLOW_DT"; parameters.Add("@CASHFLOW_DT", this._CASHFLOW_DT); }
                if (this._CASHFLOW_TYPSelectFlag == true) { where += " AND CASHFLOW_TYP = @CASHFLOW_TYP"; parameters.Add("@CASHFLOW_TYP", this._CASHFLOW_TYP); }
                if (this._BOOK_CDSelectFlag == true) { where += " AND BOOK_CD = @BOOK_CD"; parameters.Add("@BOOK_CD", this._BOOK_CD); }
                if (this._CURRSelectFlag == true) { where += " AND CURR = @CURR"; parameters.Add("@CURR", this._CURR); }
                if (this._SEQSelectFlag == true) { where += " AND SEQ = @SEQ"; parameters.Add("@SEQ", this._SEQ); }
                if (this._CASH_MAST_IDSelectFlag == true) { where += " AND CASH_MAST_ID = @CASH_MAST_ID"; parameters.Add("@CASH_MAST_ID", this._CASH_MAST_ID); }
                if (this._INSTRUMENT_IDSelectFlag == true) { where += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; parameters.Add("@INSTRUMENT_ID", this._INSTRUMENT_ID); }
                if (this._INSTRUMENT_TYPSelectFlag == true) { where += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; parameters.Add("@INSTRUMENT_TYP", this._INSTRUMENT_TYP); }
                if (this._IN_OUTSelectFlag == true) { where += " AND IN_OUT = @IN_OUT"; parameters.Add("@IN_OUT", this._IN_OUT); }
                if (this._CASHFLOW_DOMESTICSelectFlag == true) { where += " AND CASHFLOW_DOMESTIC = @CASHFLOW_DOMESTIC"; parameters.Add("@CASHFLOW_DOMESTIC", this._CASHFLOW_DOMESTIC); }
                if (this._CASHFLOWSelectFlag == true) { where += " AND CASHFLOW = @CASHFLOW"; parameters.Add("@CASHFLOW", this._CASHFLOW); }

                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(sql + where);
                foreach (KeyValuePair<string, object> p in parameters) AddParameter(da.SelectCommand, p.Key, p.Value);
                da.Fill(dt);
                // When several rows match, each one overwrites the fields in turn, so the last row
                // returned wins. With no match, the fields and the snapshot stay as they were and
                // the method returns 0. Writing the backing fields leaves the flags and
                // PropertyChanged untouched, so the next call applies the same filter.
                foreach (System.Data.DataRow dr in dt.Select())
                {
                    this._NOTIONAL = System.Convert.ToDouble(dr[0]);
                    this._CASHFLOW_DT = System.Convert.ToString(dr[1]);
                    this._CASHFLOW_TYP = System.Convert.ToInt32(dr[2]);
                    this._BOOK_CD = System.Convert.ToString(dr[3]);
                    this._CURR = System.Convert.ToString(dr[4]);
                    this._SEQ = System.Convert.ToInt32(dr[5]);
                    this._CASH_MAST_ID = System.Convert.ToString(dr[6]);
                    this._INSTRUMENT_ID = System.Convert.ToString(dr[7]);
                    this._INSTRUMENT_TYP = System.Convert.ToInt32(dr[8]);
                    this._IN_OUT = System.Convert.ToInt32(dr[9]);
                    this._CASHFLOW_DOMESTIC = System.Convert.ToDouble(dr[10]);
                    this._CASHFLOW = System.Convert.ToDouble(dr[11]);
                    // The snapshot is retaken for each row, so it ends up matching the row loaded
                    // last, which is the one Update will look for.
                    this._original = this.Clone();
                }
                count_ = dt.Rows.Count;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            return count_;
        }

        /// <summary>
        /// Writes all twelve current values as a new row; reading through the getters raises no
        /// flags. Returns true or throws, never false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                String sql;

                sql = "INSERT INTO LORVIVIO_CASH_INSTOCK_TB ( NOTIONAL,CASHFLOW_DT,CASHFLOW_TYP,BOOK_CD,CURR,SEQ,CASH_MAST_ID,INSTRUMENT_ID,INSTRUMENT_TYP,IN_OUT,CASHFLOW_DOMESTIC,CASHFLOW ) VALUES ( @NOTIONAL,@CASHFLOW_DT,@CASHFLOW_TYP,@BOOK_CD,@CURR,@SEQ,@CASH_MAST_ID,@INSTRUMENT_ID,@INSTRUMENT_TYP,@IN_OUT,@CASHFLOW_DOMESTIC,@CASHFLOW ) ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddParameter(cmd, "@NOTIONAL", this.NOTIONAL);
                AddParameter(cmd, "@CASHFLOW_DT", this.CASHFLOW_DT);
                AddParameter(cmd, "@CASHFLOW_TYP", this.CASHFLOW_TYP);
                AddParameter(cmd, "@BOOK_CD", this.BOOK_CD);
                AddParameter(cmd, "@CURR", this.CURR);
                AddParameter(cmd, "@SEQ", this.SEQ);
                AddParameter(cmd, "@CASH_MAST_ID", this.CASH_MAST_ID);
                AddParameter(cmd, "@INSTRUMENT_ID", this.INSTRUMENT_ID);
                AddParameter(cmd, "@INSTRUMENT_TYP", this.INSTRUMENT_TYP);
                AddParameter(cmd, "@IN_OUT", this.IN_OUT);
                AddParameter(cmd, "@CASHFLOW_DOMESTIC", this.CASHFLOW_DOMESTIC);
                AddParameter(cmd, "@CASHFLOW", this.CASHFLOW);
                cmd.ExecuteNonQuery();
                // After the insert the snapshot equals the new row, so an Update right after this
                // edits the row just written.
                this._original = this.Clone();

                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        /// <summary>
        /// Parses one delimited line by position and inserts it. Example with ';':
        /// "1.5;D;2;B;USD;3;M;I;4;1;10;9.5" gives NOTIONAL 1.5, CASHFLOW_TYP 2, SEQ 3, CASHFLOW
        /// 9.5, and so on. Fields past the twelfth are ignored; with fewer than twelve, indexing
        /// throws before anything is inserted.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            String[] dataRow;

            try
            {
                dataRow = line.Split(delimiter);

                // Going through the setters flags all twelve columns and raises PropertyChanged
                // twelve times, so a later Select on this object matches exactly this row. Convert
                // reads the numbers using the current culture.
                this.NOTIONAL = System.Convert.ToDouble(dataRow[0]);
                this.CASHFLOW_DT = dataRow[1];
                this.CASHFLOW_TYP = System.Convert.ToInt32(dataRow[2]);
                this.BOOK_CD = dataRow[3];
                this.CURR = dataRow[4];
                this.SEQ = System.Convert.ToInt32(dataRow[5]);
                this.CASH_MAST_ID = dataRow[6];
                this.INSTRUMENT_ID = dataRow[7];
                this.INSTRUMENT_TYP = System.Convert.ToInt32(dataRow[8]);
                this.IN_OUT = System.Convert.ToInt32(dataRow[9]);
                this.CASHFLOW_DOMESTIC = System.Convert.ToDouble(dataRow[10]);
                this.CASHFLOW = System.Convert.ToDouble(dataRow[11]);

                // If the insert fails, the parsed values stay in the properties and the exception
                // reaches the caller with its message only.
                this.Insert();

                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Returns the number of affected rows. A row is matched only when all twelve columns equal
        /// the values last read or written, or the current property values when none were.
        /// </summary>
        public int Update()
        {
            try
            {
                String sql;

                sql = "UPDATE LORVIVIO_CASH_INSTOCK_TB SET NOTIONAL = @NOTIONAL,CASHFLOW_DT = @CASHFLOW_DT,CASHFLOW_TYP = @CASHFLOW_TYP,BOOK_CD = @BOOK_CD,CURR = @CURR,SEQ = @SEQ,CASH_MAST_ID = @CASH_MAST_ID,INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_TYP = @INSTRUMENT_TYP,IN_OUT = @IN_OUT,CASHFLOW_DOMESTIC = @CASHFLOW_DOMESTIC,CASHFLOW = @CASHFLOW WHERE NOTIONAL = @O_NOTIONAL AND CASHFLOW_DT = @O_CASHFLOW_DT AND CASHFLOW_TYP = @O_CASHFLOW_TYP AND BOOK_CD = @O_BOOK_CD AND CURR = @O_CURR AND SEQ = @O_SEQ AND CASH_MAST_ID = @O_CASH_MAST_ID AND INSTRUMENT_ID = @O_INSTRUMENT_ID AND INSTRUMENT_TYP = @O_INSTRUMENT_TYP AND IN_OUT = @O_IN_OUT AND CASHFLOW_DOMESTIC = @O_CASHFLOW_DOMESTIC AND CASHFLOW = @O_CASHFLOW  ";
                // Without a snapshot, as on an object built with the constructor and setters, the
                // WHERE clause takes the current values, so the only rows matched are those that
                // already hold what the SET writes.
                clsLORVIVIO_CASH_INSTOCK_TB o = this._original ?? this;

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                // SET takes the current property values; the O_ parameters below take the
                // snapshot's backing fields.
                AddParameter(cmd, "@NOTIONAL", this.NOTIONAL);
                AddParameter(cmd, "@CASHFLOW_DT", this.CASHFLOW_DT);
                AddParameter(cmd, "@CASHFLOW_TYP", this.CASHFLOW_TYP);
                AddParameter(cmd, "@BOOK_CD", this.BOOK_CD);
                AddParameter(cmd, "@CURR", this.CURR);
                AddParameter(cmd, "@SEQ", this.SEQ);
                AddParameter(cmd, "@CASH_MAST_ID", this.CASH_MAST_ID);
                AddParameter(cmd, "@INSTRUMENT_ID", this.INSTRUMENT_ID);
                AddParameter(cmd, "@INSTRUMENT_TYP", this.INSTRUMENT_TYP);
                AddParameter(cmd, "@IN_OUT", this.IN_OUT);
                AddParameter(cmd, "@CASHFLOW_DOMESTIC", this.CASHFLOW_DOMESTIC);
                AddParameter(cmd, "@CASHFLOW", this.CASHFLOW);
                // Every column is compared: the float ones exactly, and the text ones after
                // AddParameter's null-to-empty rule. If any stored value was changed elsewhere
                // after the snapshot was taken, the update matches nothing and returns 0.
                AddParameter(cmd, "@O_NOTIONAL", o._NOTIONAL);
                AddParameter(cmd, "@O_CASHFLOW_DT", o._CASHFLOW_DT);
                AddParameter(cmd, "@O_CASHFLOW_TYP", o._CASHFLOW_TYP);
                AddParameter(cmd, "@O_BOOK_CD", o._BOOK_CD);
                AddParameter(cmd, "@O_CURR", o._CURR);
                AddParameter(cmd, "@O_SEQ", o._SEQ);
                AddParameter(cmd, "@O_CASH_MAST_ID", o._CASH_MAST_ID);
                AddParameter(cmd, "@O_INSTRUMENT_ID", o._INSTRUMENT_ID);
                AddParameter(cmd, "@O_INSTRUMENT_TYP", o._INSTRUMENT_TYP);
                AddParameter(cmd, "@O_IN_OUT", o._IN_OUT);
                AddParameter(cmd, "@O_CASHFLOW_DOMESTIC", o._CASHFLOW_DOMESTIC);
                AddParameter(cmd, "@O_CASHFLOW", o._CASHFLOW);
                // Rows identical in all twelve columns are all changed and counted together.
                int affected = cmd.ExecuteNonQuery();
                // The snapshot advances only when a row changed; with 0 affected it keeps the old
                // values, so the same Update can be tried again.
                if (affected > 0) this._original = this.Clone();
                return affected;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deletes every row whose twelve columns equal the current property values, not the
        /// snapshot, so edited properties are what it matches. Returns true even when no row was
        /// deleted.
        /// </summary>
        public bool Delete()
        {
            try
            {
                String sql;

                sql = "DELETE FROM LORVIVIO_CASH_INSTOCK_TB WHERE NOTIONAL = @NOTIONAL AND CASHFLOW_DT = @CASHFLOW_DT AND CASHFLOW_TYP = @CASHFLOW_TYP AND BOOK_CD = @BOOK_CD AND CURR = @CURR AND SEQ = @SEQ AND CASH_MAST_ID = @CASH_MAST_ID AND INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_TYP = @INSTRUMENT_TYP AND IN_OUT = @IN_OUT AND CASHFLOW_DOMESTIC = @CASHFLOW_DOMESTIC AND CASHFLOW = @CASHFLOW  ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddParameter(cmd, "@NOTIONAL", this.NOTIONAL);
                AddParameter(cmd, "@CASHFLOW_DT", this.CASHFLOW_DT);
                AddParameter(cmd, "@CASHFLOW_TYP", this.CASHFLOW_TYP);
                AddParameter(cmd, "@BOOK_CD", this.BOOK_CD);
                AddParameter(cmd, "@CURR", this.CURR);
                AddParameter(cmd, "@SEQ", this.SEQ);
                AddParameter(cmd, "@CASH_MAST_ID", this.CASH_MAST_ID);
                AddParameter(cmd, "@INSTRUMENT_ID", this.INSTRUMENT_ID);
                AddParameter(cmd, "@INSTRUMENT_TYP", this.INSTRUMENT_TYP);
                AddParameter(cmd, "@IN_OUT", this.IN_OUT);
                AddParameter(cmd, "@CASHFLOW_DOMESTIC", this.CASHFLOW_DOMESTIC);
                AddParameter(cmd, "@CASHFLOW", this.CASHFLOW);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Removes every row but keeps the table; TableDelete drops the table itself.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                String sql;

                sql = "DELETE FROM LORVIVIO_CASH_INSTOCK_TB ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Builds an object from a row read by position 0 to 11, so the row must list its columns
        /// in Select's order. The fields are written directly, leaving every flag false, and the
        /// snapshot is set so Update can find this row right away.
        /// </summary>
        public static clsLORVIVIO_CASH_INSTOCK_TB Create(DataRow dr)
        {
            try
            {
                clsLORVIVIO_CASH_INSTOCK_TB addClass = new clsLORVIVIO_CASH_INSTOCK_TB();
                addClass._NOTIONAL = System.Convert.ToDouble(dr[0]);
                addClass._CASHFLOW_DT = System.Convert.ToString(dr[1]);
                addClass._CASHFLOW_TYP = System.Convert.ToInt32(dr[2]);
                addClass._BOOK_CD = System.Convert.ToString(dr[3]);
                addClass._CURR = System.Convert.ToString(dr[4]);
                addClass._SEQ = System.Convert.ToInt32(dr[5]);
                addClass._CASH_MAST_ID = System.Convert.ToString(dr[6]);
                addClass._INSTRUMENT_ID = System.Convert.ToString(dr[7]);
                addClass._INSTRUMENT_TYP = System.Convert.ToInt32(dr[8]);
                addClass._IN_OUT = System.Convert.ToInt32(dr[9]);
                addClass._CASHFLOW_DOMESTIC = System.Convert.ToDouble(dr[10]);
                addClass._CASHFLOW = System.Convert.ToDouble(dr[11]);
                addClass._original = addClass.Clone();

                return addClass;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Copies only the twelve values. The copy has every flag false, no snapshot of its own and
        /// no PropertyChanged subscribers, and its strings refer to the same immutable instances.
        /// </summary>
        public clsLORVIVIO_CASH_INSTOCK_TB Clone()
        {
            try
            {
                clsLORVIVIO_CASH_INSTOCK_TB addClass = new clsLORVIVIO_CASH_INSTOCK_TB();
                addClass._NOTIONAL = this._NOTIONAL;
                addClass._CASHFLOW_DT = this._CASHFLOW_DT;
                addClass._CASHFLOW_TYP = this._CASHFLOW_TYP;
                addClass._BOOK_CD = this._BOOK_CD;
                addClass._CURR = this._CURR;
                addClass._SEQ = this._SEQ;
                addClass._CASH_MAST_ID = this._CASH_MAST_ID;
                addClass._INSTRUMENT_ID = this._INSTRUMENT_ID;
                addClass._INSTRUMENT_TYP = this._INSTRUMENT_TYP;
                addClass._IN_OUT = this._IN_OUT;
                addClass._CASHFLOW_DOMESTIC = this._CASHFLOW_DOMESTIC;
                addClass._CASHFLOW = this._CASHFLOW;

                return addClass;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Creates the table with no key or constraint, so nothing prevents duplicate rows; Update
        /// and Delete then act on all identical rows together. Returns what ExecuteNonQuery
        /// reports.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                String sql;

                sql = "CREATE TABLE LORVIVIO_CASH_INSTOCK_TB (";
                sql += "  NOTIONAL            Float,";
                sql += "  CASHFLOW_DT         NVarChar(8),";
                sql += "  CASHFLOW_TYP        Int,";
                sql += "  BOOK_CD             NVarChar(12),";
                sql += "  CURR                NVarChar(3),";
                sql += "  SEQ                 Int,";
                sql += "  CASH_MAST_ID        NVarChar(12),";
                sql += "  INSTRUMENT_ID       NVarChar(12),";
                sql += "  INSTRUMENT_TYP      Int,";
                sql += "  IN_OUT              Int,";
                sql += "  CASHFLOW_DOMESTIC   Float,";
                sql += "  CASHFLOW            Float";
                sql += ") ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Sends the same statement as TableCreate.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String sql;

                sql = "CREATE TABLE LORVIVIO_CASH_INSTOCK_TB (";
                sql += "  NOTIONAL            Float,";
                sql += "  CASHFLOW_DT         NVarChar(8),";
                sql += "  CASHFLOW_TYP        Int,";
                sql += "  BOOK_CD             NVarChar(12),";
                sql += "  CURR                NVarChar(3),";
                sql += "  SEQ                 Int,";
                sql += "  CASH_MAST_ID        NVarChar(12),";
                sql += "  INSTRUMENT_ID       NVarChar(12),";
                sql += "  INSTRUMENT_TYP      Int,";
                sql += "  IN_OUT              Int,";
                sql += "  CASHFLOW_DOMESTIC   Float,";
                sql += "  CASHFLOW            Float";
                sql += ") ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Drops the table and its data; calls that use the table fail until it is created again.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                String sql;

                sql = "DROP TABLE LORVIVIO_CASH_INSTOCK_TB";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deletes every row in this object's book and currency whatever the other ten columns
        /// hold, and returns the count. Example: BOOK_CD "B1" with CURR "USD" removes all USD rows
        /// of B1 and leaves B1's other currencies.
        /// </summary>
        public int DeleteCurrency()
        {
            try
            {
                String sql;

                sql = "DELETE FROM LORVIVIO_CASH_INSTOCK_TB WHERE BOOK_CD = @BOOK_CD AND CURR = @CURR ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddParameter(cmd, "@BOOK_CD", this.BOOK_CD);
                AddParameter(cmd, "@CURR", this.CURR);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Matches on the instID argument rather than this object's INSTRUMENT_ID, and returns how
        /// many rows were removed.
        /// </summary>
        public int DeleteInst(String instID)
        {
            try
            {
                String sql;

                sql = "DELETE FROM LORVIVIO_CASH_INSTOCK_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddParameter(cmd, "@INSTRUMENT_ID", instID);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Members take consecutive values starting from KRW = 0, so USD is 1, EUR is 2 and INR,
        /// the last of twenty, is 19.
        /// </summary>
        public enum CURR_TYP_Type : int
        {
            KRW = 0,
            USD,
            EUR,
            JPY,
            GBP,
            AUD,
            CHF,
            CAD,
            MXN,
            CNY,
            NZD,
            SEK,
            RUB,
            HKD,
            NOK,
            SGD,
            TRY,
            ZAR,
            BRL,
            INR,
        }

        /// <summary>
        /// Returns one row per currency held in book_cd, with NOTIONAL, CASHFLOW and
        /// CASHFLOW_DOMESTIC summed and the other columns filled with constant literals. Example:
        /// USD rows of 10 and 5 and an EUR row of 7 in NOTIONAL give two rows, USD 15 and EUR 7. An
        /// unknown book gives an empty table.
        /// </summary>
        public System.Data.DataTable SelectCashesInEachBook(string book_cd)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                string sql;

                // The result has eleven columns, with no CASH_MAST_ID and with CASHFLOW ahead of
                // CASHFLOW_DOMESTIC, so its positions differ from Select's and it is read by
                // column name.
                sql = " SELECT SUM(NOTIONAL) AS NOTIONAL,  '20991231' AS CASHFLOW_DT,  0 AS CASHFLOW_TYP,  BOOK_CD,  CURR,  0 AS SEQ,  '' AS INSTRUMENT_ID,  0 AS INSTRUMENT_TYP,  0 AS IN_OUT,  SUM(CASHFLOW) AS CASHFLOW,  SUM(CASHFLOW_DOMESTIC) AS CASHFLOW_DOMESTIC  FROM LORVIVIO_CASH_INSTOCK_TB WHERE BOOK_CD = @BOOK_CD  GROUP BY BOOK_CD , CURR; ";
                
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(sql);
                AddParameter(da.SelectCommand, "@BOOK_CD", book_cd);
                da.Fill(dt);

                return dt;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Computes the same totals narrowed to one currency. Both grouping keys are fixed by the
        /// WHERE clause, so the table holds one row, or none when nothing matches.
        /// </summary>
        public System.Data.DataTable SelectCashSumInBook(string book_cd, string currency)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                string sql;

                sql = " SELECT SUM(NOTIONAL) AS NOTIONAL,  '20991231' AS CASHFLOW_DT,  0 AS CASHFLOW_TYP,  BOOK_CD,  CURR,  0 AS SEQ,  '' AS INSTRUMENT_ID,  0 AS INSTRUMENT_TYP,  0 AS IN_OUT,  SUM(CASHFLOW) AS CASHFLOW,  SUM(CASHFLOW_DOMESTIC) AS CASHFLOW_DOMESTIC  FROM LORVIVIO_CASH_INSTOCK_TB WHERE BOOK_CD = @BOOK_CD AND CURR = @CURR  GROUP BY BOOK_CD , CURR; ";
                ConnectionManager.get_dbcommand(sql);
                
                // Both parameters go on the adapter's SelectCommand before Fill executes it.
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(sql);
                AddParameter(da.SelectCommand, "@BOOK_CD", book_cd);
                AddParameter(da.SelectCommand, "@CURR", currency);
                da.Fill(dt);

                return dt;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

    }
}

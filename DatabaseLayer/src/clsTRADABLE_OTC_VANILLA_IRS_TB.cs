/*
 * Maps one row of TRADABLE_OTC_VANILLA_IRS_TB to an object with eight column properties and runs
 * the table's SQL on ConnectionManager's shared connection. Each property setter raises
 * PropertyChanged and also marks its column as a filter, so Select and SelectOwn match only the
 * columns that were assigned. Once a row is loaded or written, a Clone is kept in _original, and
 * its values form Update's WHERE clause. Each row statement uses @NAME placeholders that
 * ConnectionManager.bind_parameters fills from the property of the same name. Static members
 * create, drop, clear and seed the table.
 */
namespace DatabaseLayer
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    ///<summary>
    ///This class is used to represent a row in the TRADABLE_OTC_VANILLA_IRS_TB table.
    ///</summary>
    public class clsTRADABLE_OTC_VANILLA_IRS_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every select flag false, so Select on a fresh instance returns the whole table.
        /// </summary>
        public clsTRADABLE_OTC_VANILLA_IRS_TB()
        {

        }

        #region Save Log

        public string QuaryLog_ {get; set;}

        // Values of the row as last loaded or saved; Update uses them to find that row.
        private clsTRADABLE_OTC_VANILLA_IRS_TB _original;

        #endregion

        #region property change event

        /// <summary>
        /// Backing delegate for PropertyChanged; the accessors replace it atomically instead of
        /// taking a lock.
        /// </summary>
        private PropertyChangedEventHandler ch;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Combines the handler into a new delegate and swaps it in with CompareExchange. If
            // another thread changed ch in the meantime, the swap fails, h2 holds the newer
            // delegate and the loop retries on it, so no concurrent add is lost.
            add
            {
                PropertyChangedEventHandler h;
                PropertyChangedEventHandler h2 = ch;
                do
                {
                    h = h2;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Combine(h, value);
                    h2 = System.Threading.Interlocked.CompareExchange(ref ch, h3, h);
                } while ((object)h2 != (object)h);
            }
            // Same retry loop as add but using Delegate.Remove; removing a handler that is not
            // subscribed leaves ch as it was.
            remove
            {
                PropertyChangedEventHandler h;
                PropertyChangedEventHandler h2 = ch;
                do
                {
                    h = h2;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Remove(h, value);
                    h2 = System.Threading.Interlocked.CompareExchange(ref ch, h3, h);
                } while ((object)h2 != (object)h);
            }
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copied to a local first, so a concurrent remove cannot set ch to null between the
            // check and the call.
            PropertyChangedEventHandler h = ch;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Property

        public static SqlConnection SqlConnection_ { get; set; }

        public static SqlTransaction SqlTransaction_ { get; set; }

        private string _INST_CD;
        /// <summary>
        /// Set by the INST_CD setter and never cleared, after which Select and SelectOwn filter on
        /// INST_CD; every column follows this pattern. Create, Clone and SelectOwn write the
        /// backing fields directly, so they set no flag and raise no event.
        /// </summary>
        private bool _INST_CDSelectFlag;

        public string INST_CD
        {
            get
            {
                return _INST_CD;
            }
            set
            {
                // The flag is set even when the value is null or unchanged. A null value still
                // filters, and it is compared as INST_CD = ''.
                _INST_CDSelectFlag = true;
                _INST_CD = value;
                this.RaisePropertyChangedEvent("INST_CD");
            }
        }
        private string _INST_NM;
        private bool _INST_NMSelectFlag;

        public string INST_NM
        {
            get
            {
                return _INST_NM;
            }
            set
            {
                _INST_NMSelectFlag = true;
                _INST_NM = value;
                this.RaisePropertyChangedEvent("INST_NM");
            }
        }
        /// <summary>
        /// SEQ is an int and cannot be null, so once it has been set, 0 is a real filter value.
        /// </summary>
        private int _SEQ;
        private bool _SEQSelectFlag;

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
                this.RaisePropertyChangedEvent("SEQ");
            }
        }
        private string _LEG_TENOR;
        private bool _LEG_TENORSelectFlag;

        public string LEG_TENOR
        {
            get
            {
                return _LEG_TENOR;
            }
            set
            {
                _LEG_TENORSelectFlag = true;
                _LEG_TENOR = value;
                this.RaisePropertyChangedEvent("LEG_TENOR");
            }
        }
        private string _MATURITY_TENOR;
        private bool _MATURITY_TENORSelectFlag;

        public string MATURITY_TENOR
        {
            get
            {
                return _MATURITY_TENOR;
            }
            set
            {
                _MATURITY_TENORSelectFlag = true;
                _MATURITY_TENOR = value;
                this.RaisePropertyChangedEvent("MATURITY_TENOR");
            }
        }
        private string _FLOATING_INDEX_CD;
        private bool _FLOATING_INDEX_CDSelectFlag;

        public string FLOATING_INDEX_CD
        {
            get
            {
                return _FLOATING_INDEX_CD;
            }
            set
            {
                _FLOATING_INDEX_CDSelectFlag = true;
                _FLOATING_INDEX_CD = value;
                this.RaisePropertyChangedEvent("FLOATING_INDEX_CD");
            }
        }
        /// <summary>
        /// Like SEQ, this is bound as an int, and its flag turns 0 into a real filter.
        /// </summary>
        private int _DAYCOUNTER;
        private bool _DAYCOUNTERSelectFlag;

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
                this.RaisePropertyChangedEvent("DAYCOUNTER");
            }
        }
        private string _COUNTERPARTY_CD;
        private bool _COUNTERPARTY_CDSelectFlag;

        public string COUNTERPARTY_CD
        {
            get
            {
                return _COUNTERPARTY_CD;
            }
            set
            {
                _COUNTERPARTY_CDSelectFlag = true;
                _COUNTERPARTY_CD = value;
                this.RaisePropertyChangedEvent("COUNTERPARTY_CD");
            }
        }
        #endregion

        #region Select

        /// <summary> 
        /// 열 이름에 해당하는 속성 값.
        /// </summary> 
        private object ParamValue(string name)
        {
            // Looks the property up by its exact, case-sensitive name. A placeholder with no
            // matching public property makes GetProperty return null, and the call then throws
            // NullReferenceException.
            return GetType().GetProperty(name).GetValue(this);
        }

        /// <summary> 
        /// SELECT  
        /// </summary> 
        public DataTable Select()
        {
            DataTable dataTable_ = new DataTable();

            try
            {
                string SelectQuery_ = "SELECT " +
                    "INST_CD," +
                    "INST_NM," +
                    "SEQ," +
                    "LEG_TENOR," +
                    "MATURITY_TENOR," +
                    "FLOATING_INDEX_CD," +
                    "DAYCOUNTER," +
                    "COUNTERPARTY_CD " +
                    "FROM TRADABLE_OTC_VANILLA_IRS_TB ";

                // WHERE 1=1 lets each flagged column be appended as a uniform " AND ..." clause,
                // and with no flags the query returns every row. Example: if only SEQ was set, to
                // 3, the text ends "WHERE 1=1 AND SEQ = @SEQ" with 3 bound to it.
                string whereQuery_ = "WHERE 1=1";
                if (_INST_CDSelectFlag == true)
                {
                    whereQuery_ += " AND INST_CD = @INST_CD";
                }
                if (_INST_NMSelectFlag == true)
                {
                    whereQuery_ += " AND INST_NM = @INST_NM";
                }
                if (_SEQSelectFlag == true)
                {
                    whereQuery_ += " AND SEQ = @SEQ";
                }
                if (_LEG_TENORSelectFlag == true)
                {
                    whereQuery_ += " AND LEG_TENOR = @LEG_TENOR";
                }
                if (_MATURITY_TENORSelectFlag == true)
                {
                    whereQuery_ += " AND MATURITY_TENOR = @MATURITY_TENOR";
                }
                if (_FLOATING_INDEX_CDSelectFlag == true)
                {
                    whereQuery_ += " AND FLOATING_INDEX_CD = @FLOATING_INDEX_CD";
                }
                if (_DAYCOUNTERSelectFlag == true)
                {
                    whereQuery_ += " AND DAYCOUNTER = @DAYCOUNTER";
                }
                if (_COUNTERPARTY_CDSelectFlag == true)
                {
                    whereQuery_ += " AND COUNTERPARTY_CD = @COUNTERPARTY_CD";
                }

                // get_adapter logs this text and returns an adapter whose SelectCommand carries
                // it.
                var adapter = ConnectionManager.get_adapter(SelectQuery_ + whereQuery_);
                // Each @column takes the property of that name. A null text goes as '', so it
                // matches empty text.
                ConnectionManager.bind_parameters(adapter.SelectCommand, name => ParamValue(name.Substring(1)));

                // Fill opens the shared connection itself if it is closed.
                adapter.Fill(dataTable_);

                return dataTable_;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the message; every method
                // below wraps errors the same way.
                throw new Exception(ex.Message);
            }
        }


        /// <summary> 
        /// SELECT  
        /// </summary> 
        public int SelectOwn()
        {
            // Runs the same filtered query as Select, but loads the result into this object and
            // returns the number of rows instead of the table.
            DataTable dataTable_ = new DataTable();

            try
            {
                string SelectQuery_ = "SELECT " +
                    "INST_CD," +
                    "INST_NM," +
                    "SEQ," +
                    "LEG_TENOR," +
                    "MATURITY_TENOR," +
                    "FLOATING_INDEX_CD," +
                    "DAYCOUNTER," +
                    "COUNTERPARTY_CD " +
                    "FROM TRADABLE_OTC_VANILLA_IRS_TB ";

                string whereQuery_ = "WHERE 1=1";
                if (_INST_CDSelectFlag == true)
                {
                    whereQuery_ += " AND INST_CD = @INST_CD";
                }
                if (_INST_NMSelectFlag == true)
                {
                    whereQuery_ += " AND INST_NM = @INST_NM";
                }
                if (_SEQSelectFlag == true)
                {
                    whereQuery_ += " AND SEQ = @SEQ";
                }
                if (_LEG_TENORSelectFlag == true)
                {
                    whereQuery_ += " AND LEG_TENOR = @LEG_TENOR";
                }
                if (_MATURITY_TENORSelectFlag == true)
                {
                    whereQuery_ += " AND MATURITY_TENOR = @MATURITY_TENOR";
                }
                if (_FLOATING_INDEX_CDSelectFlag == true)
                {
                    whereQuery_ += " AND FLOATING_INDEX_CD = @FLOATING_INDEX_CD";
                }
                if (_DAYCOUNTERSelectFlag == true)
                {
                    whereQuery_ += " AND DAYCOUNTER = @DAYCOUNTER";
                }
                if (_COUNTERPARTY_CDSelectFlag == true)
                {
                    whereQuery_ += " AND COUNTERPARTY_CD = @COUNTERPARTY_CD";
                }

                var adapter = ConnectionManager.get_adapter(SelectQuery_ + whereQuery_);
                // Each @column takes the property of that name. A null text goes as '', so it
                // matches empty text.
                ConnectionManager.bind_parameters(adapter.SelectCommand, name => ParamValue(name.Substring(1)));

                adapter.Fill(dataTable_);

                // Each row overwrites the backing fields in turn, so with several matches the
                // object ends up holding the last row returned. Convert.ToInt32 throws on a DBNull
                // SEQ or DAYCOUNTER, while Convert.ToString turns a DBNull text into "".
                foreach (DataRow dr in dataTable_.Select())
                {
                    _INST_CD = Convert.ToString(dr[0]);
                    _INST_NM = Convert.ToString(dr[1]);
                    _SEQ = Convert.ToInt32(dr[2]);
                    _LEG_TENOR = Convert.ToString(dr[3]);
                    _MATURITY_TENOR = Convert.ToString(dr[4]);
                    _FLOATING_INDEX_CD = Convert.ToString(dr[5]);
                    _DAYCOUNTER = Convert.ToInt32(dr[6]);
                    _COUNTERPARTY_CD = Convert.ToString(dr[7]);
                }

                // With no match, the fields and _original keep their previous values and 0 is
                // returned.
                if (dataTable_.Rows.Count > 0)
                {
                    _original = Clone();
                }
                return dataTable_.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    
        #region Insert
        /// <summary> 
        /// INSERT  
        /// </summary> 
        public bool Insert()
        {
            try
            {
                String InsertQuery_ = "INSERT INTO TRADABLE_OTC_VANILLA_IRS_TB " +
                                      "( " +
                                      "INST_CD," +
                                      "INST_NM," +
                                      "SEQ," +
                                      "LEG_TENOR," +
                                      "MATURITY_TENOR," +
                                      "FLOATING_INDEX_CD," +
                                      "DAYCOUNTER," +
                                      "COUNTERPARTY_CD " +
                                      ") VALUES ( " +
                                      "@INST_CD," +
                                      "@INST_NM," +
                                      "@SEQ," +
                                      "@LEG_TENOR," +
                                      "@MATURITY_TENOR," +
                                      "@FLOATING_INDEX_CD," +
                                      "@DAYCOUNTER," +
                                      "@COUNTERPARTY_CD " +
                                      ") ";
                // Each placeholder is bound to its value as a parameter; a null text goes as ''.
                var cmd = ConnectionManager.get_dbcommand(InsertQuery_);
                ConnectionManager.bind_parameters(cmd, name => ParamValue(name.Substring(1)));

                // Runs on the shared connection, which must already be open, because a command
                // does not open it the way Fill does.
                cmd.ExecuteNonQuery();
                // Records the inserted values so that a later Update finds this row.
                _original = Clone();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

       /// <summary> 
        /// text file의 line을 파싱하여 db에 정보를 쓰는 함수.
        /// </summary> 
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields are read by position in column order: INST_CD, INST_NM, SEQ, LEG_TENOR,
                // MATURITY_TENOR, FLOATING_INDEX_CD, DAYCOUNTER, COUNTERPARTY_CD. Fewer than eight
                // fields throws IndexOutOfRangeException, and a non-numeric SEQ or DAYCOUNTER
                // throws FormatException; both are rewrapped below. Extra fields are ignored, and
                // no field is trimmed.
                string[] s = line.Split(delimiter);

                for (int i = 0; i < s.Length; i++)
                {
                    // Assigning through the properties sets every select flag, so a later Select
                    // on this instance filters on all eight columns.
                    this.INST_CD = s[0];
this.INST_NM = s[1];
this.SEQ = Convert.ToInt32(s[2]);
this.LEG_TENOR = s[3];
this.MATURITY_TENOR = s[4];
this.FLOATING_INDEX_CD = s[5];
this.DAYCOUNTER = Convert.ToInt32(s[6]);
this.COUNTERPARTY_CD = s[7];
                }

                // Insert's result is not checked; a failure surfaces as an exception instead.
                Insert();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Update
        /// <summary> 
        /// UPDATE  
        /// </summary> 
        public int Update()
        {
            try
            {
                String updateQuery = "UPDATE TRADABLE_OTC_VANILLA_IRS_TB SET " +
                                "INST_CD = @INST_CD," +
                                "INST_NM = @INST_NM," +
                                "SEQ = @SEQ," +
                                "LEG_TENOR = @LEG_TENOR," +
                                "MATURITY_TENOR = @MATURITY_TENOR," +
                                "FLOATING_INDEX_CD = @FLOATING_INDEX_CD," +
                                "DAYCOUNTER = @DAYCOUNTER," +
                                "COUNTERPARTY_CD = @COUNTERPARTY_CD " +
                                "WHERE " +
                                "INST_CD = @ORG_INST_CD AND " +
                                "INST_NM = @ORG_INST_NM AND " +
                                "SEQ = @ORG_SEQ AND " +
                                "LEG_TENOR = @ORG_LEG_TENOR AND " +
                                "MATURITY_TENOR = @ORG_MATURITY_TENOR AND " +
                                "FLOATING_INDEX_CD = @ORG_FLOATING_INDEX_CD AND " +
                                "DAYCOUNTER = @ORG_DAYCOUNTER AND " +
                                "COUNTERPARTY_CD = @ORG_COUNTERPARTY_CD  ";
                // Bound as in Insert. The SET clause takes the current property values, the WHERE
                // clause the values last loaded or saved (the current values if none).
                clsTRADABLE_OTC_VANILLA_IRS_TB original_ = _original ?? this;
                var cmd = ConnectionManager.get_dbcommand(updateQuery);
                ConnectionManager.bind_parameters(cmd, name => name.StartsWith("@ORG_") ? original_.ParamValue(name.Substring(5)) : ParamValue(name.Substring(1)));

                // The count is the number of affected rows. Every row that equals the original
                // values in all eight columns is updated. A count of 0 means none matched, and
                // _original is then kept so that a retry targets the same row. If nothing was ever
                // loaded, the WHERE clause uses the current values, so only an identical row is
                // rewritten.
                int count_ = cmd.ExecuteNonQuery();
                if (count_ > 0)
                {
                    _original = Clone();
                }
                return count_;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region DELETE

        /// <summary> 
        /// DELETE  
        /// </summary> 
        public bool Delete()
        {
            try
            {
                // Matches on all eight current values, so every identical row is removed. A null
                // text property is bound as '', which does not match a stored SQL NULL.
                String DeleteQuery_ = "DELETE FROM TRADABLE_OTC_VANILLA_IRS_TB WHERE INST_CD = @INST_CD AND INST_NM = @INST_NM AND SEQ = @SEQ AND LEG_TENOR = @LEG_TENOR AND MATURITY_TENOR = @MATURITY_TENOR AND FLOATING_INDEX_CD = @FLOATING_INDEX_CD AND DAYCOUNTER = @DAYCOUNTER AND COUNTERPARTY_CD = @COUNTERPARTY_CD  ";
                // Bound as in Insert.
                var cmd = ConnectionManager.get_dbcommand(DeleteQuery_);
                ConnectionManager.bind_parameters(cmd, name => ParamValue(name.Substring(1)));

                // The affected-row count is discarded, so true is returned even when no row was
                // deleted.
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary> 
        /// 테이블 전체를 클리어.
        /// </summary> 
        public static void TableClear()
        {
            try
            {
                // Has no WHERE clause, so it removes every row but keeps the table.
                String DeleteQuery_ = "DELETE FROM TRADABLE_OTC_VANILLA_IRS_TB ";

                var cmd = ConnectionManager.get_dbcommand(DeleteQuery_);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion
       #region New Instance Method 
        /// <summary> 
        /// 생성.
        /// </summary> 
        public static clsTRADABLE_OTC_VANILLA_IRS_TB Create(DataRow dr)
        {
            // Reads columns by position, so dr must come from a query that lists them in the same
            // order that Select does.
            try
            {
                clsTRADABLE_OTC_VANILLA_IRS_TB dac = new clsTRADABLE_OTC_VANILLA_IRS_TB();
                dac._INST_CD = Convert.ToString(dr[0]);
dac._INST_NM = Convert.ToString(dr[1]);
dac._SEQ = Convert.ToInt32(dr[2]);
dac._LEG_TENOR = Convert.ToString(dr[3]);
dac._MATURITY_TENOR = Convert.ToString(dr[4]);
dac._FLOATING_INDEX_CD = Convert.ToString(dr[5]);
dac._DAYCOUNTER = Convert.ToInt32(dr[6]);
dac._COUNTERPARTY_CD = Convert.ToString(dr[7]);
                // Setting _original lets Update on the new object target the row it was read from.
                dac._original = dac.Clone();
                return dac;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary> 
        /// Clone 복제 생성.
        /// </summary> 
        public clsTRADABLE_OTC_VANILLA_IRS_TB Clone()
        {
            try
            {
                // Copies only the eight backing fields; the copy has no select flags, no _original
                // and no handlers.
                clsTRADABLE_OTC_VANILLA_IRS_TB dac = new clsTRADABLE_OTC_VANILLA_IRS_TB();
                dac._INST_CD = this._INST_CD;
dac._INST_NM = this._INST_NM;
dac._SEQ = this._SEQ;
dac._LEG_TENOR = this._LEG_TENOR;
dac._MATURITY_TENOR = this._MATURITY_TENOR;
dac._FLOATING_INDEX_CD = this._FLOATING_INDEX_CD;
dac._DAYCOUNTER = this._DAYCOUNTER;
dac._COUNTERPARTY_CD = this._COUNTERPARTY_CD;
         return dac;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        
        #region DataBase Create Table
        public static int TableCreate()
        {
            try
            {
                // The table has no key or constraint, so duplicate rows are allowed, and Update
                // and Delete match on every column. SQLite accepts NVarChar and Int as declared
                // types.
                String TableQuery_ = "CREATE TABLE TRADABLE_OTC_VANILLA_IRS_TB ( " +
                   " INST_CD NVarChar(12), " +
                   " INST_NM NVarChar(12), " +
                   " SEQ Int, " +
                   " LEG_TENOR NVarChar(4), " +
                   " MATURITY_TENOR NVarChar(4), " +
                   " FLOATING_INDEX_CD NVarChar(12), " +
                   " DAYCOUNTER Int, " +
                   " COUNTERPARTY_CD NVarChar(12) " +
                            ") ";

                var cmd = ConnectionManager.get_dbcommand(TableQuery_);

                // For DDL the returned value depends on the provider; SqlClient returns -1.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends the same statement as TableCreate.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String TableQuery_ = "CREATE TABLE TRADABLE_OTC_VANILLA_IRS_TB ( " +
                   " INST_CD NVarChar(12), " +
                   " INST_NM NVarChar(12), " +
                   " SEQ Int, " +
                   " LEG_TENOR NVarChar(4), " +
                   " MATURITY_TENOR NVarChar(4), " +
                   " FLOATING_INDEX_CD NVarChar(12), " +
                   " DAYCOUNTER Int, " +
                   " COUNTERPARTY_CD NVarChar(12) " +
                            ") ";

                var cmd = ConnectionManager.get_dbcommand(TableQuery_);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region DataBase Delete Table
        public static int TableDelete()
        {
            try
            {
                // Fails if the table does not exist, and that error is wrapped below.
                String TableQuery_ = "DROP TABLE TRADABLE_OTC_VANILLA_IRS_TB" ;

                var cmd = ConnectionManager.get_dbcommand(TableQuery_);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region  Table Initialize

        public static void TableInitialize()
        {
            List<string> strings = new List<string>();
// Seven standard tenors with a 3M leg, index CD91 and DAYCOUNTER 0. The last field is bound as
// text, so COUNTERPARTY_CD stores the text NULL, not SQL NULL.
strings.Add("IRS2Y,IRS2Y,1,3M,2Y,CD91,0,NULL");
strings.Add("IRS5Y,IRS5Y,2,3M,5Y,CD91,0,NULL");
strings.Add("IRS7Y,IRS7Y,3,3M,7Y,CD91,0,NULL");
strings.Add("IRS10Y,IRS10Y,4,3M,10Y,CD91,0,NULL");
strings.Add("IRS15Y,IRS15Y,5,3M,15Y,CD91,0,NULL");
strings.Add("IRS20Y,IRS20Y,6,3M,20Y,CD91,0,NULL");
strings.Add("IRS30Y,IRS30Y,7,3M,30Y,CD91,0,NULL");

            // One instance is reused: each InsertFromText call overwrites all eight properties
            // before inserting, so no values carry over from one line to the next.
            clsTRADABLE_OTC_VANILLA_IRS_TB v = new clsTRADABLE_OTC_VANILLA_IRS_TB();

            foreach(var s in strings)
            {
                // Each line is inserted immediately with no surrounding transaction, so a failure
                // stops the loop and leaves the lines already inserted in the table.
                v.InsertFromText(s, ',');
            }
        }
        #endregion

    }
}
